// Stand-in: a security token of the security server that can't be had here (a logged-in identity
// in one scope, IRNASecurityToken).
using System;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// A logged-in account of one scope. Its string form is what the scope's
	/// IRNASecurity.TokenFromString takes back.
	/// </summary>
	public class SecurityToken : IRNASecurityToken
	{
		private readonly SecurityServer	m_oServer;
		private readonly string			m_strToken;

		internal SecurityToken(SecurityServer oServer, Account oAccount, string strToken)
		{
			m_oServer	= oServer;
			Account		= oAccount;
			m_strToken	= strToken;
		}

		internal Account Account { get; private set; }

		public override string ToString()
		{
			return m_strToken;
		}

		/// <summary>
		/// Membership, direct or through other groups, of a group of the token's scope, named bare
		/// or as "SCOPE\group" (a group of another scope is no group here).
		/// </summary>
		public bool IsUserInGroup(string bstrGroupName)
		{
			string strGroupName	= bstrGroupName ?? "";
			string strScope		= m_oServer.ScopeName + "\\";
			if (strGroupName.StartsWith(strScope, StringComparison.OrdinalIgnoreCase))
				strGroupName	= strGroupName.Substring(strScope.Length);
			return m_oServer.GroupsOf(Account).Exists(o => String.Equals(o.Name, strGroupName, StringComparison.OrdinalIgnoreCase));
		}
	}
}
