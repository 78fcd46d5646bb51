/*
 * Declares the vtable of a native COM reference object, so managed code can bind it to an object,
 * save it as text, restore it from text and compare it with another reference.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("1784E7A4-522C-4343-9AED-72C12310E6DD")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IFTDReference
	{
		/// <summary>
		/// The methods of an IUnknown-based interface fill vtable slots in declaration order, so
		/// they must not be reordered.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BindToObject([MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void WriteAsText([MarshalAs(UnmanagedType.BStr)] out string bstrFTDReference);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReadFromText([MarshalAs(UnmanagedType.BStr), In] string bstrFTDReference);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IsEqual([MarshalAs(UnmanagedType.Interface), In] FTDReference pIFTDOtherReference, out int pbIsEqual);
	}
}
