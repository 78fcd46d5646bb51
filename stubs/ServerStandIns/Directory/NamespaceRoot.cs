// Stand-in for the directory's namespace object, which ADSI binds for "RNA:": the security token
// each scope's objects are opened under.
using System;
using System.Collections.Generic;
using SolviTo.Directory.Interop;

namespace ServerStandIns.Directory
{
	/// <summary>
	/// The root of the RNA: namespace. It keeps one security token string per scope, as
	/// SetSecurityToken gives it (the security server checks tokens, not the directory); a scope
	/// without a token is opened as the session user, whose token is null here.
	/// </summary>
	public class NamespaceRoot : IFTOpenDSObject
	{
		private Dictionary<Guid, string> m_dictTokens = new Dictionary<Guid, string>();

		public void SetSecurityToken(Guid guidScopeCLSID, string bstrSecurityToken)
		{
			m_dictTokens[guidScopeCLSID] = bstrSecurityToken;
		}

		public void GetSecurityToken(Guid guidScopeCLSID, out string pbstrSecurityToken)
		{
			m_dictTokens.TryGetValue(guidScopeCLSID, out pbstrSecurityToken);
		}

		public void ResetToSessionUser(Guid clsidScope)
		{
			m_dictTokens.Remove(clsidScope);
		}

		public void OpenDSObject(string bstrADsPath, Guid guidScopeCLSID, string bstrSecurityToken, int lnReserved, out object ppIDispatch)
		{
			ppIDispatch = DirectoryServer.Bind(bstrADsPath);
		}
	}
}
