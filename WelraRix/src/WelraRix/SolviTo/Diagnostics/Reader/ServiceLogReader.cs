/*
 * Serves pages of records from one event log to remote callers. RetreiveRecords picks a start
 * index from the requested position and the caller's SessionID, then walks the log forward or
 * backward. For each entry it rebuilds a COM log item from the entry's binary Data, keeps it only
 * if it passes the caller's filter expression, and returns it as a marshaled byte array. The read
 * position lives only in SessionID.SessionInformation, a four-line string of status, position,
 * record index and write time. ConvertLocation2SessionInformation writes that string and
 * ConvertSessionInformation2Location reads it back, and FindMatchingEntry re-finds the remembered
 * record by its Index.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Threading;

using WelraRix.SolviTo.Diagnostics.ReaderLib;
using WelraRix.SolviTo.Diagnostics.PIA;

namespace WelraRix.SolviTo.Diagnostics.Reader
{
    public class ServiceLogReader : MarshalByRefObject, IRNADiagnosticReadService
    {
        // Session Information formats
        enum SessionStatus { ssEmpty = 0, ssValid = 1, ssBOF = 2, ssEOF = 3 };

        // The one event log served: the remoting endpoint knows no caller whose rights it could check
        private const string DIAGNOSTICS_LOG_NAME = "SolviTo Diagnostics";

        /// <summary>
        /// With a zero handle and fDeleteOnRelease true, OLE allocates a new growable memory block
        /// that is freed with the stream; it is used both to feed entry data to an item and to
        /// capture marshal data.
        /// </summary>
        [DllImport("OLE32.DLL", ExactSpelling = true)]
        public static extern int CreateStreamOnHGlobal(
            int hGlobal,
            bool fDeleteOnRelease,
            out UCOMIStream pstm);

        /// <summary>
        /// Sets the thread culture at the start of every RetreiveRecords call.
        /// </summary>
        [DllImport("KERNEL32.DLL", ExactSpelling = true)]        
        private static extern int GetSystemDefaultLCID();

        /// <summary>
        /// apply the supplied filter to the record specified
        /// </summary>
        /// <param name="item">record to be filtered</param>
        /// <param name="strFilter">filter to be applied</param>
        /// <returns>true if record passes filter, false otherwise</returns>
        bool ApplyFilter(IRNADiagnosticLogItemEx item, string strFilter, int userLCID)
        {
            bool bRetVal = true; // assume they pass
            DataRow[] rows = null;
            DataTable tbl;

            // apply the filter, if any
            if ((strFilter != null) && (strFilter.Length > 0))
            {
                // Builds a one-row table whose columns are the nine known parameters followed by
                // the item's extended parameters, so the filter can name any of them as a column.
                tbl = new DataTable();
                uint nParams;
                // Start with the Known Parameters
                string[] paramNames = { "location", "provider", "datetime", "severity", "audience", "verbosity", "msgtext", "username", "userdescription" };
                Type[] paramTypes = { typeof(string), typeof(string), typeof(DateTime), typeof(int), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string) };

                item.ExtendedParameterCount(out nParams);
                // Slots 0 to 8 hold the known parameters and the extended ones follow; with 3
                // extended parameters the array has 12 slots, 9 to 11 for the extras.
                object[] rowValues = new object[(nParams + 9)];

                for (int i = 0; i < 9; i++)
                {
                    tbl.Columns.Add(paramNames[i], paramTypes[i]);

                    // The message text comes from the item's IErrorInfo description instead of
                    // GetParam; slot 6 is the position of "msgtext" in paramNames.
                    if (paramNames[i] == "msgtext")
                    {
                        // Read the description in the user's culture
                        IErrorInfo errinfo = (IErrorInfo)item;

                        // The culture is switched to the caller's LCID only around GetDescription
                        // and then restored, so the rest of the call keeps the system default set
                        // by RetreiveRecords.
                        CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(userLCID);
                        string desc;
                        errinfo.GetDescription(out desc);
                        Thread.CurrentThread.CurrentCulture = oldCI;

                        rowValues[6] = desc;


                    }
                    else
                    {
                        object val;
                        item.GetParam(paramNames[i], out val);
                        rowValues[i] = val;
                    }
                }

                for (uint i = 0; i < nParams; i++)
                {
                    string paramName;
                    object parmObject;

                    item.ParameterNameAndValue(i, out paramName, out parmObject);
                    // A null extended value still gets a column, so a filter that names that
                    // parameter can still be evaluated.
                    if (parmObject == null)
                    {
                        tbl.Columns.Add(paramName, typeof(string));
                        rowValues[9 + i] = 0;
                    }
                    else
                    {
                        // Only DateTime values keep their own type; every other extended value
                        // goes into a string column.
                        if (parmObject.GetType().FullName == "System.DateTime")
                            tbl.Columns.Add(paramName, typeof(DateTime));
                        else
                            tbl.Columns.Add(paramName, typeof(string));

                        rowValues[9 + i] = parmObject;
                    }
                }
                tbl.Rows.Add(rowValues);

                try
                {
                    // Select throws on a malformed expression, and the catch counts that as no
                    // match, so a bad filter rejects every entry instead of failing the call.
                    rows = tbl.Select(strFilter); // make sure the filter is valid
                    if (rows.Length == 0)
                        bRetVal = false;
                }
                catch
                {
                    bRetVal = false;
                }

                // if we didn't find it at this level then lets check higher levels.
                if (bRetVal == false)
                {
                    // On a miss the item's child is tried recursively, so the item passes if any
                    // item down its child chain matches; the chain ends when GetChild yields null.
                    object objChild;
                    item.GetChild(out objChild);
                    if (objChild == null)
                        bRetVal = false;
                    else
                        bRetVal = ApplyFilter((IRNADiagnosticLogItemEx)objChild, strFilter, userLCID);
                }
            }

            return (bRetVal);
        }

        /// <summary>
        /// Returns the rebuilt item, or null when the filter rejects it; a null or empty filter
        /// lets every item through.
        /// </summary>
        IRNADiagnosticLogItemEx CreateLogItem(string strFilter, EventLogEntry entry, int userLCID)
        {
            IRNADiagnosticLogItemEx itemRNA = new RNADiagnosticLogItemClass();
            IPersistStreamInit persistStream = (IPersistStreamInit)itemRNA;

            UCOMIStream stream;
            CreateStreamOnHGlobal(0, true, out stream);
            IntPtr nBytesWritten = new IntPtr(0);
            stream.Write(entry.Data, entry.Data.GetLength(0), nBytesWritten);
            // Write leaves the stream position at the end, so it is rewound to offset 0 before
            // Load reads the stream.
            stream.Seek(0, 0, (IntPtr)0);
            persistStream.Load((WelraRix.SolviTo.Diagnostics.PIA.IStream)stream);

            if (ApplyFilter(itemRNA, strFilter, userLCID) == false)
            {
                itemRNA = null;
            }

            return (itemRNA);
        }

        /// <summary>
        /// Re-finds a remembered record after entries may have shifted by moving by the difference
        /// between Index values. Example: old location 10 holds Index 510 and the remembered Index
        /// is 507, so the location becomes 7. The result falls back to 0 if it lands below zero or
        /// its TimeWritten differs. An empty collection clamps the location to -1, and -1 is
        /// returned.
        /// </summary>
        int FindMatchingEntry(EventLogEntryCollection elc, int nOldLocation, int nEntryID, DateTime dtEntry)
        {
            if (nOldLocation >= elc.Count)
                nOldLocation = elc.Count - 1;

            if (nOldLocation != -1)
            {
                EventLogEntry entry = elc[nOldLocation];
                nOldLocation -= (entry.Index - nEntryID);

                if ((nOldLocation < 0) || (elc[nOldLocation].TimeWritten != dtEntry))
                    nOldLocation = 0;
            }
            return (nOldLocation);
        }

        /// <summary>
        /// Encodes the next read position. Example: position 4 on an entry with Index 120 gives
        /// "1\n4\n120\n" followed by its time. Past the end it stores status EOF, position Count
        /// and the last entry. Before the start or on an empty log it stores index -1 and the
        /// current time.
        /// </summary>
        private string ConvertLocation2SessionInformation(int nCurr, EventLogEntryCollection elc)
        {
            SessionStatus enmStatus = SessionStatus.ssValid;
            int nLogIndex = 0;
            DateTime dtEventLog = DateTime.Now;

            if (elc.Count == 0)
            {
                enmStatus = SessionStatus.ssEmpty;
                nLogIndex = -1;
            }
            else if ((nCurr >= 0) && (nCurr < elc.Count))
            {
                EventLogEntry el = elc[nCurr];
                nLogIndex = el.Index;
                dtEventLog = el.TimeWritten;
            }
            else if (nCurr < 0)
            {
                enmStatus = SessionStatus.ssBOF;
                nLogIndex = -1;
            }
            else
            {
                nCurr = elc.Count;
                enmStatus = SessionStatus.ssEOF;
                nLogIndex = elc[elc.Count - 1].Index;
                dtEventLog = elc[elc.Count - 1].TimeWritten;
            }

            // The "o" round-trip format lets DateTime.Parse recover the write time that
            // FindMatchingEntry compares against.
            return (string.Format("{0:d}\n{1:d}\n{2:d}\n{3}",
                (int)enmStatus, nCurr, nLogIndex, dtEventLog.ToString("o")));
        }

        /// <summary>
        /// Decodes what ConvertLocation2SessionInformation wrote. An empty string means -1, and any
        /// text without exactly four lines throws.
        /// </summary>
        private int ConvertSessionInformation2Location(string strInformation, EventLogEntryCollection elc)
        {
            int nLocation;

            if (strInformation.Length > 0)
            {
                string[] split = strInformation.Split('\n');
                if (split.GetLength(0) != 4)
                    throw new System.Exception("Invalid SessionInformation contained in the SessionID");

                SessionStatus enmStatus = (SessionStatus)int.Parse(split[0]);
                nLocation = int.Parse(split[1]);
                int nIndex = int.Parse(split[2]);
                DateTime dt = DateTime.Parse(split[3]);

                switch (enmStatus)
                {
                    case SessionStatus.ssValid:
                        nLocation = FindMatchingEntry(elc, nLocation, nIndex, dt);
                        break;

                    case SessionStatus.ssEmpty:
                        nLocation = -1;
                        break;

                    case SessionStatus.ssBOF:
                        nLocation = -1;
                        break;

                    // For EOF the stored position is Count, so the search starts at the last
                    // entry's old position and then steps one past the match, putting the read
                    // just beyond the end again.
                    case SessionStatus.ssEOF:
                        nLocation = FindMatchingEntry(elc, (nLocation - 1), nIndex, dt);
                        if (nLocation >= 0)
                            nLocation++;
                        break;

                }
            }
            else
                nLocation = -1;

            return (nLocation);
        }

        public ArrayList RetreiveRecords(ref SessionID id, int nDir, int nPos, int nOffset, int nSamplesRequested)
        {
            // The name comparison ignores case; any other log is refused before the log is opened.
            if (0 != string.Compare(id.Name, DIAGNOSTICS_LOG_NAME, true))
                throw new UnauthorizedAccessException("Only the " + DIAGNOSTICS_LOG_NAME + " log can be read.");

            Thread.CurrentThread.CurrentCulture = new CultureInfo(GetSystemDefaultLCID());
            RNADiagnosticDirection enmDirection = (RNADiagnosticDirection)nDir;
            RNADiagnosticPosition enmPosition = (RNADiagnosticPosition)nPos;

            EventLog eventLog = new EventLog();
            eventLog.Log = id.Name;
            EventLogEntryCollection elc = eventLog.Entries;

            // FiledStart counts the offset from the first entry and SessionRelative from the
            // stored session position. FileEnd counts from the last entry: with 100 entries and
            // offset -9 the index is 90. Any other position value leaves index 0.
            int index = 0;
            switch (enmPosition)
            {
                case (RNADiagnosticPosition.rdpFiledStart):
                    index = nOffset;
                    break;

                case (RNADiagnosticPosition.rdpSessionRelative):
                    index = ConvertSessionInformation2Location(id.SessionInformation, elc);
                    index += nOffset;
                    break;

                case (RNADiagnosticPosition.rdpFileEnd):
                    index = ((elc.Count - 1) + nOffset);
                    break;
            }
            // The index is clamped only in the direction of travel: reading forward from -3 starts
            // at 0. Reading away from the log returns nothing.
            if ((index < 0) && (enmDirection == RNADiagnosticDirection.rdForward))
                index = 0;

            if ((index >= elc.Count) && (enmDirection == RNADiagnosticDirection.rdReverse))
                index = elc.Count - 1;

            int nRead = 0;
            ArrayList retList = new ArrayList(nSamplesRequested);

            /* Make sure the count is valid*/
            while (nRead < nSamplesRequested && (index > -1 && index < elc.Count))
            {
                EventLogEntry entry = elc[index];
                IRNADiagnosticLogItemEx itemRNA = CreateLogItem(id.Filter, entry, id.LCID);
                if (null != itemRNA)
                {
                    IMarshal marshal = (IMarshal)itemRNA;
                    Guid guidInterface = Guid.Empty;
                    UCOMIStream stream;

                    CreateStreamOnHGlobal(0, true, out stream);

                    uint lMarshal;
                    // The maximum marshal size is requested first and the item is marshaled into a
                    // fresh stream. The stream is then rewound and exactly that many bytes are
                    // copied, giving one byte array per item.
                    marshal.GetMarshalSizeMax(ref guidInterface, (IntPtr)0, 2, (IntPtr)0, 0, out lMarshal);
                    marshal.MarshalInterface(
                        (WelraRix.SolviTo.Diagnostics.PIA.IStream)stream,
                        ref guidInterface,
                        (IntPtr)0, 2, (IntPtr)0, 0);

                    byte[] array = new byte[lMarshal];
                    stream.Seek(0, 0, (IntPtr)0);
                    stream.Read(array, (int)lMarshal, (IntPtr)0);
                    retList.Add(array);
                    nRead++;
                }

                // The index moves after every entry, matched or not, so at loop exit it names the
                // next unread entry. That value is saved in the session, and a SessionRelative
                // call with offset 0 resumes there.
                if (enmDirection == RNADiagnosticDirection.rdForward)
                    index++;
                else
                    index--;
            }

            // update the session information
            id.SessionInformation = ConvertLocation2SessionInformation(index, elc);

            // An empty page returns null rather than an empty list; the session information has
            // already been updated.
            if (retList.Count == 0)
                retList = null;

            return (retList);
        }

        /// <summary>
        /// Writes a line to the hosting process's console and returns the constant 1.
        /// </summary>
        public int Foo()
        {
            System.Console.WriteLine("Foo()");
            return (1);
        }
    }
}
