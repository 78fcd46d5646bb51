/*
 * Wraps an unmanaged COM object as a directory entry that reads and writes attributes through a
 * property cache. Every member is extern with InternalCall, so each call goes straight to the COM
 * object and the class holds no managed state. Through the IADs members, Put and PutEx change only
 * the cached values, and SetInfo must follow to write them to the directory, while GetInfo or
 * GetInfoEx reload the cache. The IADsPropertyList members walk that same cache with a cursor that
 * Next, Skip and Reset move, and other members serve COM type information, error information and
 * marshaling.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Ties the COM object's outgoing events to the listed source interface, which the
	/// IRnaNamespaceEvents_Event interface in the base list exposes to .NET subscribers.
	/// </summary>
	[ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
	[Guid("233FC9A3-19BA-4A95-9C04-BC85B29388CD")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class FTPolicyGroupClass : SolviTo.ActiveDS.Interop.IADs, FTPolicyGroup, SolviTo.ActiveDS.Interop.IADsPropertyList, SolviTo.Directory.Interop.IFTDPolicyGroup, SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, IProvideClassInfo2, ISupportErrorInfo, IMarshal
	{
		/// <summary>
		/// These DispIds let late-bound IDispatch callers reach each member by number, so they must
		/// stay in step with the COM type library's numbering.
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
		/// Fills the property cache from the directory, replacing any values that Put set and
		/// SetInfo has not yet written.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void GetInfo();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void SetInfo();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
		/// <summary>
		/// Changes only the cached value and writes nothing until SetInfo is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);
		/// <summary>
		/// Returns the property as a VARIANT array even when it has one value, where Get can return
		/// a single value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
		/// <summary>
		/// Under the IADs contract, lnControlCode picks how vProp merges with the cached values,
		/// whether by clearing, replacing, appending or deleting them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);
		/// <summary>
		/// Loads just the properties named in vProperties into the cache rather than the whole set
		/// that GetInfo fetches.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
		/// <summary>
		/// Counts the entries currently in the property cache, so it may read zero until GetInfo or
		/// Put has filled the cache.
		/// </summary>
		public virtual extern int PropertyCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Returns the entry at the shared cursor and moves it forward, and Reset returns the
		/// cursor to the first entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Next();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] int cElements);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();
		/// <summary>
		/// varIndex may hold either a property name or a position within the cache.
		/// </summary>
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
		/// Empties the whole property cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PurgePropertyList();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
		/// <summary>
		/// The custom marshaler turns the returned COM type information into a System.Type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([Out][MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
		/// <summary>
		/// Along with the IMarshal members that follow, controls how an interface pointer is
		/// written to a stream and rebuilt in another context, where GetMarshalSizeMax gives an
		/// upper bound for the bytes MarshalInterface writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] System.IntPtr pv, [In] uint dwDestContext, [In] System.IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] System.IntPtr pv, [In] uint dwDestContext, [In] System.IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] System.IntPtr pv, [In] uint dwDestContext, [In] System.IntPtr pvDestContext, [In] uint mshlflags);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out System.IntPtr ppv);
		/// <summary>
		/// Frees marshaled data in the stream that will never be unmarshaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisconnectObject([In] uint dwReserved);
	}
}
