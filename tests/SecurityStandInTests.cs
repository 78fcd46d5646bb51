using System.Collections;
using System.IO;
using ServerStandIns;
using SolviTo.Configuration.Utility.ClassLib;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// Signing in to the local scope through the configuration library, as the wizard does, against
	/// the security stand-in's seeded accounts (stubs/ServerStandIns/StandInData.xml).
	/// </summary>
	public class SecurityStandInTests
	{
		static FTDConfigurationClass SignIn(string strUserName, string strPassword)
		{
			StandInData.Path = Path.Combine(Path.GetDirectoryName(typeof(StandInData).Assembly.Location), "StandInData.xml");
			FTDConfigurationClass oConfig = new FTDConfigurationClass();
			oConfig.SetErrorDisplayMode(false);
			IEnumerator oScopes = oConfig.ScopeCLSIDEnumerator;
			Assert.Equal(FTDConfigErrors.enOK, oConfig.InitializeForCurrentScope(FTDConfigurationClass.RNA_LOCAL_SCOPE_CLSID, null));
			Assert.Equal(FTDConfigErrors.enOK, oConfig.InitializeIFTDLoginUser(FTDConfigurationClass.RNA_LOCAL_SCOPE_CLSID));
			// enExistingUser shows that the seeded scope already has a login user, which is the
			// state every test signs in from.
			Assert.Equal(FTDAddLoginUserStatus.enExistingUser, oConfig.Status);
			oConfig.FtdUserName = strUserName;
			oConfig.FtdPassword = strPassword;
			return oConfig;
		}

		[Fact]
		public void SeededAdministratorSignsInAndWrongPasswordIsRefused()
		{
			Assert.Equal(FTDConfigErrors.enOK, SignIn("admin", "admin123").VerifyForValidCredentials());
			FTDConfigurationClass oConfig = SignIn("admin", "wrong");
			Assert.Equal(FTDConfigErrors.enCriticalCOMError, oConfig.VerifyForValidCredentials());
			Assert.Contains("not correct", oConfig.LastErrorMessage);
		}

		[Fact]
		public void ExpiredPasswordIsChangedThenAccepted()
		{
			FTDConfigurationClass oConfig = SignIn("expiredadmin", "expired1");
			Assert.Equal(FTDConfigErrors.enPasswordExpired, oConfig.VerifyForValidCredentials());
			Assert.Contains("expired", oConfig.ChangePasswordText);
			// A three-letter password is refused with a critical COM error. After the accepted
			// change, both verification and login succeed with the same object.
			Assert.Equal(FTDConfigErrors.enCriticalCOMError, oConfig.ChangePassword("abc"));
			Assert.Equal(FTDConfigErrors.enOK, oConfig.ChangePassword("renewed1"));
			Assert.Equal(FTDConfigErrors.enOK, oConfig.VerifyForValidCredentials());
			Assert.Equal(FTDConfigErrors.enOK, oConfig.LoginExistingFTDUser());
		}

		[Fact]
		public void UserOutsideAdministratorsIsRefused()
		{
			FTDConfigurationClass oConfig = SignIn("operator", "operator1");
			Assert.Equal(FTDConfigErrors.enCriticalError, oConfig.VerifyForValidCredentials());
		}
	}
}
