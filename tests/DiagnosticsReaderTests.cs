using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using SolviTo.Configuration.Utility.ClassLib;
using WelraRix.SolviTo.Diagnostics.PIA;
using WelraRix.SolviTo.Diagnostics.Reader;
using WelraRix.SolviTo.Diagnostics.ReaderLib;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The diagnostics reader service's job: records logged by the configuration library come
	/// back to a remote caller of RetreiveRecords, all of them or those passing a filter.
	/// </summary>
	public class DiagnosticsReaderTests
	{
		[Fact]
		public void RetreiveRecordsOverRemotingWithAndWithoutFilter()
		{
			string strTemp = Path.Combine(Path.GetTempPath(), "DiagnosticsReaderTests-" + Guid.NewGuid().ToString("N"));
			TestMachine.Install(strTemp);
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(strTemp, "eventlog"));
			TcpListener oFreePort = new TcpListener(IPAddress.Loopback, 0);
			oFreePort.Start();
			int nPort = ((IPEndPoint)oFreePort.LocalEndpoint).Port;
			oFreePort.Stop();
			using (RegistryKey oKey = Registry.LocalMachine.CreateSubKey("Software\\WelraRix\\SolviTo Diagnostics"))
				oKey.SetValue("ReadPort", nPort.ToString());

			// The configuration library's logging.
			FTDConfigurationClass.LogMessageStatic(false, "message rsInformational");
			FTDConfigurationClass.LogMessageStatic(true, "message rsError");

			typeof(RNADiagnosticsService).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new RNADiagnosticsService(), new object[] { new string[0] });
			try
			{
				// Mono's remoting HTTP client keeps each response's connection until it is collected.
				ServicePointManager.FindServicePoint(new Uri(MachineSettings.GetConnectionString("127.0.0.1"))).ConnectionLimit = int.MaxValue;
				IRNADiagnosticReadService oReader = (IRNADiagnosticReadService)Activator.GetObject(typeof(IRNADiagnosticReadService), MachineSettings.GetConnectionString("127.0.0.1"));
				SessionID id = new SessionID { Name = "SolviTo Diagnostics", SessionInformation = "", LCID = 127 };
				Assert.Equal(new[] { "message rsInformational", "message rsError" }, Texts(oReader.RetreiveRecords(ref id, 0, 0, 0, 10)));
				Assert.Null(oReader.RetreiveRecords(ref id, 0, (int)RNADiagnosticPosition.rdpSessionRelative, 0, 10));

				id = new SessionID { Name = "SolviTo Diagnostics", SessionInformation = "", Filter = "severity = 1", LCID = 127 };
				Assert.Equal(new[] { "message rsError" }, Texts(oReader.RetreiveRecords(ref id, 0, 0, 0, 10)));

				// Another event log of the machine is not handed out.
				id = new SessionID { Name = "Application", SessionInformation = "", LCID = 127 };
				Assert.Throws<UnauthorizedAccessException>(() => oReader.RetreiveRecords(ref id, 0, 0, 0, 10));
			}
			finally
			{
				ChannelServices.UnregisterChannel(ChannelServices.GetChannel("http"));
			}
		}

		/// <summary>
		/// Each marshaled record loaded into a log item, as its message text.
		/// </summary>
		private static string[] Texts(ArrayList records)
		{
			string[] a_strTexts = new string[records.Count];
			for (int i = 0; i < records.Count; i++)
			{
				byte[] a_byRecord = (byte[])records[i];
				UCOMIStream stream;
				ServiceLogReader.CreateStreamOnHGlobal(0, true, out stream);
				stream.Write(a_byRecord, a_byRecord.Length, IntPtr.Zero);
				stream.Seek(0, 0, IntPtr.Zero);
				RNADiagnosticLogItemClass oItem = new RNADiagnosticLogItemClass();
				((IPersistStreamInit)oItem).Load((WelraRix.SolviTo.Diagnostics.PIA.IStream)stream);
				((IErrorInfo)oItem).GetDescription(out a_strTexts[i]);
			}
			return a_strTexts;
		}
	}
}
