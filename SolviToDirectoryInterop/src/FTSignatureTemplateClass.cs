/*
 * Wraps a directory signature-template COM object so .NET code can create it and call it through
 * the interfaces listed on the class. Every member is an extern stub that the runtime forwards to
 * the COM object, so none of them has a managed body. Reads and writes go through the ADSI
 * property cache: Put and PutEx change only the cache, SetInfo writes it to the directory, and
 * GetInfo or GetInfoEx reload it. The enumeration members (Next, Skip, Reset) share one cursor
 * over that cache.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolviTo.ActiveDS.Interop;
using SolviTo.Directory.Interop;
using SolviTo.Security.Interop;

namespace SolviTo.Directory.Interop;

/// <summary>
/// Because of ComImport and the Guid, `new FTSignatureTemplateClass()` creates the COM object
/// registered under that CLSID. ClassInterfaceType.None means no class interface is generated, so
/// callers reach members through the implemented interfaces. Handlers added through
/// IRnaNamespaceEvents_Event subscribe to the source interface named here.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
[Guid("EB8BBD9A-0B6C-4C06-A667-023A29A7F76C")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class FTSignatureTemplateClass : IFTDSignatureTemplate, IRnaNamespaceEvents_Event, FTSignatureTemplate, IADs, ISupportErrorInfo, IADsPropertyList, IMarshal, IProvideClassInfo2
{
	/// <summary>
	/// Each read is a call into the COM object, and the BSTR result is marshaled to a managed
	/// string. The DispIds let late-bound callers reach these properties by number.
	/// </summary>
	[DispId(2)]
	public virtual extern string Name
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(3)]
	public virtual extern string Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(4)]
	public virtual extern string GUID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(5)]
	public virtual extern string ADsPath
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(6)]
	public virtual extern string Parent
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(7)]
	public virtual extern string Schema
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	/// <summary>
	/// GetInfo refreshes the cache from the directory, which discards any values set with Put that
	/// SetInfo has not yet saved.
	/// </summary>
	[DispId(8)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void GetInfo();

	[DispId(9)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SetInfo();

	/// <summary>
	/// Get returns a single value as a scalar and a multi-valued property as an array.
	/// </summary>
	[DispId(10)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

	[DispId(11)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

	/// <summary>
	/// GetEx always returns an array, even for a property with one value, so callers can treat
	/// every result the same way.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	[DispId(12)]
	public virtual extern object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

	/// <summary>
	/// lnControlCode takes the ADSI property operation codes, for example 2 replaces the values and
	/// 3 appends to them. Like Put, the change stays in the cache until SetInfo.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(13)]
	public virtual extern void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

	/// <summary>
	/// vProperties names the properties to load, so a caller can refresh only those entries instead
	/// of the whole cache.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(14)]
	public virtual extern void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

	/// <summary>
	/// Counts the entries currently in the property cache.
	/// </summary>
	public virtual extern int PropertyCount
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	/// <summary>
	/// Next, Skip and Reset move the single enumeration cursor that this object shares with its
	/// callers, and Reset returns it to the first entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Next();

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Skip([In] int cElements);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Reset();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void PutPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ResetPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varEntry);

	/// <summary>
	/// Empties the property cache.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void PurgePropertyList();

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);

	/// <summary>
	/// The custom marshaler turns the returned ITypeInfo into a managed Type.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

	/// <summary>
	/// A dwGuidKind of 1 asks for the IID of the default outgoing dispatch interface.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

	/// <summary>
	/// COM calls the IMarshal members in sequence when it sends this object to another context:
	/// GetMarshalSizeMax, then MarshalInterface into the stream, and UnmarshalInterface on the
	/// receiving side. ReleaseMarshalData frees a packet that will not be read.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, out IntPtr ppv);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] IStream pStm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DisconnectObject([In] uint dwReserved);
}
