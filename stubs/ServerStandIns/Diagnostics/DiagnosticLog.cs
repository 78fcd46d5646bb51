// Stand-in for the diagnostics server's log (what IRNADiagnosticLogMgrEx.CreateRNADiagnosticLog
// hands out): builds log items and writes them to the event log, where the diagnostics reader
// service (005, ServiceLogReader) reads them back.
using System;
using System.Diagnostics;
using WelraRix.SolviTo.Diagnostics.PIA;

namespace ServerStandIns.Diagnostics
{
	/// <summary>
	/// The log of one provider on one location. Each item goes to this machine's event log
	/// LOG_NAME under the provider as its source, with the item's message text as the entry's
	/// message and the item's saved data as the entry's data.
	/// </summary>
	internal class DiagnosticLog : IRNADiagnosticLogEx
	{
		/// <summary>
		/// The event log every provider writes to (the reader is asked for it by name, and tells
		/// the providers apart by their "provider" parameter).
		/// </summary>
		public const string LOG_NAME = "SolviTo Diagnostics";

		private string m_strLocation;
		private string m_strProvider;

		public DiagnosticLog(string strLocation, string strProvider)
		{
			m_strLocation = strLocation;
			m_strProvider = strProvider;
		}

		/// <summary>
		/// A new item of this log's provider. A location given here is the item's; none: the log's.
		/// </summary>
		public void BuildItemEx(ref DateTime pdtTime, string bstrUserName, RNADiagSeverity enSeverity, RNADiagAudience enAudience, int nVerbosity, object vMessage, ref object[] psaArgs, string bstrLocation, string bstrUserDescription, ref RNADiagnosticLogItem ppItem)
		{
			LogRecord oRecord = new LogRecord();
			oRecord.Provider = m_strProvider;
			oRecord.Location = String.IsNullOrEmpty(bstrLocation) ? m_strLocation : bstrLocation;
			oRecord.DateTime = pdtTime;
			oRecord.UserName = bstrUserName;
			oRecord.Severity = (int)enSeverity;
			oRecord.Audience = (int)enAudience;
			oRecord.Verbosity = nVerbosity;
			oRecord.Message = Convert.ToString(vMessage, System.Globalization.CultureInfo.InvariantCulture);
			oRecord.UserDescription = bstrUserDescription;
			oRecord.Args = (null == psaArgs) ? new object[0] : (object[])psaArgs.Clone();
			ppItem = new RNADiagnosticLogItemClass(oRecord);
		}

		/// <summary>
		/// Writes the item (one of this stand-in's) to the event log, registering the provider as
		/// a source of LOG_NAME the first time.
		/// </summary>
		public void LogThisItem(IRNADiagnosticLogItem pItem)
		{
			LogRecord oRecord = ((RNADiagnosticLogItemClass)pItem).Record;
			if (!EventLog.SourceExists(oRecord.Provider))
				EventLog.CreateEventSource(oRecord.Provider, LOG_NAME);
			EventLogEntryType enType = ((int)RNADiagSeverity.rsError == oRecord.Severity) ? EventLogEntryType.Error : EventLogEntryType.Information;
			using (EventLog oEventLog = new EventLog(LOG_NAME, ".", oRecord.Provider))
			{
				oEventLog.WriteEntry(oRecord.Description(), enType, 0, 0, oRecord.Save());
			}
		}
	}
}
