/*
 * Wraps a COM directory user-groups object for managed code. Constructing the class activates the
 * COM class named by its Guid, and the runtime routes each extern member to the matching method on
 * that object. The members fall into four groups: ADSI-style object members (identity properties
 * plus a property cache loaded by GetInfo and written by SetInfo), container members (enumeration,
 * child lookup, create, delete, copy and move), property-list members (a cursor over the cache),
 * and COM plumbing for error info, class info and custom marshaling. Strings cross as BSTRs and
 * object values as VARIANTs, and failing HRESULTs reach callers as exceptions.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names the event interface whose callbacks surface through the
    /// IRnaNamespaceEvents_Event implementation; in this string form the names are null-separated,
    /// and the trailing double null ends the list. FCanCreate marks the class creatable, so new
    /// FTUserGroupsClass() activates it by the Guid.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0"), Guid("E434808A-027D-4204-B6E4-9F762D914846")]
    public class FTUserGroupsClass : SolviTo.ActiveDS.Interop.IADs, FTUserGroups, IRnaNamespaceEvents_Event, IFTDUserGroups, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// The identity properties are read-only. DispIds 2 through 7 are the dispatch IDs that
        /// late-bound IDispatch callers use for them.
        /// </summary>
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string Class { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string ADsPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string Schema { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// GetInfo reloads the whole property cache from the directory. Put and PutEx only change
        /// the cache, so their changes are not stored until SetInfo runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void GetInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SetInfo();
        /// <summary>
        /// Get returns the cached value converted from a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([param: In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void Put([param: In, MarshalAs(UnmanagedType.BStr)] string bstrName, [param: In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// GetEx returns the same property as an array, even when it holds a single value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([param: In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// lnControlCode picks how vProp is applied to the cached values, such as clearing,
        /// replacing, appending or deleting them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void PutEx([param: In] int lnControlCode, [param: In, MarshalAs(UnmanagedType.BStr)] string bstrName, [param: In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// GetInfoEx loads only the properties named in vProperties, which is a VARIANT array of
        /// names, rather than the whole cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void GetInfoEx([param: In, MarshalAs(UnmanagedType.Struct)] object vProperties, [param: In] int lnReserved);
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// TypeLibFunc flag 1 marks the enumerator as restricted in type information. The custom
        /// marshaler turns the COM IEnumVARIANT into an IEnumerator, so foreach can walk the
        /// container's children.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Filter and Hints are VARIANTs that, once set, narrow which child classes and which
        /// properties the enumeration produces.
        /// </summary>
        public virtual extern object Filter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        public virtual extern object Hints { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// GetObject and Create take a class name and a name relative to this container, and return
        /// the child as a late-bound IDispatch object. A child made by Create is not stored until
        /// SetInfo is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([param: In, MarshalAs(UnmanagedType.BStr)] string ClassName, [param: In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([param: In, MarshalAs(UnmanagedType.BStr)] string ClassName, [param: In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([param: In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, [param: In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
        /// <summary>
        /// CopyHere and MoveHere take the source object's path and a new name, and return the
        /// object at its new place under this container.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([param: In, MarshalAs(UnmanagedType.BStr)] string SourceName, [param: In, MarshalAs(UnmanagedType.BStr)] string NewName);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([param: In, MarshalAs(UnmanagedType.BStr)] string SourceName, [param: In, MarshalAs(UnmanagedType.BStr)] string NewName);
        /// <summary>
        /// PropertyCount, Next, Skip and Reset share one cursor over the loaded cache. Next returns
        /// the entry at the cursor and advances it, Skip moves it cElements ahead, and Reset
        /// returns it to the first entry.
        /// </summary>
        public virtual extern int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([param: In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// varIndex may be a property name or an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([param: In, MarshalAs(UnmanagedType.Struct)] object varIndex);
        /// <summary>
        /// lnADsType selects the ADSI data type in which the provider returns the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([param: In, MarshalAs(UnmanagedType.BStr)] string bstrName, [param: In] int lnADsType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([param: In, MarshalAs(UnmanagedType.Struct)] object varData);
        /// <summary>
        /// ResetPropertyItem drops one cached entry and PurgePropertyList empties the cache;
        /// neither writes to the directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([param: In, MarshalAs(UnmanagedType.Struct)] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        /// <summary>
        /// The HRESULT is not handed back here; only a failing code shows, as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([param: In] ref Guid riid);
        /// <summary>
        /// The custom marshaler converts the returned COM ITypeInfo into a managed Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([param: In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// The IMarshal members are the object's custom marshaling hooks, which COM invokes when
        /// the object crosses apartments or processes. The IStream arguments carry the marshaled
        /// interface data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([param: In] ref Guid riid, [param: In] IntPtr pv, [param: In] uint dwDestContext, [param: In] IntPtr pvDestContext, [param: In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([param: In] ref Guid riid, [param: In] IntPtr pv, [param: In] uint dwDestContext, [param: In] IntPtr pvDestContext, [param: In] uint mshlflags, out uint pSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([param: In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [param: In] ref Guid riid, [param: In] IntPtr pv, [param: In] uint dwDestContext, [param: In] IntPtr pvDestContext, [param: In] uint mshlflags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([param: In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [param: In] ref Guid riid, out IntPtr ppv);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([param: In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
        /// <summary>
        /// DisconnectObject asks the object to drop its remote connections; dwReserved is a
        /// reserved argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([param: In] uint dwReserved);
    }
}
