/*
 * Exposes the change-password control as a wizard step; every override calls its base member
 * directly, so button clicks and the user name and old password behave as in the base control.
 */
using DirConfigUtilityUI;

namespace FtdConfigurationWizard
{
    public class ChangePasswordStep : ChangePasswordControl
    {
        public ChangePasswordStep()
            : base()
        {
        }

        public override void btnGo_Click()
        {
            base.btnGo_Click();
        }

        public override void btnCancel_Click()
        {
            base.btnCancel_Click();
        }

        public override string UserName
        {
            get
            {
                 return base.UserName;
            }
            set
            {
                 base.UserName = value;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the value the base control holds.
        /// </summary>
        public override string OldPassword
        {
            get
            {
                return base.OldPassword;
            }
            set
            {
                base.OldPassword = value;
            }
        }
    }
}
