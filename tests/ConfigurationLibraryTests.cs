using System;
using System.DirectoryServices;
using System.IO;
using System.Runtime.InteropServices;
using ServerStandIns;
using SolviTo.ActiveDS.Interop;
using SolviTo.Configuration.Utility.ClassLib;
using SolviTo.Security.Interop;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The configuration library (009) on the stand-ins, driven as both configuration programs
	/// drive it.
	/// </summary>
	public class ConfigurationLibraryTests
	{
		/// <summary>
		/// Granting Administrators on a new local scope writes the scope's security descriptor,
		/// which gives $Administrators all actions; the scope then counts as configured.
		/// </summary>
		[Fact]
		public void GrantAdministratorsWritesTheLocalScopeDescriptor()
		{
			// The job writes into the directory: the stand-ins start afresh from their seed.
			StandInData.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.xml");
			string strLocal = FTDConfigurationClass.RNA_LOCAL_SCOPE_CLSID;
			FTDConfigurationClass oConfiguration = new FTDConfigurationClass();
			oConfiguration.SetErrorDisplayMode(false);

			Assert.Equal(FTDConfigErrors.enOK, oConfiguration.InitializeForCurrentScope(strLocal, null));
			Assert.True(oConfiguration.IsNewConfiguration(strLocal));
			Assert.Equal(FTDConfigErrors.enOK, oConfiguration.BuildNewAceToGrantAdministratorsAllGrants(strLocal));
			Assert.True(oConfiguration.IsNewInstall);
			Assert.False(oConfiguration.IsNewConfiguration(strLocal));
			oConfiguration.UnInitializeCurrentScope();

			using (DirectoryEntry oScope = new DirectoryEntry("RNA://$Local"))
			{
				IRNASecurityDescriptor oDescriptor = (IRNASecurityDescriptor)((IADs)oScope.NativeObject).Get("Security Descriptor");
				Assert.Equal(1, oDescriptor.ACECount);
				Assert.Equal(0, oDescriptor.GetACE(0, out IntPtr pAce));
				RNASecurityAceInfo oAce = (RNASecurityAceInfo)Marshal.PtrToStructure(pAce, typeof(RNASecurityAceInfo));
				Marshal.FreeCoTaskMem(pAce);
				Assert.Equal("$Administrators", oAce.accountInfo.bstrPrincipleName);
				Assert.Equal(1, oAce.bGrant);
			}
		}
	}
}
