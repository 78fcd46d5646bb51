/*
 * Declares a dual COM interface with one call, which asks the native component to load a schema
 * from the given path string.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("97E8F395-12A8-43ED-93D1-038AB880A614")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFTDSchemaManagement
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadSchema([MarshalAs(UnmanagedType.BStr), In] string bstrPath);
	}
}
