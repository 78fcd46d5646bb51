using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using WelraRix.SolviTo.Diagnostics.PIA;
using WelraRix.SolviTo.Diagnostics.ReaderLib;

namespace DiagnosticsReaderClient
{
	/// <summary>
	/// Does a remote caller's part of the diagnostics reader service: reads the diagnostics log
	/// from the service on this machine over .NET Remoting (HTTP, binary), page by page, and prints
	/// each record, loaded into a log item from its marshaled data.
	/// Usage: DiagnosticsReaderClient.exe [port (8082)] [filter, e.g. "severity = 1"]
	/// </summary>
	class Program
	{
		private const string LOG_NAME = "SolviTo Diagnostics";

		[DllImport("OLE32.DLL", ExactSpelling = true)]
		private static extern int CreateStreamOnHGlobal(int hGlobal, bool fDeleteOnRelease, out UCOMIStream pstm);

		static int Main(string[] args)
		{
			string strPort = (args.Length > 0) ? args[0] : "8082";
			ChannelServices.RegisterChannel(new HttpClientChannel(new Hashtable(), new BinaryClientFormatterSinkProvider()), false);
			IRNADiagnosticReadService oReader = (IRNADiagnosticReadService)Activator.GetObject(typeof(IRNADiagnosticReadService),
				String.Format("http://127.0.0.1:{0}/SolviToLogReader", strPort));

			SessionID id = new SessionID();
			id.Name = LOG_NAME;
			id.SessionInformation = "";
			id.Filter = (args.Length > 1) ? args[1] : null;
			id.LCID = CultureInfo.CurrentCulture.LCID;

			int nRecords = 0;
			ArrayList records = oReader.RetreiveRecords(ref id, (int)RNADiagnosticDirection.rdForward, (int)RNADiagnosticPosition.rdpFiledStart, 0, 10);
			while (null != records)
			{
				foreach (byte[] a_byRecord in records)
				{
					Print(a_byRecord);
					nRecords++;
				}
				records = oReader.RetreiveRecords(ref id, (int)RNADiagnosticDirection.rdForward, (int)RNADiagnosticPosition.rdpSessionRelative, 0, 10);
			}
			Console.WriteLine("{0} record(s)", nRecords);
			return 0;
		}

		/// <summary>
		/// Loads the marshaled item and prints its time, severity, provider, location, user and text.
		/// </summary>
		static void Print(byte[] a_byRecord)
		{
			UCOMIStream stream;
			Marshal.ThrowExceptionForHR(CreateStreamOnHGlobal(0, true, out stream));
			stream.Write(a_byRecord, a_byRecord.Length, IntPtr.Zero);
			stream.Seek(0, 0, IntPtr.Zero);
			IRNADiagnosticLogItemEx item = new RNADiagnosticLogItemClass();
			((IPersistStreamInit)item).Load((WelraRix.SolviTo.Diagnostics.PIA.IStream)stream);

			object[] a_vValues = new object[5];
			string[] a_strNames = { "datetime", "severity", "provider", "location", "username" };
			for (int i = 0; i < a_strNames.Length; i++)
				item.GetParam(a_strNames[i], out a_vValues[i]);
			string strText;
			((IErrorInfo)item).GetDescription(out strText);
			Console.WriteLine("{0:u} severity {1} {2} on {3} ({4}): {5}",
				a_vValues[0], a_vValues[1], a_vValues[2], a_vValues[3], a_vValues[4], strText);
		}
	}
}
