// Stand-in: the security server's Windows authentication provider
// ({B05142B7-60C0-469C-AD72-C8237DA73CC8}), which can't be had here: it names this computer.
using System;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// The Windows authentication provider; the callers only ask it for this computer's name.
	/// </summary>
	public class WindowsAuthenticationProvider : IRNASecurityAuthenticationProvider, IRNASecurityWindowsAuthenticationProvider
	{
		/// <summary>
		/// This computer's name; a computer in no domain has no domain part.
		/// </summary>
		public void GetComputerName(out string pbstrComputerName)
		{
			pbstrComputerName = Environment.MachineName;
		}

		public void LoginUser(string bstrUserName, string bstrPassword, string bstrScopeCLSID, out AccountLoginInfo pLoginInfo) { throw new NotImplementedException(); }

		public void GetGroupsUsers(string bstrScopeName, string bstrGroupName, ref int nIndex, out RNASecurityAccountInfo[] saAccountInfo) { throw new NotImplementedException(); }

		public void GetComputers(string bstrScopeName, ref int nIndex, out RNASecurityAccountInfo[] saAccountInfo) { throw new NotImplementedException(); }

		public void GetUserGroups(string bstrScopeName, ref int nIndex, out RNASecurityAccountInfo[] saAccountInfo) { throw new NotImplementedException(); }
	}
}
