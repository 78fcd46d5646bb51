using System;
using System.DirectoryServices;
using System.IO;
using ServerStandIns;
using ServerStandIns.Security;
using SolviTo.Directory.Interop;
using SolviTo.Security.WebService.Utility;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The security web application's start and the two singletons it serves, against the security
	/// stand-in's seeded global scope.
	/// </summary>
	public class SecurityWebServiceTests
	{
		const string RNA_GLOBAL_SCOPE_CLSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";

		[Fact]
		public void StartHandsTheDirectoryAServiceTokenThatTheSingletonsScopeAccepts()
		{
			StandInData.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.xml");
			// Application_Start must run before the directory is asked for a token and before the
			// singletons are read.
			new Global().Application_Start();
			string strToken;
			((IFTOpenDSObject)new DirectoryEntry("RNA:").NativeObject).GetSecurityToken(new Guid(RNA_GLOBAL_SCOPE_CLSID), out strToken);
			SecurityServer oGlobalScope = SecurityServer.ForScope(RNA_GLOBAL_SCOPE_CLSID);
			// The singleton must be the very global scope instance that accepts the directory's
			// token.
			Assert.Same(oGlobalScope, IRNASecuritySingleton.Instance);
			Assert.NotNull(IRNASecuritySingleton.Instance.TokenFromString(strToken));
			Assert.Same(oGlobalScope.GetAuthenticationProviderFromClassID(new Guid(SecurityServer.FTS_SOLVITO_AUTHENTICATION_PROV_CLSID)), IRNASecurityAuthenticationProviderSingleton.Instance);
		}
	}
}
