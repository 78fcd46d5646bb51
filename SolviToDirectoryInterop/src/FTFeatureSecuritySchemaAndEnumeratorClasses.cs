/*
 * Declares runtime-callable wrappers for COM coclasses in a directory and feature-security
 * library: a feature-security object, property and reference helpers, a schema object, a
 * diagnostics object and two enumerators that hand out IUnknown items. No member has a managed
 * body; each extern member marked InternalCall with MethodCodeType.Runtime is routed by the CLR
 * through the matching COM interface on the object that the class's Guid creates. The attributes
 * on each parameter fix the wire form: strings become BSTRs, object values with
 * UnmanagedType.Struct become VARIANTs, and returned objects come back as IDispatch or IUnknown
 * references. Methods that return void have no PreserveSig, so a failing HRESULT reaches the
 * caller as an exception rather than a return code.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The ComImport and Guid pair lets `new FTFeatureSecurityClass()` create the COM object from
    /// that class id, and ClassInterfaceType.None means no class interface is generated, so callers
    /// work through the listed interfaces. ComSourceInterfaces names the outgoing event interface
    /// that the runtime connects to when handlers are attached through IRnaNamespaceEvents_Event.
    /// The one object serves as a directory item, a container, a property list and a custom
    /// marshaler.
    /// </summary>
    [TypeLibType((short)2), ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0"), Guid("122D9EB4-F563-42DB-93E0-6D7E56A98330")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FTFeatureSecurityClass : SolviTo.ActiveDS.Interop.IADs, FTFeatureSecurity, IRnaNamespaceEvents_Event, IFTDFeatureSecurity, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// Name and the five getters after it are read-only BSTR properties; the DispId values 2 to
        /// 7 are the dispatch ids that late-bound callers see.
        /// </summary>
        public virtual extern string Name {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        get; }
        public virtual extern string Class {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        get; }
        public virtual extern string GUID {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get; }
        public virtual extern string ADsPath {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5), SpecialName]
        get; }
        public virtual extern string Parent {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get; }
        public virtual extern string Schema {
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get; }
        /// <summary>
        /// GetInfo and SetInfo take no arguments and return nothing, so their only visible results
        /// are changes in the object's own state or an exception.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInfo();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetInfo();
        /// <summary>
        /// The value comes back as a VARIANT and arrives as a boxed managed object, which may be an
        /// array, so callers have to cast or inspect it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern object Get([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetEx([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        /// <summary>
        /// The control code goes through as a plain int with no validation here; its meaning
        /// belongs to the COM implementation.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutEx([In] int lnControlCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// vProperties is passed as a VARIANT, so a managed array of names is marshaled as a
        /// SAFEARRAY inside it.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
        /// <summary>
        /// Count and the container members after it have no DispId, so they are reached only
        /// through the vtable of their interface, not by name through IDispatch.
        /// </summary>
        public virtual extern int Count {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get; }
        /// <summary>
        /// The custom marshaler wraps the COM IEnumVARIANT in a managed IEnumerator, which is what
        /// lets `foreach` walk the container's children. TypeLibFunc with flag 1 marks the member
        /// as restricted in the type library.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Filter and Hints are read-write VARIANT properties, so a setter accepts any managed
        /// object that can be marshaled into a VARIANT, such as a string array.
        /// </summary>
        public virtual extern object Filter {
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [param: MarshalAs(UnmanagedType.Struct), In] set; }
        public virtual extern object Hints {
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        get;
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// GetObject, Create, CopyHere and MoveHere return IDispatch references, so the result is a
        /// COM object that must be cast to a concrete interface before its members are used.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObject([MarshalAs(UnmanagedType.BStr), In] string ClassName, [MarshalAs(UnmanagedType.BStr), In] string RelativeName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Create([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.BStr), In] string bstrClassName, [MarshalAs(UnmanagedType.BStr), In] string bstrRelativeName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object CopyHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object MoveHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [MarshalAs(UnmanagedType.BStr), In] string NewName);
        /// <summary>
        /// PropertyCount and the Next, Skip, Reset and Item members after it form a cursor over the
        /// property list; Next and Item return VARIANTs.
        /// </summary>
        public virtual extern int PropertyCount {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get; }
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Next();
        /// <summary>
        /// This Skip takes a signed int, unlike the enumerator classes further down, whose Skip
        /// takes an unsigned count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.Struct)] object varIndex);
        /// <summary>
        /// lnADsType is passed as a plain int that selects the type of the returned property item.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetPropertyItem([MarshalAs(UnmanagedType.BStr), In] string bstrName, [In] int lnADsType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PurgePropertyList();
        /// <summary>
        /// Returns nothing; the runtime turns the COM answer for an unsupported interface id into
        /// an exception only if that answer is a failure code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// TypeToTypeInfoMarshaler converts the returned COM ITypeInfo into a System.Type, so the
        /// caller gets the class description as a managed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// dwGuidKind is passed through unchanged and selects which GUID the object reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// GetUnmarshalClass, GetMarshalSizeMax, MarshalInterface, UnmarshalInterface,
        /// ReleaseMarshalData and DisconnectObject follow the COM custom-marshaling sequence. The
        /// class and size are queried first, then the interface is written to a stream, read back
        /// in the other context, and its marshal data released.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MarshalInterface([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
        /// <summary>
        /// ppv comes back as a raw IntPtr, not a wrapped object, so the caller holds the interface
        /// reference itself and must release it, for example through Marshal.Release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnmarshalInterface([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseMarshalData([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }

    /// <summary>
    /// Exposes two string lookups keyed by name; there is no TypeLibType attribute here, unlike the
    /// other coclasses.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("9DDF6863-A557-4C84-8316-8162C5C4FAB9")]
    [ComImport]
    public class FTDPropertyClass : IFTDProperty, FTDProperty
    {
        /// <summary>
        /// Written as a get_ method with SpecialName because C# cannot declare a named property
        /// with a parameter, so C# callers invoke it as an ordinary method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(4)]
        public virtual extern string get_ResourceStringExt([MarshalAs(UnmanagedType.BStr), In] string bstrStringName);
    }

    /// <summary>
    /// A reference object that can be resolved to its target, round-tripped as text, compared, and
    /// persisted to a COM stream through IPersistStream.
    /// </summary>
    [Guid("A8661ADA-0B76-40D0-A7CC-931E587CB5CD"), ClassInterface(ClassInterfaceType.None), TypeLibType((short)2)]
    [ComImport]
    public class FTDReferenceClass : IFTDReference, FTDReference, IPersistStream
    {
        /// <summary>
        /// The target comes back as an IUnknown wrapped in a managed object, so the caller has to
        /// cast it to the interface it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BindToObject([MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk);
        /// <summary>
        /// WriteAsText and ReadFromText form a pair: text produced by one call can be fed to the
        /// other to restore a reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WriteAsText([MarshalAs(UnmanagedType.BStr)] out string bstrFTDReference);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadFromText([MarshalAs(UnmanagedType.BStr), In] string bstrFTDReference);
        /// <summary>
        /// The comparison result comes back through an int out parameter instead of a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsEqual([In, MarshalAs(UnmanagedType.Interface)] FTDReference pIFTDOtherReference, out int pbIsEqual);
        /// <summary>
        /// GetClassID, IsDirty, Load, Save and GetSizeMax make up IPersistStream. GetSizeMax
        /// reports an upper bound in bytes, so a caller can size a stream before calling Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClassID(out Guid pClassID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In] SolviTo.Security.Interop.IStream pStm);
        /// <summary>
        /// fClearDirty is an int used as a BOOL; any nonzero value asks the object to reset its
        /// dirty state after saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save([MarshalAs(UnmanagedType.Interface), In] SolviTo.Security.Interop.IStream pStm, [In] int fClearDirty);
        /// <summary>
        /// The size is an unsigned 64-bit value held in the interop struct rather than a ulong.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetSizeMax(out SolviTo.Security.Interop._ULARGE_INTEGER pcbSize);
    }

    /// <summary>
    /// The schema object gives per-class schema lookup, free-form queries, version reporting and
    /// loading of a schema from a path, through four interfaces.
    /// </summary>
    [Guid("4C8A4A76-949A-4B5B-8A73-982F3061E3D9"), ClassInterface(ClassInterfaceType.None), TypeLibType((short)2)]
    [ComImport]
    public class FTDSchemaClass : IFTDSchema, FTDSchema, IFTDSchemaManagement, IFTDSchemaDOM
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FTDClassSchema GetClassSchema([MarshalAs(UnmanagedType.BStr), In] string bstrClass);
        /// <summary>
        /// The query result is returned as an IUnknown, so the caller must cast it to whatever
        /// interface the query produces.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Query([MarshalAs(UnmanagedType.BStr), In] string bstrQuery);
        /// <summary>
        /// Both version numbers are ref uint marshaled as U4 in and out, so the caller must pass
        /// initialized variables; the major and minor parts fill them on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void GetSchemaVersion([MarshalAs(UnmanagedType.U4), In, Out] ref uint pdwVersionMajor, [In, MarshalAs(UnmanagedType.U4), Out] ref uint pdwVersionMinor);
        /// <summary>
        /// Takes any COM object as IUnknown and returns a VARIANT, so the result arrives as a boxed
        /// managed value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern object GetContainedByDirectoryObject([MarshalAs(UnmanagedType.IUnknown), In] object pIUnkADs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadSchema([In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
    }

    /// <summary>
    /// Has a single member, DisplayCurrentState, which takes no input and returns nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("D0F0EBE9-7A1B-45A9-994F-667C72673960"), TypeLibType((short)2)]
    [ComImport]
    public class FTDirectoryClientDiagnosticsClass : IFTDirectoryClientDiagnostics, FTDirectoryClientDiagnostics
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisplayCurrentState();
    }

    /// <summary>
    /// A COM IEnumUnknown over reference groups; it reports error-info support like the
    /// feature-security class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType((short)2), Guid("DA2664C7-67BE-4B00-880D-C352959DC78E")]
    [ComImport]
    public class FTEnumReferenceGroupUnknownClass : IEnumUnknown, FTEnumReferenceGroupUnknown, ISupportErrorInfo
    {
        /// <summary>
        /// SizeParamIndex 0 ties the array length to celt, so rgelt must be allocated by the caller
        /// with at least celt slots. pceltFetched reports how many were filled; at the end of the
        /// sequence it can be less than celt, for example 3 when 10 were asked for and only 3
        /// remained.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.IUnknown, SizeParamIndex=0), Out] object[] rgelt, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Clone returns a second IEnumUnknown; under the IEnumUnknown contract it starts at the
        /// same position and moves independently of this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumUnknown ppenum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }

    /// <summary>
    /// Same enumerator shape as the reference-group class, over storage groups, with its own class
    /// id.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType((short)2), Guid("3A00D2E4-A6E6-47BB-B160-896602AE7FBB")]
    [ComImport]
    public class FTEnumStorageGroupUnknownClass : IEnumUnknown, FTEnumStorageGroupUnknown, ISupportErrorInfo
    {
        /// <summary>
        /// Same buffer rule as the other RemoteNext: only the first pceltFetched entries of rgelt
        /// are meaningful after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoteNext([In] uint celt, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.IUnknown, SizeParamIndex=0)] object[] rgelt, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumUnknown ppenum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
}
