/*
 * Declares two COM-imported classes that let managed code create and drive unmanaged directory
 * objects, one for a computer and one for a computer group, through the same set of interfaces.
 * Neither class has managed bodies. Each extern member is routed by the runtime to the COM object
 * whose CLSID is in the class's Guid attribute, with strings crossing as BSTRs and object values
 * as VARIANTs. Use follows the ADSI property-cache pattern: GetInfo loads the cache, the Get and
 * property-list members read it, the Put members change it, and SetInfo writes it back. Both
 * classes carry the same member list and marshaling, so a signature changed in one should match in
 * the other.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using SolviTo.ActiveDS.Interop;
    using SolviTo.Security.Interop;

    /// <summary>
    /// Creating this class with new makes the runtime create the unmanaged object registered under
    /// this CLSID. ClassInterfaceType.None generates no class interface, so callers reach the
    /// object only through the listed interfaces. The source interface named here is what backs the
    /// subscription members of IRnaNamespaceEvents_Event.
    /// </summary>
    [Guid("58F7EB36-3076-40A6-A504-201F45EE6ABD"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    [ComImport]
    public class FTComputerClass : IADs, FTComputer, IRnaNamespaceEvents_Event, IFTDComputer, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// The DispId values 2 through 14 on the IADs members are the dispatch ids late-bound
        /// callers use, so renumbering one would send such a call to a different member. Each of
        /// these string properties is read-only through this class.
        /// </summary>
        [DispId(2)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        public virtual extern string Class { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(5)]
        public virtual extern string ADsPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        public virtual extern string Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(7)]
        public virtual extern string Schema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// GetInfo refills the property cache from the directory store and overwrites any unsaved
        /// Put changes, so calling it between Put and SetInfo discards those changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void GetInfo();
        /// <summary>
        /// SetInfo writes cached changes back to the store. Put, PutEx and PutPropertyItem change
        /// only the cache, so skipping this call loses their changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetInfo();
        /// <summary>
        /// The VARIANT result is converted to object. A multi-valued attribute comes back as an
        /// array, so callers wanting one shape for every attribute use GetEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// Put replaces the cached value of bstrName. vProp crosses as a VARIANT, so it must be a
        /// type the runtime can convert, such as a string, an int or an object array.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Put([MarshalAs(UnmanagedType.BStr), In] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// GetEx wraps even a single value in an array, so callers can index the result without
        /// checking whether the attribute is multi-valued.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        /// <summary>
        /// lnControlCode picks the ADSI operation: 1 clears the attribute, 2 replaces its values, 3
        /// appends and 4 deletes the values given in vProp. For example, PutEx(3, "x", new object[]
        /// { "a" }) adds "a" to the existing values of x in the cache, and SetInfo then persists
        /// that change.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutEx([MarshalAs(UnmanagedType.I4), In] int lnControlCode, [MarshalAs(UnmanagedType.BStr), In] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// GetInfoEx loads only the attributes named in vProperties, an array of names, into the
        /// cache. lnReserved is passed through unchanged.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [MarshalAs(UnmanagedType.I4), In] int lnReserved);
        /// <summary>
        /// PropertyCount and the members that follow it work on the same cache that GetInfo fills.
        /// Unlike the IADs members, they carry no DispId here.
        /// </summary>
        public virtual extern int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Next returns the entry at a cursor held by the object and then advances it. Skip and
        /// Reset move the same cursor, so interleaving them on one instance changes what later Next
        /// calls return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        /// <summary>
        /// Skip advances the cursor by cElements entries without returning them. For example, after
        /// Reset, Skip(2) followed by Next yields the third entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([MarshalAs(UnmanagedType.I4), In] int cElements);
        /// <summary>
        /// Reset moves the cursor back to the first entry, so a new pass with Next starts over.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// varIndex crosses as a VARIANT and may hold a property name or a numeric index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([MarshalAs(UnmanagedType.Struct), In] object varIndex);
        /// <summary>
        /// lnADsType names the ADSI value type wanted for bstrName. The entry comes back wrapped in
        /// a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([MarshalAs(UnmanagedType.BStr), In] string bstrName, [MarshalAs(UnmanagedType.I4), In] int lnADsType);
        /// <summary>
        /// varData holds a property entry. Like Put, it changes only the cache until SetInfo runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);
        /// <summary>
        /// ResetPropertyItem removes one entry, named by varEntry, from the local cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varEntry);
        /// <summary>
        /// PurgePropertyList empties the whole cache, so Next and Item find nothing until GetInfo
        /// or GetInfoEx loads it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PurgePropertyList();
        /// <summary>
        /// riid is passed by reference to match the native GUID pointer. Because the method returns
        /// void, a failing HRESULT surfaces as an exception rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// TypeToTypeInfoMarshaler turns the ITypeInfo the object returns into a managed Type, so
        /// callers get a Type that describes the coclass instead of a raw type-info pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalTypeRef=typeof(TypeToTypeInfoMarshaler))] out Type ppTI);
        /// <summary>
        /// dwGuidKind selects which GUID is written to pGUID. The COM-defined kind 1 asks for the
        /// IID of the object's default outgoing dispatch interface, which event clients use to find
        /// the source interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGUID([MarshalAs(UnmanagedType.U4), In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// Together, these IMarshal members let the object decide how its interface pointers cross
        /// apartments or processes. GetUnmarshalClass reports in pCid the CLSID that will unpack
        /// the data MarshalInterface writes. pv and pvDestContext are raw pointers, so the runtime
        /// neither converts them nor counts references for them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [MarshalAs(UnmanagedType.U4), In] uint dwDestContext, [In] IntPtr pvDestContext, [In, MarshalAs(UnmanagedType.U4)] uint mshlflags, out Guid pCid);
        /// <summary>
        /// pSize is an upper bound, in bytes, on what MarshalInterface will write for the same
        /// riid, context and flags. A stream sized from it is only large enough if both calls get
        /// identical arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In, MarshalAs(UnmanagedType.U4)] uint dwDestContext, [In] IntPtr pvDestContext, [MarshalAs(UnmanagedType.U4), In] uint mshlflags, out uint pSize);
        /// <summary>
        /// IStream here is the type from SolviTo.Security.Interop, written fully qualified with
        /// global:: so it cannot bind to another IStream in scope.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MarshalInterface([In, MarshalAs(UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [MarshalAs(UnmanagedType.U4), In] uint dwDestContext, [In] IntPtr pvDestContext, [MarshalAs(UnmanagedType.U4), In] uint mshlflags);
        /// <summary>
        /// ppv comes back as a raw IntPtr to an interface of type riid. The caller owns that
        /// reference and must release it, for example with Marshal.Release, because the runtime
        /// creates no wrapper here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnmarshalInterface([In, MarshalAs(UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);
        /// <summary>
        /// ReleaseMarshalData frees what a packet written by MarshalInterface holds when that
        /// packet will not be unmarshaled. The stream must be positioned at the start of that
        /// packet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseMarshalData([MarshalAs(UnmanagedType.Interface), In] global::SolviTo.Security.Interop.IStream pStm);
        /// <summary>
        /// DisconnectObject cuts off remote clients that hold marshaled references to this object.
        /// dwReserved is passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisconnectObject([In, MarshalAs(UnmanagedType.U4)] uint dwReserved);
    }

    /// <summary>
    /// This class follows the same creation and event rules as the computer class, but uses the
    /// CLSID here. Group behavior is reached through FTComputerGroup and IFTDComputerGroup instead
    /// of the computer interfaces.
    /// </summary>
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0"), Guid("60F3A44D-D2B8-4565-8655-29FB87AE2126"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FTComputerGroupClass : IADs, FTComputerGroup, IRnaNamespaceEvents_Event, IFTDComputerGroup, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// These members use the same dispatch ids and read-only BSTR getters as the computer
        /// class. Keep the ids in step with IADs so late-bound callers reach the intended member.
        /// </summary>
        [DispId(2)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        public virtual extern string Class { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(5)]
        public virtual extern string ADsPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        public virtual extern string Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(7)]
        public virtual extern string Schema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// GetInfo and SetInfo bracket cache edits here as well. Read after GetInfo, and persist
        /// Put changes with SetInfo.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetInfo();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// vProp must be a VARIANT-convertible value. The change stays in the cache until SetInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [MarshalAs(UnmanagedType.Struct), In] object vProp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        /// <summary>
        /// The PutEx control codes and array rules are the same as for the computer class.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutEx([In, MarshalAs(UnmanagedType.I4)] int lnControlCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [MarshalAs(UnmanagedType.I4), In] int lnReserved);
        /// <summary>
        /// The property-list members here share one enumeration cursor per group instance, just as
        /// on the computer class.
        /// </summary>
        public virtual extern int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([MarshalAs(UnmanagedType.I4), In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// As on the computer class, varIndex may hold either a name or a numeric index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([MarshalAs(UnmanagedType.Struct), In] object varIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.I4)] int lnADsType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PurgePropertyList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// The custom marshaler returns a managed Type for this group coclass rather than a raw
        /// ITypeInfo pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalTypeRef=typeof(TypeToTypeInfoMarshaler))] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGUID([In, MarshalAs(UnmanagedType.U4)] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// The marshaling members repeat the computer class's raw-pointer signatures, so callers
        /// manage the lifetimes of pv and pvDestContext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In, MarshalAs(UnmanagedType.U4)] uint dwDestContext, [In] IntPtr pvDestContext, [MarshalAs(UnmanagedType.U4), In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In, MarshalAs(UnmanagedType.U4)] uint dwDestContext, [In] IntPtr pvDestContext, [In, MarshalAs(UnmanagedType.U4)] uint mshlflags, out uint pSize);
        /// <summary>
        /// IStream is the SolviTo.Security.Interop type here too, so it must stay consistent with
        /// the computer class signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MarshalInterface([MarshalAs(UnmanagedType.Interface), In] global::SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [MarshalAs(UnmanagedType.U4), In] uint dwDestContext, [In] IntPtr pvDestContext, [In, MarshalAs(UnmanagedType.U4)] uint mshlflags);
        /// <summary>
        /// The returned ppv is an owned raw reference, and the caller must release it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnmarshalInterface([MarshalAs(UnmanagedType.Interface), In] global::SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseMarshalData([MarshalAs(UnmanagedType.Interface), In] global::SolviTo.Security.Interop.IStream pStm);
        /// <summary>
        /// DisconnectObject severs remote references to this group object. dwReserved is passed
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisconnectObject([In, MarshalAs(UnmanagedType.U4)] uint dwReserved);
    }
}
