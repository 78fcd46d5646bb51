/*
 * Delegate signatures for showing an error or a titled message box.
 */
namespace DirConfigUtilityUI
{
	public delegate string DisplayErrorMessage(string str);

	public delegate string DisplayMessageBox(string strTitle, string strMessage, short nIcon);
}
