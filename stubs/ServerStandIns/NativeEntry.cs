// Stand-in: the managed side of the C stand-ins in stubs/native (RnaDirClientUtil.dll's
// RnaCreateSecurity, OLE32.DLL's CreateStreamOnHGlobal, KERNEL32.DLL's GetSystemDefaultLCID), which
// call these methods through Mono's embedding API (stubs/native/NativeEntry.h).
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace ServerStandIns
{
	/// <summary>
	/// Static methods that the C stand-ins call back into. A method that creates an object answers
	/// an HRESULT and hands the object's COM interface pointer (Marshal.GetComInterfaceForObject)
	/// through its out parameter; the C side passes that pointer to its caller, and Mono then gives
	/// the caller the managed object itself, so the calls after it are plain managed calls.
	/// </summary>
	public static class NativeEntry
	{
		/// <summary>
		/// RnaDirClientUtil's RnaCreateSecurity: the security server's IRNASecurity for the scope.
		/// </summary>
		public static int RnaCreateSecurity(string strScopeCLSID, out IntPtr pIRnaSecurity)
		{
			return CreateInterface(() => CreateSecurity(strScopeCLSID), out pIRnaSecurity);
		}

		/// <summary>
		/// OLE32's CreateStreamOnHGlobal: a stream over memory (hGlobal 0: new memory).
		/// </summary>
		public static int CreateStreamOnHGlobal(IntPtr hGlobal, bool fDeleteOnRelease, out IntPtr ppstm)
		{
			return CreateInterface(() => CreateStream(hGlobal, fDeleteOnRelease), out ppstm);
		}

		/// <summary>
		/// KERNEL32's GetSystemDefaultLCID: the machine's locale, as the environment gives it to the
		/// process (LC_ALL, LANG), whatever culture the calling thread has.
		/// </summary>
		public static int GetSystemDefaultLCID()
		{
			return CultureInfo.InstalledUICulture.LCID;
		}

		/// <summary>
		/// The security stand-in for the scope (by its CLSID), as
		/// Marshal.GetComInterfaceForObject(oSecurity, typeof(IRNASecurity)).
		/// </summary>
		private static IntPtr CreateSecurity(string strScopeCLSID)
		{
			return Marshal.GetComInterfaceForObject(Security.SecurityServer.ForScope(strScopeCLSID), typeof(SolviTo.Security.Interop.IRNASecurity));
		}

		/// <summary>
		/// The memory stream stand-in, as Marshal.GetComInterfaceForObject(oStream, typeof(UCOMIStream)).
		/// </summary>
		private static IntPtr CreateStream(IntPtr hGlobal, bool fDeleteOnRelease)
		{
			if (IntPtr.Zero != hGlobal)
				throw new NotImplementedException();
			return Marshal.GetComInterfaceForObject(new HGlobalStream(), typeof(UCOMIStream));
		}

		/// <summary>
		/// Runs fnCreate: S_OK and the interface pointer, or the HRESULT of what it threw and none.
		/// </summary>
		private static int CreateInterface(Func<IntPtr> fnCreate, out IntPtr pInterface)
		{
			pInterface = IntPtr.Zero;
			try
			{
				pInterface = fnCreate();
				return 0;
			}
			catch (Exception e)
			{
				return Marshal.GetHRForException(e);
			}
		}
	}
}
