/*
 * Shows modal message boxes whose title, and in two methods the text, come from the assembly's
 * ConfigUtilUIResource strings, and returns the text that was shown to the caller. Each method
 * uses OwnerWindow as the owner of the box when it is set, and shows an unowned box otherwise.
 * DisplayMessageByResourceID and DisplayErrorMsgBox always use the error icon with fixed titles;
 * DisplayMessageBox takes the title and text resource names and the icon value from the caller.
 */
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Summary description for DisplayConfigurationError
	/// </summary>
	public class DisplayConfigError
	{
		public DisplayConfigError()
		{
			m_resources = new ResourceManager("DirConfigUtilityUI.ConfigUtilUIResource", Assembly.GetExecutingAssembly());
		}

		public string DisplayMessageByResourceID(string strResource)
		{
			// This title resource differs from the one DisplayErrorMsgBox uses.
			string	strConfigurationWizardTitle = m_resources.GetString("IDS_SCOPE_SEC_FORM_TITLE");
			string	strText = m_resources.GetString(strResource);
			MessageBoxIcon	eIcon = MessageBoxIcon.Error;
			if (null == m_iOwnerWinHandler)
				MessageBox.Show(strText, strConfigurationWizardTitle, MessageBoxButtons.OK, eIcon);
			else
				MessageBox.Show(m_iOwnerWinHandler, strText, strConfigurationWizardTitle, MessageBoxButtons.OK, eIcon);

			return strText;
		}


		/// <summary>
		/// strText is displayed as given rather than looked up as a resource name.
		/// </summary>
		public string DisplayErrorMsgBox(string strText)
		{
			string	strConfigurationWizardTitle = m_resources.GetString("IDS_FTD_CONFIG_UTILITY_TITLE");
			
			MessageBoxIcon	eIcon = MessageBoxIcon.Error;			
			if (null == m_iOwnerWinHandler)
				MessageBox.Show(strText, strConfigurationWizardTitle, MessageBoxButtons.OK, eIcon);
			else
				MessageBox.Show(m_iOwnerWinHandler, strText, strConfigurationWizardTitle, MessageBoxButtons.OK, eIcon);

			return strText;
		}


		public IWin32Window OwnerWindow
		{
			set { m_iOwnerWinHandler = value; }
			get { return m_iOwnerWinHandler;}
		}

		/// <summary>
		/// Displays Message box with the sent message parameters and returns the message string
		/// </summary>
		/// <param name="strDlgTitle">Message Box Title</param>
		/// <param name="strMsgResource">Message Box string</param>
		/// <param name="nSeverityDlgIcon">type of the message box icon</param>
		public string DisplayMessageBox(string strDlgTitle, string strMsgResource, short nSeverityDlgIcon)
		{
			string	strConfigurationWizardTitle = m_resources.GetString(strDlgTitle);
			string	strText = m_resources.GetString(strMsgResource);
			// The short is cast straight to MessageBoxIcon without a check, so callers must pass
			// an icon value such as 16 for Error.
			MessageBoxIcon	eIcon = (MessageBoxIcon) nSeverityDlgIcon;
			if (null == m_iOwnerWinHandler)
				MessageBox.Show(strText, strConfigurationWizardTitle, MessageBoxButtons.OK, eIcon);
			else
				MessageBox.Show(m_iOwnerWinHandler, strText, strConfigurationWizardTitle, MessageBoxButtons.OK, eIcon);

			return strText;
		}

		ResourceManager m_resources = null;
		IWin32Window	m_iOwnerWinHandler = null;
	}

}
