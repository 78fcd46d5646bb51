/*
 * Exposes OpenUpSecurityControl as a wizard step without adding any behavior.
 */
using DirConfigUtilityUI;

namespace FtdConfigurationWizard
{
    public class OpenUpSecurityStep : OpenUpSecurityControl
    {
        public OpenUpSecurityStep()
            : base()
        {
        }
    }
}
