namespace SolviTo.Security.Interop
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The result object of the directory's Query access checks; nothing in the suite reads its
	/// members.
	/// </summary>
	[Guid("5C0B7A4E-2E43-4C4B-9D51-6E0C3A8F1B27")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityResult
	{
	}

	/// <summary>
	/// Audit information handed by reference to IFTDirectorySecurity.AccessCheckEx, and part of
	/// FTSecurityConfigInfo: the object the access is to.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct FTSecurityAuditInfo
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrObjectName;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrObjectType;
	}

	/// <summary>
	/// Electronic signature options handed by reference to IFTDirectorySecurity.AccessCheckEx.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct FTSecurityeSignatureOptions
	{
	}
}
