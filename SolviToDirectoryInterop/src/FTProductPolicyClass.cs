/*
 * Declares a managed wrapper for a native COM class identified by the Guid below. Constructing it
 * with new activates that native object, and each extern member forwards the call to the matching
 * COM interface method rather than running managed code. The members follow the ADSI split into
 * object attributes, container operations and property-list enumeration, which share the object's
 * property cache. Under the IADs contract the usual order is GetInfo, or an implicit load on the
 * first Get, to fill the cache, then Get/Put to read or stage values, then SetInfo to commit them.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
	/// <summary>
	/// ComImport with Guid makes new perform COM activation of this CLSID. ClassInterfaceType.None
	/// exposes only the listed interfaces, and ComSourceInterfaces lets the
	/// IRnaNamespaceEvents_Event members subscribe to the native object's events.
	/// </summary>
	[ComImport]
	[Guid("2ADD36F7-F2CF-4A47-9A0F-8EF344D5C5AA")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
	public class FTProductPolicyClass 
		:	SolviTo.ActiveDS.Interop.IADs,
			FTProductPolicy,
			IRnaNamespaceEvents_Event,
			IFTDProductPolicy,
			SolviTo.ActiveDS.Interop.IADsContainer,
			SolviTo.ActiveDS.Interop.IADsPropertyList,
			ISupportErrorInfo,
			IProvideClassInfo2,
			IMarshal
	{
		/// <summary>
		/// Late-bound IDispatch callers find members by these DispIds, so they have to match the
		/// native type library.
		/// </summary>
		public virtual extern string Name
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string Class
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string GUID
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Full binding path of this object; Parent returns the path of its container.
		/// </summary>
		public virtual extern string ADsPath
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string Parent
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string Schema
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Per IADs, reloads every cached property from the directory and discards values staged by
		/// Put that SetInfo has not committed.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInfo();
		/// <summary>
		/// Writes staged cache changes to the directory; an object returned by Create is not stored
		/// until this is called on it.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetInfo();
		/// <summary>
		/// Returns a single value as a scalar and several values as an array, so callers must
		/// handle both shapes.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);
		/// <summary>
		/// Unlike Get, returns an array even when the property holds one value.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
		/// <summary>
		/// Under ADSI, lnControlCode 1 clears, 2 replaces, 3 appends and 4 deletes the given
		/// values.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);
		/// <summary>
		/// Loads only the properties named in the vProperties array; per ADSI, lnReserved must be
		/// zero.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The custom marshaler wraps the native IEnumVARIANT as an IEnumerator so foreach works,
		/// and the current Filter limits which children are yielded.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Holds an array of class names; only children of those classes are enumerated.
		/// </summary>
		public virtual extern object Filter
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Holds an array of property names the native side may prefetch for enumerated children.
		/// </summary>
		public virtual extern object Hints
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetObject([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string RelativeName);
		/// <summary>
		/// Returns an object that exists only locally until SetInfo is called on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Create([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string RelativeName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete([In][MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In][MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
		/// <summary>
		/// SourceName is the ADsPath of the object to copy; NewName gives the name it gets in this
		/// container.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object CopyHere([In][MarshalAs(UnmanagedType.BStr)] string SourceName, [In][MarshalAs(UnmanagedType.BStr)] string NewName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object MoveHere([In][MarshalAs(UnmanagedType.BStr)] string SourceName, [In][MarshalAs(UnmanagedType.BStr)] string NewName);
		/// <summary>
		/// Counts entries in the property cache, so it stays zero until the cache has been loaded.
		/// </summary>
		public virtual extern int PropertyCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Next, Skip and Reset move one shared cursor over the cache; Reset returns it to the
		/// first entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Next();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] int cElements);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();
		/// <summary>
		/// Per ADSI, varIndex may be a property name or a zero-based position in the cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);
		/// <summary>
		/// lnADsType selects the ADSTYPE representation of the returned values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);
		/// <summary>
		/// Only stages the entry in the cache; SetInfo must follow for the directory to change.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PutPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varData);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varEntry);
		/// <summary>
		/// Empties the local cache and leaves the directory unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PurgePropertyList();
		/// <summary>
		/// With a void signature, a failing HRESULT surfaces as a thrown exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
		/// <summary>
		/// The custom marshaler turns the returned ITypeInfo into a managed Type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
		/// <summary>
		/// Under IProvideClassInfo2, dwGuidKind 1 asks for the IID of the default outgoing
		/// dispinterface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
		/// <summary>
		/// IMarshal members are normally called by COM during cross-apartment marshaling: this
		/// gives the CLSID of the proxy that unmarshals the data.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
		/// <summary>
		/// Writes data to pStm that UnmarshalInterface later reads, so both must agree on its
		/// layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
		/// <summary>
		/// Cuts off remote connections to this object; dwReserved is reserved.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisconnectObject([In] uint dwReserved);
	}
}
