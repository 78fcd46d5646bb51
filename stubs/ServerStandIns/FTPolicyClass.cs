// Stand-in: the security server's policy class (FTPolicyClass), which can't be had here: reads the
// system policies of a scope of the security stand-in (ServerStandIns.Security.SecurityServer).
using System;
using ServerStandIns.Security;

namespace SolviTo.Security.Interop
{
	/// <summary>
	/// The system policies of each scope, e.g. $SecurityPolicies' MinimumPasswordLength (a short).
	/// A policy the scope doesn't have fails with E_ADS_PROPERTY_NOT_FOUND.
	/// </summary>
	public class FTPolicyClass : IFTPolicy
	{
		public void GetSystemPolicy(string bstrScopeCLSID, string bstrPolicyGroup, string bstrPolicyName, out object pvValue)
		{
			pvValue = SecurityServer.ForScope(bstrScopeCLSID).Policy(bstrPolicyGroup, bstrPolicyName);
		}
	}
}
