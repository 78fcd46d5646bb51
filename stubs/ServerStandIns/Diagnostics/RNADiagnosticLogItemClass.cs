// Stand-in for the diagnostics server's log item coclass: built by the log stand-in
// (DiagnosticLog.BuildItemEx), and created by the diagnostics reader service (005,
// ServiceLogReader) to load an event log entry's data, filter on its parameters and marshal it
// to the service's remote callers.
using System;
using ServerStandIns.Diagnostics;

namespace WelraRix.SolviTo.Diagnostics.PIA
{
	/// <summary>
	/// One log item. It saves and loads its data in LogRecord's form, and marshals by value: what
	/// MarshalInterface writes is that same saved data, which a caller loads into a new item
	/// through IPersistStreamInit.Load.
	/// </summary>
	public class RNADiagnosticLogItemClass : RNADiagnosticLogItem, IRNADiagnosticLogItemEx, IPersistStreamInit, IMarshal, IErrorInfo
	{
		private LogRecord m_oRecord;

		/// <summary>
		/// An empty item, to be loaded.
		/// </summary>
		public RNADiagnosticLogItemClass()
		{
		}

		internal RNADiagnosticLogItemClass(LogRecord oRecord)
		{
			m_oRecord = oRecord;
		}

		internal LogRecord Record
		{
			get
			{
				if (null == m_oRecord)
					throw new InvalidOperationException("The log item holds no data.");
				return m_oRecord;
			}
		}

		/// <summary>
		/// The message's arguments are the extended parameters, "arg0" onwards.
		/// </summary>
		public void ExtendedParameterCount(out uint pnCount)
		{
			pnCount = (uint)Record.Args.Length;
		}

		public void GetParam(string bstrName, out object pvValue)
		{
			pvValue = Record.GetParam(bstrName);
		}

		public void ParameterNameAndValue(uint nIndex, out string pbstrName, out object pvValue)
		{
			pbstrName = "arg" + nIndex;
			pvValue = Record.Args[nIndex];
		}

		/// <summary>
		/// An item built from one message holds no nested item.
		/// </summary>
		public void GetChild(out object ppChild)
		{
			ppChild = null;
		}

		/// <summary>
		/// Loads the data saved by LogRecord.Save from the stream's position.
		/// </summary>
		public void Load(IStream pStm)
		{
			byte[] a_byLength = new byte[4];
			pStm.Read(a_byLength, a_byLength.Length, IntPtr.Zero);
			byte[] a_byBody = new byte[BitConverter.ToInt32(a_byLength, 0)];
			pStm.Read(a_byBody, a_byBody.Length, IntPtr.Zero);
			m_oRecord = LogRecord.Load(a_byBody);
		}

		/// <summary>
		/// The message text, in the current thread's culture.
		/// </summary>
		public void GetDescription(out string pBstrDescription)
		{
			pBstrDescription = Record.Description();
		}

		/// <summary>
		/// The size of the saved data, which is what MarshalInterface writes.
		/// </summary>
		public void GetMarshalSizeMax(ref Guid riid, IntPtr pv, uint dwDestContext, IntPtr pvDestContext, uint mshlflags, out uint pSize)
		{
			pSize = (uint)Record.Save().Length;
		}

		/// <summary>
		/// Writes the saved data to the stream.
		/// </summary>
		public void MarshalInterface(IStream pStm, ref Guid riid, IntPtr pv, uint dwDestContext, IntPtr pvDestContext, uint mshlflags)
		{
			byte[] a_bySaved = Record.Save();
			pStm.Write(a_bySaved, a_bySaved.Length, IntPtr.Zero);
		}

		public void GetClassID(out Guid pClassID) { throw new NotImplementedException(); }
		public int IsDirty() { throw new NotImplementedException(); }
		public void GetUnmarshalClass(ref Guid riid, IntPtr pv, uint dwDestContext, IntPtr pvDestContext, uint mshlflags, out Guid pCid) { throw new NotImplementedException(); }
		public void GetGUID(out Guid pGUID) { throw new NotImplementedException(); }
		public void GetSource(out string pBstrSource) { throw new NotImplementedException(); }
	}
}
