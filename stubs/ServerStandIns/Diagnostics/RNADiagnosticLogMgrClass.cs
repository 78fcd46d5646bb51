// Stand-in for the diagnostics server's log manager coclass, which the configuration library
// (009, FTDConfigurationClass.LoggingInitializeStatic) creates to get its provider's log.
using System;
using ServerStandIns.Diagnostics;

namespace WelraRix.SolviTo.Diagnostics.PIA
{
	/// <summary>
	/// Creates a provider's log (ServerStandIns.Diagnostics.DiagnosticLog), which writes its items
	/// to this machine's event log.
	/// </summary>
	public class RNADiagnosticLogMgrClass : RNADiagnosticLogMgr, IRNADiagnosticLogMgrEx
	{
		/// <summary>
		/// The log of bstrProvider (its event source) on bstrLocation (a computer name).
		/// </summary>
		public void CreateRNADiagnosticLog(string bstrLocation, string bstrProvider, ref IRNADiagnosticLog ppLog)
		{
			ppLog = new DiagnosticLog(bstrLocation, bstrProvider);
		}
	}
}
