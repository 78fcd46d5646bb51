using System;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using DirConfigUtilityUI;
using FtdConfigurationWizard;
using ServerStandIns;
using ServerStandIns.Security;
using SolviTo.ActiveDS.Interop;
using SolviTo.Configuration.Utility.ClassLib;
using SolviTo.Security.Interop;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The configuration wizard (004) on the stand-ins, driven through its own handlers as its
	/// buttons drive them: Next (Run_Click), Cancel (Cancel_Click), Help (btnHelp_Click).
	/// </summary>
	public class WizardTests
	{
		/// <summary>
		/// The scope identifier handed to SecurityServer.ForScope and LoginUser for the local
		/// scope's accounts.
		/// </summary>
		const string LOCAL = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";
		/// <summary>
		/// One shared base folder for every test: each Start installs into it again.
		/// </summary>
		static readonly string BASE = Path.Combine(Path.GetTempPath(), "WizardTests");

		/// <summary>
		/// A wizard on its Overview screen, on fresh stand-ins seeded from strSeed.
		/// </summary>
		static ConfigUtilWizard Start(string strSeed)
		{
			TestMachine.Install(BASE);
			// A backup left by an earlier test would make the Assert.Single in AssertLocalSummary
			// fail, so the Backups folder is removed first.
			if (Directory.Exists(Path.Combine(BASE, "Backups")))
				Directory.Delete(Path.Combine(BASE, "Backups"), true);
			// Set before the wizard is created and loaded, so everything the wizard reaches comes
			// from this seed.
			StandInData.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strSeed);
			ConfigUtilWizard oWizard = new ConfigUtilWizard();
			// Loading must raise no message box.
			Assert.Equal(0, Press(oWizard, "ConfigUtilWizard_Load"));
			return oWizard;
		}


		static T Field<T>(ConfigUtilWizard oWizard, string strField)
		{
			// Fields are looked up by name: if a field is renamed, GetField returns null and the
			// test ends in a NullReferenceException.
			return (T)typeof(ConfigUtilWizard).GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oWizard);
		}

		static void Type(Control oScreen, string strField, string strText)
		{
			// Searches the whole control tree under the screen and takes the first match; if
			// nothing matches, indexing the empty array throws IndexOutOfRangeException.
			oScreen.Controls.Find(strField, true)[0].Text = strText;
		}

		/// <summary>
		/// Runs the handler (a button's), answering each message box it raises with enAnswer; how
		/// many it answered.
		/// </summary>
		static int Press(ConfigUtilWizard oWizard, string strHandler, DialogResult enAnswer = DialogResult.OK)
		{
			int nAnswered = 0;
			using (Timer oTimer = new Timer())
			{
				oTimer.Interval = 200;
				oTimer.Tick += delegate
				{
					// Every 200 ms, the first open modal form, if there is one, gets enAnswer as
					// its DialogResult. That closes it and hands the result to the ShowDialog call
					// inside the handler, and each tick that finds a form counts one answer.
					Form oBox = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
					if (null != oBox)
					{
						nAnswered++;
						oBox.DialogResult = enAnswer;
					}
				};
				oTimer.Start();
				// The handler gets the wizard as its sender; an exception from it arrives wrapped
				// in TargetInvocationException and fails the test.
				typeof(ConfigUtilWizard).GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(oWizard, new object[] { oWizard, EventArgs.Empty });
			}
			// The timer has been disposed by now, so no box that opens after the handler returns
			// gets answered.
			return nAnswered;
		}

		/// <summary>
		/// Local scope only, past the Overview: the login screen.
		/// </summary>
		static ConfigUtilWizard AtLocalLogin(string strSeed, string strLogin, string strPassword)
		{
			ConfigUtilWizard oWizard = Start(strSeed);
			// The first Next leaves the Overview for the login screen without any message box.
			Assert.Equal(0, Press(oWizard, "Run_Click"));
			LoginStep oLogin = Field<LoginStep>(oWizard, "m_oLoginStep");
			// The login name is set through the step's property; the password is typed into its
			// text box, found by name.
			oLogin.Login = strLogin;
			Type(oLogin, "txtPassword", strPassword);
			return oWizard;
		}

		static string[] Names(RNASecurityAccountInfo[] aAccounts)
		{
			return aAccounts.Select(o => o.bstrAccountName).ToArray();
		}

		static IRNASecurityAuthenticationProvider LocalAccounts()
		{
			return SecurityServer.ForScope(LOCAL).GetAuthenticationProviderFromClassID(new Guid(SecurityServer.FTS_SOLVITO_AUTHENTICATION_PROV_CLSID));
		}

		static string[] AceNames(string strADsPath)
		{
			// Binds the path, reads its Security Descriptor and lists each ACE as
			// principal:actionId, for example "$Administrators:0"; a path that names no object
			// throws COMException at the bind.
			IRNASecurityDescriptor oDescriptor = (IRNASecurityDescriptor)((IADs)new DirectoryEntry(strADsPath).NativeObject).Get("Security Descriptor");
			string[] aNames = new string[oDescriptor.ACECount];
			for (int i = 0; i < aNames.Length; i++)
			{
				oDescriptor.GetACE(i, out IntPtr pAce);
				RNASecurityAceInfo oAce = (RNASecurityAceInfo)Marshal.PtrToStructure(pAce, typeof(RNASecurityAceInfo));
				// PtrToStructure has already copied the ACE into a managed structure, so its
				// unmanaged block can be freed before the names are read.
				Marshal.FreeCoTaskMem(pAce);
				aNames[i] = oAce.accountInfo.bstrPrincipleName + ":" + oAce.actionInfo.nActionId;
			}
			return aNames;
		}

		static void AssertLocalSummary(ConfigUtilWizard oWizard)
		{
			// A successful local run ends on the Summary step showing "Configured." and leaves
			// exactly one LocalReconfigure backup in the folder that Start cleared.
			Assert.Equal(ConfigUtilWizard.FtdConfigurationSteps.enSummary, Field<ConfigUtilWizard.FtdConfigurationSteps>(oWizard, "m_nCurrentActiveItem"));
			SummaryControl oSummary = Field<SummaryControl>(oWizard, "m_oSummaryControl");
			Assert.Equal("Configured.", oSummary.Controls.Find("lblLocalSummary", true)[0].Text);
			Assert.Single(Directory.GetFiles(Path.Combine(BASE, "Backups"), "LocalReconfigure*.bak"));
		}

		[Fact]
		public void OverviewOffersBothScopesAndHelpDoesNotFail()
		{
			ConfigUtilWizard oWizard = Start("StandInData.xml");
			OverviewControl oOverview = Field<OverviewControl>(oWizard, "m_oOverviewControl");
			Assert.NotNull(oOverview.Controls.Find("chkNetworkConfig", true)[0]);
			((CheckBox)oOverview.Controls.Find("chkLocalConf", true)[0]).Checked = false;
			// With the local scope unchecked, the Run button (Next) must be disabled.
			Assert.False(oWizard.Controls.Find("Run", true)[0].Enabled);
			Assert.Equal(0, Press(oWizard, "btnHelp_Click"));
		}

		/// <summary>
		/// The seeded administrator configures the local scope: backup, Administrators granted,
		/// OLDPC renamed to this computer, security opened up, policy and topology descriptors,
		/// policy installed.
		/// </summary>
		[Fact]
		public void LocalScopeIsConfiguredBySeededAdministrator()
		{
			ConfigUtilWizard oWizard = AtLocalLogin("StandInData.xml", "admin", "admin123");
			// The login screen must show exactly one chkUsers box, and it must be checked.
			Assert.True(Field<LoginStep>(oWizard, "m_oLoginStep").Controls.Find("chkUsers", true).Cast<CheckBox>().Single().Checked);
			Assert.Equal(0, Press(oWizard, "Run_Click"));

			AssertLocalSummary(oWizard);
			int nIndex = 0;
			// nIndex starts the enumeration at 0 and is passed by ref; only this machine's name
			// may remain.
			LocalAccounts().GetComputers("LOCAL", ref nIndex, out RNASecurityAccountInfo[] aComputers);
			Assert.Equal(new[] { Environment.MachineName }, Names(aComputers));
			// Expected order: the scope's descriptor grants action 0 to $Administrators and to All
			// Users, and both containers grant actions 1 and 6 to All Users.
			Assert.Equal(new[] { "$Administrators:0", "All Users:0" }, AceNames("RNA://$Local"));
			Assert.Equal(new[] { "All Users:1", "All Users:6" }, AceNames("RNA://$Local/$System/$Policies"));
			Assert.Equal(new[] { "All Users:1", "All Users:6" }, AceNames("RNA://$Local/$System/$Topology"));
			// Reading DataPath on the policies container must succeed here, while
			// LocalOpenUpFailingEndsAtErrorSummaryWithoutPolicy expects the same read to throw.
			Assert.NotNull(((IADs)new DirectoryEntry("RNA://$Local/$System/$Policies").NativeObject).Get("DataPath"));
		}

		/// <summary>
		/// A configured directory with no usable administrator: the wizard asks to link Windows
		/// Administrators, then creates the administrator the login screen names.
		/// </summary>
		[Fact]
		public void NewAdministratorIsCreated()
		{
			ConfigUtilWizard oWizard = Start("StandInData.NoAdmin.xml");
			// On the first Next, exactly one message box, the question about linking Windows
			// Administrators, is answered with OK.
			Assert.Equal(1, Press(oWizard, "Run_Click"));
			LoginStep oLogin = Field<LoginStep>(oWizard, "m_oLoginStep");
			// CreateUser puts the login screen into new-account mode, which is why the
			// confirmation field is filled as well.
			Assert.True(oLogin.CreateUser);
			oLogin.Login = "newadmin";
			Type(oLogin, "txtPassword", "newpass1");
			Type(oLogin, "txtConfirm", "newpass1");
			Assert.Equal(0, Press(oWizard, "Run_Click"));

			AssertLocalSummary(oWizard);
			int nIndex = 0;
			LocalAccounts().GetGroupsUsers("LOCAL", "$Administrators", ref nIndex, out RNASecurityAccountInfo[] aMembers);
			Assert.Contains("newadmin", Names(aMembers));
			Assert.Contains("Windows Administrators", Names(aMembers));
			LocalAccounts().LoginUser("newadmin", "newpass1", LOCAL, out AccountLoginInfo oLoginInfo);
		}

		/// <summary>
		/// An expired password: the change-password screen refuses a short one, takes a good one,
		/// and the run goes on.
		/// </summary>
		[Fact]
		public void ExpiredPasswordIsChanged()
		{
			ConfigUtilWizard oWizard = AtLocalLogin("StandInData.xml", "expiredadmin", "expired1");
			Assert.Equal(0, Press(oWizard, "Run_Click"));
			ChangePasswordStep oChange = Field<ChangePasswordStep>(oWizard, "m_oChangePasswordStep");
			Assert.Equal("expiredadmin", oChange.UserName);
			Type(oChange, "txtNewPassword", "abc");
			Type(oChange, "txtConfirm", "abc");
			Assert.Equal(0, Press(oWizard, "Run_Click"));
			// The three-character password is refused without a message box, and the
			// change-password screen stays active for the next try.
			Assert.True(Field<bool>(oWizard, "m_bChangePasswordActive"));

			Type(oChange, "txtNewPassword", "renewed1");
			Type(oChange, "txtConfirm", "renewed1");
			Assert.Equal(0, Press(oWizard, "Run_Click"));
			AssertLocalSummary(oWizard);
			LocalAccounts().LoginUser("expiredadmin", "renewed1", LOCAL, out AccountLoginInfo oLoginInfo);
		}

		/// <summary>
		/// The open-up screen's settings fail (the local topology container's descriptor can't be
		/// read): the error summary stays, and no policy is installed.
		/// </summary>
		[Fact]
		public void LocalOpenUpFailingEndsAtErrorSummaryWithoutPolicy()
		{
			XmlDocument oSeed = new XmlDocument();
			oSeed.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.xml"));
			// Adds an empty VT_BSTR Security Descriptor property to the seed's local $Topology
			// object, so its descriptor can't be read.
			XmlElement oDescriptor = oSeed.CreateElement("Property");
			oDescriptor.SetAttribute("Name", "Security Descriptor");
			oDescriptor.SetAttribute("Type", "VT_BSTR");
			oSeed.SelectSingleNode("//Scope[@Name='$Local']//Object[@Name='$Topology']").AppendChild(oDescriptor);
			// The altered seed goes to a temporary file and is passed to AtLocalLogin, so the
			// shared seed is left as it is.
			string strSeed = Path.Combine(Path.GetTempPath(), "WizardTests-BadTopology.xml");
			oSeed.Save(strSeed);

			ConfigUtilWizard oWizard = AtLocalLogin(strSeed, "admin", "admin123");
			// The failing run raises one message box, which is answered.
			Assert.Equal(1, Press(oWizard, "Run_Click"));
			SummaryControl oSummary = Field<SummaryControl>(oWizard, "m_oSummaryControl");
			Assert.Contains("Failed step: Set permissions for the local directory", oSummary.Controls.Find("lblErrorDescription", true)[0].Text);
			// Reading DataPath on the policies container throws COMException, showing that the
			// policy step never ran.
			Assert.Throws<COMException>(() => ((IADs)new DirectoryEntry("RNA://$Local/$System/$Policies").NativeObject).Get("DataPath"));
		}

		[Fact]
		public void WrongPasswordStaysOnLogin()
		{
			ConfigUtilWizard oWizard = AtLocalLogin("StandInData.xml", "admin", "wrong");
			// A wrong password raises one message box, keeps the login screen active and leaves
			// "not correct" in the library's last error text.
			Assert.Equal(1, Press(oWizard, "Run_Click"));
			Assert.True(Field<bool>(oWizard, "m_bLoginIsActive"));
			Assert.Contains("not correct", Field<FTDConfigurationClass>(oWizard, "m_oConfigurationClass").LastErrorMessage);
		}

		/// <summary>
		/// The network scope stops at the switch to this computer (a COM server that can't be had
		/// here) with the error summary; Finish then ends the run.
		/// </summary>
		[Fact]
		public void NetworkScopeStopsAtSwitchWithErrorSummary()
		{
			ConfigUtilWizard oWizard = Start("StandInData.xml");
			OverviewControl oOverview = Field<OverviewControl>(oWizard, "m_oOverviewControl");
			((CheckBox)oOverview.Controls.Find("chkNetworkConfig", true)[0]).Checked = true;
			// With the network scope checked, the run reaches the switch to this computer, which
			// fails with one message box.
			Assert.Equal(1, Press(oWizard, "Run_Click"));

			SummaryControl oSummary = Field<SummaryControl>(oWizard, "m_oSummaryControl");
			Assert.Contains("Connect to the directory server on this computer", oSummary.Controls.Find("lblErrorDescription", true)[0].Text);
			// No original server computer was recorded, because the switch never completed.
			Assert.Null(Field<string>(oWizard, "m_strOriginalServerComputer"));
			// On the error summary, Next acts as Finish: it ends the run without a box and
			// disposes the wizard.
			Assert.Equal(0, Press(oWizard, "Run_Click"));
			Assert.True(oWizard.IsDisposed);
		}

		[Fact]
		public void CancelAtLoginEndsTheRun()
		{
			ConfigUtilWizard oWizard = AtLocalLogin("StandInData.xml", "admin", "admin123");
			// Cancel asks for confirmation: answering No keeps the wizard, and answering Yes on a
			// second press disposes it.
			Assert.Equal(1, Press(oWizard, "Cancel_Click", DialogResult.No));
			Assert.False(oWizard.IsDisposed);
			Assert.Equal(1, Press(oWizard, "Cancel_Click", DialogResult.Yes));
			Assert.True(oWizard.IsDisposed);
		}
	}
}
