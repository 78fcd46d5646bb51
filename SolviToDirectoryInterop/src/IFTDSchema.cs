/*
 * Exposes a dual COM schema interface that looks up class schemas by name, runs string queries,
 * reports a two-part version and resolves what contains a given directory object.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("B761C51F-2845-47F0-94D9-11B989EAA851")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFTDSchema
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FTDClassSchema GetClassSchema([MarshalAs(UnmanagedType.BStr), In] string bstrClass);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Query([MarshalAs(UnmanagedType.BStr), In] string bstrQuery);

		/// <summary>
		/// Both version numbers are passed by reference in and out, so C# requires callers to
		/// assign them before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void GetSchemaVersion([In, Out] ref uint pdwVersionMajor, [In, Out] ref uint pdwVersionMinor);

		/// <summary>
		/// The result is marshaled from a VARIANT into a plain object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetContainedByDirectoryObject([MarshalAs(UnmanagedType.IUnknown), In] object pIUnkADs);
	}
}
