/*
 * Wraps a DisplayConfigError instance so callers can show errors and messages through three
 * delegates bound to its methods. Each text it shows is also written to the log through
 * FTDConfigurationClass.LogMessageStatic. A single flag, switched by SetErrorDisplayMode, gates
 * both showing and logging in the string and resource methods. The owner window is kept in step on
 * this object and on the wrapped display object.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace SolviTo.Configuration.Utility.ClassLib
{
    /// <summary>
    /// Error reporting wrapper, which can invalidate the display of reported exceptions
    /// </summary>
    class FTDConfigUtilUI
    {
        #region Constructors
        /// <summary>
        /// Builds the display object first, because the three delegates are bound to that
        /// instance's methods. The owner window starts as null until OwnerWindow is set.
        /// </summary>
        public FTDConfigUtilUI()
        {
            m_strLogin = null;
            m_strPassword = null;
            m_oDisplayError = null;
            m_oMessageDelegate = null;
            m_oShowErrorDelegate = null;
            m_oMessageBoxDelegate = null;
            m_iOwnerWinHandler = null;
            // Display starts enabled and Create defaults to true.
            m_bDisplayError = true;
            m_bCreate = true;

            m_oDisplayError = new DirConfigUtilityUI.DisplayConfigError();
            m_oDisplayError.OwnerWindow = m_iOwnerWinHandler;

            m_oMessageDelegate = new DirConfigUtilityUI.DisplayErrorMessage(m_oDisplayError.DisplayMessageByResourceID);
            m_oShowErrorDelegate = new DirConfigUtilityUI.DisplayErrorMessage(m_oDisplayError.DisplayErrorMsgBox);
            m_oMessageBoxDelegate = new DirConfigUtilityUI.DisplayMessageBox(m_oDisplayError.DisplayMessageBox);

        }
        #endregion Constructors

        #region Properties
        public string UserName
        {
            get { return m_strLogin; }
        }
        public string Password
        {
            get { return m_strPassword; }
        }
        public bool Create
        {
            get { return m_bCreate; }
            set { m_bCreate = value; }
        }
        public IWin32Window OwnerWindow
        {
            get { return m_iOwnerWinHandler; }
            // Forwards the window to the display object too, so later dialogs from any delegate
            // use the new owner.
            set
            {
                m_iOwnerWinHandler = value;
                m_oDisplayError.OwnerWindow = value;
            }
        }
        #endregion Preoperties

        /// <summary>
        /// Displays message box for a given error.
        /// </summary>
        /// <param name="strText">Error description to be displayed</param>
        public void DisplayErrorMessage(string strText)
        {
            // When display is off, the text is neither shown nor logged.
            if (m_bDisplayError)
            {
                //Do not use strings, which are not Globalized, but can be within exceptions!
                m_oShowErrorDelegate(strText);

                // Also log errors to log file
                FTDConfigurationClass.LogMessageStatic(true, strText);
            }
        }

        /// <summary>
        /// Joins the message of the exception and of each inner exception, outermost first,
        /// skipping null or empty ones and ending each with a blank line. For an outer "A" with
        /// inner "B" the result is "A\n\nB\n\n". The text is shown through the string overload and
        /// returned to the caller.
        /// </summary>
        public string DisplayErrorMessage(Exception ex)
        {
            // Checked only in debug builds; otherwise a null exception gives an empty string.
            Debug.Assert(null != ex);
            StringBuilder builder = new StringBuilder();

            while (null != ex)
            {
                if (null != ex.Message && 0 < ex.Message.Length)
                {
                    builder.Append(ex.Message);
                    builder.Append("\n\n");
                }
                ex = ex.InnerException;
            }

            DisplayErrorMessage(builder.ToString());

            // Also log errors to log file
            FTDConfigurationClass.LogMessageStatic(true, builder.ToString());

            return builder.ToString();
        }

        public void DisplayMessageBox(string strTitle, string strResourceName, short nIcon)
        {
            if (m_bDisplayError)
            {
                // The delegate shows the box and returns its text, which is what gets logged.
                string strText = m_oMessageBoxDelegate(strTitle, strResourceName, nIcon);

                // Also log to log file
                FTDConfigurationClass.LogMessageStatic(true, strText);
            }
        }
        /// <summary>
        /// Displays error message by resource name
        /// </summary>
        /// <param name="strResourceName">Resource name</param>
        public void DisplayErrMsgByResource(string strResourceName)
        {
            if (m_bDisplayError)
            {
                // The display object resolves the resource name, and the string it returns is
                // logged.
                string strText = m_oMessageDelegate(strResourceName);

                // Also log error message to log file
                FTDConfigurationClass.LogMessageStatic(true, strText);
            }
        }


        /// <summary>
        /// Enables/disables displaying errors
        /// </summary>
        /// <param name="bDisplay">Enable/disable display mode</param>
        public void SetErrorDisplayMode(bool bDisplay)
        {
            m_bDisplayError = bDisplay;
        }

        private string m_strLogin;
        private string m_strPassword;
        private bool m_bCreate;

        private DirConfigUtilityUI.DisplayConfigError m_oDisplayError;
        private DirConfigUtilityUI.DisplayErrorMessage m_oMessageDelegate;
        private DirConfigUtilityUI.DisplayErrorMessage m_oShowErrorDelegate;
        private DirConfigUtilityUI.DisplayMessageBox m_oMessageBoxDelegate;

        private IWin32Window m_iOwnerWinHandler;

        private bool m_bDisplayError;

    }

}
