using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using ServerStandIns;
using SilentFTDCW;
using SolviTo.Directory.Interop;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The silent configurator (002) started through its own Main with -SuppressErrors: where it
	/// stops, as the error it logs tells.
	/// </summary>
	public class SilentConfiguratorTests
	{
		static ResourceManager s_oResources = new ResourceManager("SilentFTDCW.Resource1", typeof(Form1).Assembly);

		/// <summary>
		/// Runs Main on its own GUI thread, with the machine state installed or not, and returns
		/// the error it logged to the event log.
		/// </summary>
		static EventLogEntry RunSilently(bool bInstalled)
		{
			string strBase = Path.Combine(Path.GetTempPath(), "SilentConfiguratorTests");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(strBase, "registry"));
			string strEventLog = Path.Combine(strBase, "eventlog");
			if (Directory.Exists(strEventLog))
				Directory.Delete(strEventLog, true);
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + strEventLog);
			if (bInstalled)
				InstalledState.Install(strBase);
			else
				InstalledState.Uninstall();

			MethodInfo oMain = typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			Thread oGuiThread = new Thread(() => oMain.Invoke(null, new object[] { new string[] { "-SuppressErrors" } }));
			oGuiThread.SetApartmentState(ApartmentState.STA);
			oGuiThread.IsBackground = true;
			oGuiThread.Start();
			Assert.True(oGuiThread.Join(60000));

			EventLogEntry oError = null;
			foreach (EventLogEntry oEntry in new EventLog("SolviTo Diagnostics").Entries)
			{
				if (EventLogEntryType.Error == oEntry.EntryType)
					oError = oEntry;
			}
			Assert.NotNull(oError);
			return oError;
		}

		[Fact]
		public void WithoutAdsiItStopsWithTheAdsiMessage()
		{
			string strMessage = RunSilently(false).Message;

			Assert.StartsWith(s_oResources.GetString("IDES_GENERIC_ERROR") + "\n\n" + s_oResources.GetString("IDES_ADSINOTINSTALLED_ERROR"), strMessage);
		}

		/// <summary>
		/// Installed, it passes its checks and initializes the network scope; switching that scope
		/// to this machine needs the directory server's registration class, which can't be created
		/// here: the error is the network scope's.
		/// </summary>
		[Fact]
		public void TheSwitchToThisMachineFailsAsANetworkScopeError()
		{
			string strSwitchError = Assert.ThrowsAny<Exception>(() => new FTServerRegistrationInternalClass()).Message;

			string strMessage = RunSilently(true).Message;

			Assert.Equal(String.Format(s_oResources.GetString("IDES_CONFIGURESCOPE_ERROR"), "Network") + "\n\n" + strSwitchError, strMessage);
		}
	}
}
