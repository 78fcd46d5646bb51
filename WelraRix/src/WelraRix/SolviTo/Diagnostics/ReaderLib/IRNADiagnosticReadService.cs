namespace WelraRix.SolviTo.Diagnostics.ReaderLib
{
    using System;
    using System.Collections;

    /// <summary>
    /// The reader service's remote interface (.NET Remoting, "SolviToLogReader").
    /// </summary>
    public interface IRNADiagnosticReadService
    {
        /// <summary>
        /// Reads up to nSamplesRequested records of the log id.Name, which must be the diagnostics
        /// log "SolviTo Diagnostics" (else UnauthorizedAccessException), from the position nPos
        /// (an RNADiagnosticPosition) moved by nOffset, in the direction nDir (an
        /// RNADiagnosticDirection), keeping those that pass id.Filter. Each record is a marshaled
        /// log item (byte[]); null when none. id.SessionInformation is updated to where the read
        /// stopped.
        /// </summary>
        ArrayList RetreiveRecords(ref SessionID id, int nDir, int nPos, int nOffset, int nSamplesRequested);
    }

    /// <summary>
    /// A reading session, carried by value between the reader and its client.
    /// </summary>
    [Serializable]
    public struct SessionID
    {
        /// <summary>
        /// The name of the event log read.
        /// </summary>
        public string Name;
        /// <summary>
        /// Where the last read stopped, as the reader writes it; empty at the start.
        /// </summary>
        public string SessionInformation;
        /// <summary>
        /// A DataTable.Select expression over the record's parameters; null or empty for all.
        /// </summary>
        public string Filter;
        /// <summary>
        /// The culture the message texts are read in.
        /// </summary>
        public int LCID;
    }

    public enum RNADiagnosticDirection
    {
        rdForward = 0,
        rdReverse = 1,
    }

    public enum RNADiagnosticPosition
    {
        rdpFiledStart = 0,
        rdpSessionRelative = 1,
        rdpFileEnd = 2,
    }
}
