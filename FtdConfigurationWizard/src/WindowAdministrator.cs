using System.Security.Principal;

namespace FtdConfigurationWizard
{
    /// <summary>
    /// Windows administrator check the wizard makes before it changes a scope: the same check as
    /// the silent configurator's (WindowsPrincipal.IsInRole).
    /// </summary>
    public class WindowAdministrator
    {
        /// <summary>
        /// True when the current Windows user is a member of the built-in Administrators role.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
