/*
 * Declares the vtable of a native COM access checker. Each call takes a resource class GUID and an
 * action number, and either returns a grant flag as an int or hands back a result object. The Ex
 * forms also pass an array of security descriptors.
 */
namespace SolviTo.Directory.Interop
{
	using SolviTo.Security.Interop;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("2DD9FE60-B8C8-4B3D-AAEE-673421CB9719")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IFTDirectorySecurity
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AccessCheck([In] Guid guidResourceCLSID, [In] int nActionID, out int pbAccessGranted);

		/// <summary>
		/// By default the object array is marshaled as a SAFEARRAY of VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AccessCheckEx([In] Guid guidResourceCLSID, [In] int nActionID, [In] object[] saSecurityDescriptors, [In] ref FTSecurityAuditInfo pAuditInfo, [In] ref FTSecurityeSignatureOptions pESignatureOptions, out int pbAccessGranted);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryAccessCheck([In] Guid guidResourceCLSID, [In] int nActionID, [MarshalAs(UnmanagedType.Interface)] out IRNASecurityResult ppIRNASecurityResult);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryAccessCheckEx([In] Guid guidResourceCLSID, [In] int nActionID, [In] object[] saSecurityDescriptors, [MarshalAs(UnmanagedType.Interface)] out IRNASecurityResult ppIRNASecurityResult);
	}
}
