namespace SolviTo.Security.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The OLE property bag that account properties and provider parameters travel in.
	/// </summary>
	[Guid("55272A00-42CB-11CE-8135-00AA004BB851")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IPropertyBag
	{
		/// <summary>
		/// A missing property comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteRead([In, MarshalAs(UnmanagedType.LPWStr)] string pszPropName, [MarshalAs(UnmanagedType.Struct)] out object pVar, [In, MarshalAs(UnmanagedType.Interface)] IErrorLog pErrorLog, [In] uint varType, [In, MarshalAs(UnmanagedType.IUnknown)] object pUnkObj);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Write([In, MarshalAs(UnmanagedType.LPWStr)] string pszPropName, [In, MarshalAs(UnmanagedType.Struct)] ref object pVar);
	}

	/// <summary>
	/// The error log a property bag read may report to; the callers pass null.
	/// </summary>
	[Guid("3127CA40-446E-11CE-8135-00AA004BB851")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IErrorLog
	{
	}

	/// <summary>
	/// The coclass interface of FTServiceParamsClass, an empty property bag.
	/// </summary>
	[Guid("55272A00-42CB-11CE-8135-00AA004BB851")]
	[ComImport]
	public interface FTServiceParams : IPropertyBag
	{
	}
}
