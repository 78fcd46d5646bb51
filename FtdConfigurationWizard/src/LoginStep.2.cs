/*
 * Exposes LoginUserControl as a wizard step without adding any behavior.
 */
using DirConfigUtilityUI;
namespace FtdConfigurationWizard
{
    public class LoginStep : LoginUserControl
    {
        public LoginStep()
            : base()
        {
        }
    }
}
