// Stand-in: the security server's login class (RNASecurityLoginClass), which can't be had here:
// logs users and privileged services in to a scope of the security stand-in
// (ServerStandIns.Security.SecurityServer).
using System;
using ServerStandIns.Security;

namespace SolviTo.Security.Interop
{
	/// <summary>
	/// Logins to a scope's security server. A failed login throws a COMException carrying the
	/// FTSECURITY_E_ code; the token of a login becomes the scope's session.
	/// </summary>
	public class RNASecurityLoginClass : IRNASecurityLogin
	{
		public IRNASecurityToken LoginSpecificUser(string bstrScopeCLSID, string bstrUserName, string bstrPassword)
		{
			SecurityServer oServer = SecurityServer.ForScope(bstrScopeCLSID);
			return oServer.Issue(oServer.Authenticate(bstrUserName, bstrPassword));
		}

		/// <summary>
		/// The token of the user running the process: the scope's user account of that name.
		/// </summary>
		public IRNASecurityToken GetCurrentUser(ref string bstrScopeCLSID, bool bPromptForLogin)
		{
			SecurityServer oServer = SecurityServer.ForScope(bstrScopeCLSID);
			return oServer.Issue(oServer.FindRequired(AccountKind.User, Environment.UserName));
		}

		/// <summary>
		/// The token of a privileged service the scope knows (e.g. "$FTDInstallClient").
		/// </summary>
		public IRNASecurityToken LoginService(string bstrScopeCLSID, string bstrServiceIdentifier)
		{
			SecurityServer oServer = SecurityServer.ForScope(bstrScopeCLSID);
			return oServer.Issue(oServer.FindRequired(AccountKind.Service, bstrServiceIdentifier));
		}
	}
}
