// Stand-in for the stream over memory that OLE32.DLL's CreateStreamOnHGlobal creates (reached
// through stubs/native/ole32.c and NativeEntry.CreateStreamOnHGlobal): the diagnostics reader
// service (005) writes a log record into it, loads a log item from it, and reads back what the
// item marshals into it.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ServerStandIns
{
	/// <summary>
	/// A stream over growable memory, as UCOMIStream and as the diagnostics declarations' IStream
	/// (the reader casts it to both): Read, Write and Seek, the members its callers use.
	/// </summary>
	public class HGlobalStream : UCOMIStream, WelraRix.SolviTo.Diagnostics.PIA.IStream
	{
		private MemoryStream m_oMemory = new MemoryStream();

		/// <summary>
		/// Reads up to cb bytes into pv from the current position; the count goes to *pcbRead
		/// when that pointer is given.
		/// </summary>
		public void Read(byte[] pv, int cb, IntPtr pcbRead)
		{
			int nRead = m_oMemory.Read(pv, 0, Math.Min(cb, pv.Length));
			if (IntPtr.Zero != pcbRead)
				Marshal.WriteInt32(pcbRead, nRead);
		}

		/// <summary>
		/// Writes cb bytes of pv at the current position, growing the memory as needed; the count
		/// goes to *pcbWritten when that pointer is given.
		/// </summary>
		public void Write(byte[] pv, int cb, IntPtr pcbWritten)
		{
			m_oMemory.Write(pv, 0, cb);
			if (IntPtr.Zero != pcbWritten)
				Marshal.WriteInt32(pcbWritten, cb);
		}

		/// <summary>
		/// Moves the position by dlibMove from the start (STREAM_SEEK_SET, 0), the position (1) or
		/// the end (2); the new position goes to *plibNewPosition when that pointer is given.
		/// </summary>
		public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
		{
			long nPosition = m_oMemory.Seek(dlibMove, (SeekOrigin)dwOrigin);
			if (IntPtr.Zero != plibNewPosition)
				Marshal.WriteInt64(plibNewPosition, nPosition);
		}

		public void SetSize(long libNewSize) { throw new NotImplementedException(); }
		public void Commit(int grfCommitFlags) { throw new NotImplementedException(); }
		public void Revert() { throw new NotImplementedException(); }
		public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotImplementedException(); }
		public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotImplementedException(); }
		void UCOMIStream.CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotImplementedException(); }
		void UCOMIStream.Stat(out STATSTG pstatstg, int grfStatFlag) { throw new NotImplementedException(); }
		void UCOMIStream.Clone(out UCOMIStream ppstm) { throw new NotImplementedException(); }
		void WelraRix.SolviTo.Diagnostics.PIA.IStream.CopyTo(WelraRix.SolviTo.Diagnostics.PIA.IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotImplementedException(); }
		void WelraRix.SolviTo.Diagnostics.PIA.IStream.Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag) { throw new NotImplementedException(); }
		void WelraRix.SolviTo.Diagnostics.PIA.IStream.Clone(out WelraRix.SolviTo.Diagnostics.PIA.IStream ppstm) { throw new NotImplementedException(); }
	}
}
