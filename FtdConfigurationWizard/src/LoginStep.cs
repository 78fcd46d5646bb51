/*
 * Subclasses LoginUserControl, adding and overriding nothing.
 */
using System.Management;
using System.Windows.Forms;
using DirConfigUtilityUI;
namespace FtdConfigurationWizard
{
	public class LoginStep : LoginUserControl
	{
		/// <summary>
		/// Empty body; all setup runs in the implicit base constructor.
		/// </summary>
		public LoginStep()
		{
		}
	}
}
