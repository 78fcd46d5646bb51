using System;
using System.DirectoryServices;
using System.IO;
using System.Runtime.InteropServices;
using ServerStandIns;
using ServerStandIns.Security;
using SolviTo.ActiveDS.Interop;
using SolviTo.Configuration.Utility.ClassLib;
using SolviTo.Directory.Interop;
using SolviTo.Security.Interop;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The configuration library on the local scope, through the directory (ADSI and the directory
	/// server's stand-ins): the scope's backup, and its security descriptor written and read back.
	/// </summary>
	public class DirectoryStandInTests
	{
		const string LOCAL_SCOPE = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";

		[Fact]
		public void LocalScopeIsBackedUpAndKeepsItsSecurityDescriptor()
		{
			string strBase = Path.Combine(Path.GetTempPath(), "DirectoryStandInTests");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(strBase, "registry"));
			InstalledState.Install(strBase);
			FTDConfigurationClass oConfig = new FTDConfigurationClass();
			oConfig.SetErrorDisplayMode(false);
			Assert.Equal(FTDConfigErrors.enOK, oConfig.InitializeForCurrentScope(LOCAL_SCOPE, null));

			oConfig.Backup(LOCAL_SCOPE, "Pre", out string strLocation);
			Assert.Contains("Name=\"$Local\"", File.ReadAllText(strLocation));

			RNASecurityAceInfo oAce = new RNASecurityAceInfo();
			oAce.accountInfo.bstrPrincipleName = "Operators";
			IRNASecurityDescriptor oWritten = SecurityServer.ForScope(LOCAL_SCOPE).CreateSecurityDescriptor();
			oWritten.AddACE(ref oAce);
			IADs oScope = (IADs)new DirectoryEntry("RNA://$Local").NativeObject;
			oScope.Put("Security Descriptor", oWritten);
			oScope.SetInfo();
			Assert.False(oConfig.IsNewConfiguration(LOCAL_SCOPE));

			IRnaScopeInternal oRead = (IRnaScopeInternal)new DirectoryEntry("RNA://$Local").NativeObject;
			oRead.RnaSDObjectToSafeArray(((IADs)oRead).Get("Security Descriptor"), out object oPacked);
			oRead.RnaSDSafeArrayToObject(oPacked, out object oDescriptor);
			((IRNASecurityDescriptor)oDescriptor).GetACE(0, out IntPtr pAce);
			Assert.Equal("Operators", ((RNASecurityAceInfo)Marshal.PtrToStructure(pAce, typeof(RNASecurityAceInfo))).accountInfo.bstrPrincipleName);
			Marshal.FreeCoTaskMem(pAce);
		}
	}
}
