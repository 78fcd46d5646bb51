/*
 * Declares the vtable of a native COM opener. It opens a directory object by ADs path, scope GUID
 * and security token, and it sets, gets or resets the token tied to a scope GUID.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("39B127F2-CDEA-43B9-BAB8-673286291B3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IFTOpenDSObject
	{
		/// <summary>
		/// The opened object comes back through IDispatch as a plain object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OpenDSObject([MarshalAs(UnmanagedType.BStr), In] string bstrADsPath, [In] Guid guidScopeCLSID, [MarshalAs(UnmanagedType.BStr), In] string bstrSecurityToken, [In] int lnReserved, [MarshalAs(UnmanagedType.IDispatch)] out object ppIDispatch);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetSecurityToken([In] Guid guidScopeCLSID, [MarshalAs(UnmanagedType.BStr), In] string bstrSecurityToken);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSecurityToken([In] Guid guidScopeCLSID, [MarshalAs(UnmanagedType.BStr)] out string pbstrSecurityToken);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetToSessionUser([In] Guid clsidScope);
	}
}
