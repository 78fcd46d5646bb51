/*
 * Exposes a creatable native link object to managed code. Each member is an extern runtime call
 * forwarded to that object, with names passed as BSTR and property values as VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
	/// <summary>
	/// Calling new on this class makes the runtime create the native object registered under this
	/// CLSID. Because the class interface is None, callers reach members through IFTDLink or
	/// FTLink.
	/// </summary>
	[ComImport]
	[Guid("C00E9384-CE63-4C97-9F34-6DA4B9543BE2")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FTLinkClass : IFTDLink, FTLink
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetObject([In] tagLinkDirection direction, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [MarshalAs(UnmanagedType.Struct)] out object pvPropertyValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void PutProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [In][MarshalAs(UnmanagedType.Struct)] object vPropertyValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetClass([MarshalAs(UnmanagedType.BStr)] out string pbstrCLSID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void HasStrongDependencies(out bool pvbHasStrongDependencies);
	}
}
