/*
 * Declares the managed face of a set of COM types for a directory service: three creatable
 * coclasses, plus the enums and sequential structs that their interfaces pass across the boundary.
 * Every class member is extern with InternalCall, so a call runs no managed code and goes through
 * the runtime's COM interop straight to the unmanaged object. The project class combines an
 * ADSI-style object, a container of child objects, a property list and custom marshaling. The
 * ADSI-style object loads its property cache with GetInfo and commits it with SetInfo. The structs
 * mirror native layouts field by field, so their field order, field types and packing must stay as
 * they are.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolviTo.ActiveDS.Interop;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Because of ComImport, `new RnaProjectClass()` makes the runtime create the COM object whose
    /// CLSID is the Guid below. ClassInterfaceType.None means no class interface is generated, so
    /// callers reach members through the listed interfaces. ComSourceInterfaces names the outgoing
    /// event interface, and together with IRnaNamespaceEvents_Event it lets managed code subscribe
    /// to the object's events with ordinary += handlers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("5FD6FA88-F800-11D2-83B5-784A7F000000")]
    [ComImport]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class RnaProjectClass : IADs, RnaProject, IRnaNamespaceEvents_Event, IRnaDistributedProject, IRnaArea, IADsContainer, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// The six read-only identity properties come back as BSTRs, which the interop layer
        /// converts to managed strings and frees. Late-bound callers invoke them through DispIds 2
        /// to 7.
        /// </summary>
        public virtual extern string Name {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        public virtual extern string Class {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        public virtual extern string GUID {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        public virtual extern string ADsPath {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        public virtual extern string Parent {
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        public virtual extern string Schema {
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        /// GetInfo loads the object's properties from the directory into its local cache, and
        /// SetInfo writes the cache back. Get, Put, GetEx and PutEx act only on that cache, so a
        /// Put is lost unless SetInfo follows.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfo();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInfo();

        /// <summary>
        /// The value comes back as a VARIANT; under ADSI rules it is an array when the property
        /// holds several values. GetEx returns an array even for a single value.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// lnControlCode selects the ADSI operation on the cached property: 1 clears it, 2 replaces
        /// its values, 3 appends and 4 deletes the given values. As with Put, nothing reaches the
        /// directory until SetInfo.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutEx([In()] int lnControlCode, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// Refreshes only the properties named in vProperties, a VARIANT array of names; ADSI
        /// expects lnReserved to be 0.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfoEx([In()] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In()] int lnReserved);

        public virtual extern int Count {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        /// <summary>
        /// TypeLibFunc value 1 marks the method restricted, which hides it from script clients. The
        /// custom marshaler wraps the object's IEnumVARIANT in an IEnumerator so that foreach can
        /// walk the children.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Filter takes a VARIANT array of class names that limits which children enumeration
        /// yields; Hints names properties to load up front.
        /// </summary>
        public virtual extern object Filter {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In(), MarshalAs(UnmanagedType.Struct)] set; }

        public virtual extern object Hints {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In(), MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// GetObject and Create address a child by class and relative name and return it as
        /// IDispatch. A child from Create lives only in its own cache until its SetInfo is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);

        /// <summary>
        /// CopyHere and MoveHere take the source's path and an optional new name; moving an object
        /// within the same container this way renames it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In()] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string NewName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In()] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// PropertyCount, Next, Skip, Reset and Item treat the cached properties as a list with a
        /// cursor. Next advances the cursor, Skip moves it by cElements, Reset returns it to the
        /// start, and Item takes a name or an index inside the VARIANT.
        /// </summary>
        public virtual extern int PropertyCount {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int cElements);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In()] [MarshalAs(UnmanagedType.Struct)] object varIndex);

        /// <summary>
        /// Returns a property entry with its values converted to lnADsType. PutPropertyItem stores
        /// an entry whose ControlCode decides the operation. ResetPropertyItem drops one entry from
        /// the cache and PurgePropertyList empties it; neither touches the directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] int lnADsType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varEntry);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();

        /// <summary>
        /// Answers whether the interface riid supplies error information; riid is passed by
        /// reference because the native method takes a GUID pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);

        /// <summary>
        /// Returns the coclass type information, which the custom marshaler turns into a
        /// System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMar" +
            "shalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        /// <summary>
        /// With dwGuidKind 1, GetGUID returns the IID of the default outgoing dispatch interface,
        /// the one that event sinks must implement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);

        /// <summary>
        /// COM calls these in a fixed order. On the sending side it calls GetUnmarshalClass and
        /// GetMarshalSizeMax, and MarshalInterface then writes into pStm. The receiving side calls
        /// UnmarshalInterface on that stream data. ReleaseMarshalData discards data that will never
        /// be unmarshaled. dwDestContext and mshlflags carry the standard MSHCTX and MSHLFLAGS
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out System.Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out uint pSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref System.Guid riid, out System.IntPtr ppv);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In()] uint dwReserved);
    }

    /// <summary>
    /// Holds one property entry: a name, an ADSI type code, a control code and a VARIANT of values.
    /// Each property is a get_/set_ method pair that shares one DispId, and dispatch tells the two
    /// apart by invoke kind. The setter's argument is named retval although it is an input.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("B17279F4-6C86-11D3-89C9-0010A4EF348F")]
    [ComImport]
    public class RnaPropertyEntryClass : IADsPropertyEntry, RnaPropertyEntry, IRnaPropertyState
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In()] [MarshalAs(UnmanagedType.BStr)] string retval);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ADsType();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ADsType([In()] int retval);

        /// <summary>
        /// Uses the same codes as PutEx's lnControlCode and decides what PutPropertyItem does with
        /// Values.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ControlCode();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ControlCode([In()] int retval);

        /// <summary>
        /// Holds the entry's values as one VARIANT, which under ADSI is an array of property value
        /// objects.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Values();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Values([In()] [MarshalAs(UnmanagedType.Struct)] object retval);
    }

    /// <summary>
    /// Holds one typed property value.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("452B5AAE-6BB1-11D3-89C5-0010A4EF348F")]
    [ComImport]
    public class RnaPropertyValueClass : IADsPropertyValue2, RnaPropertyValue, IRnaPropertyValue
    {
        /// <summary>
        /// lnADsType is both in and out: the caller passes the type it wants, and the type actually
        /// returned comes back in the same variable. Under IADsPropertyValue2, passing
        /// ADSTYPE_UNKNOWN yields the value's native type.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetObjectProperty([In()] [Out()] ref int lnADsType);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutObjectProperty([In()] int lnADsType, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// All three results are out parameters, so the caller need not initialise them before the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPackedObjectProperty(out int plnADsType, [MarshalAs(UnmanagedType.Struct)] out object pvProp, out int pbIsPropertyPacked);
    }

    public enum __MIDL_IFTPolicy_0001
    {
        RNA_SYSTEMPOLICY = 0,
        RNA_PRODUCTPOLICY = 1,
    }

    /// <summary>
    /// RNADIR_DIRECTORYROOT_OBJECT is an alias with value 2. A switch therefore cannot list both it
    /// and RNADIR_DISTRIBUTEDPROJECT_OBJECT, and ToString on 2 may give either name.
    /// </summary>
    public enum __MIDL_IRnaDirectoryEntry_0001
    {
        RNADIR_NAMESPACE_OBJECT = 0,
        RNADIR_SCOPE_OBJECT = 1,
        RNADIR_DISTRIBUTEDPROJECT_OBJECT = 2,
        RNADIR_DIRECTORYROOT_OBJECT = RNADIR_DISTRIBUTEDPROJECT_OBJECT,
        RNADIR_PARENT_OBJECT = 3,
    }

    /// <summary>
    /// Before the struct is passed, cbStruct must hold Marshal.SizeOf of it, since COM uses that
    /// size to tell the BIND_OPTS variants apart. With Pack=4, the seven uints fill 28 bytes, so
    /// pServerInfo sits at offset 28 and the struct is 32 bytes on 32-bit and 36 on 64-bit.
    /// pServerInfo is a raw pointer to a _COSERVERINFO.
    /// </summary>
    [ComConversionLoss()]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagBIND_OPTS2
    {
        public uint cbStruct;
        public uint grfFlags;
        public uint grfMode;
        public uint dwTickCountDeadline;
        public uint dwTrackFlags;
        public uint dwClassContext;
        public uint locale;
        [ComConversionLoss()]
        public System.IntPtr pServerInfo;
    }

    /// <summary>
    /// Pairs a sink's IUnknown with the cookie that Advise returned for it; Unadvise needs that
    /// cookie to disconnect the sink.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagCONNECTDATA
    {
        [MarshalAs(UnmanagedType.IUnknown)]
        public object punk;
        public uint dwCookie;
    }

    /// <summary>
    /// Numbering starts at 1, so 0, which is default(tagFILE_STORAGE_STATUS), names no state and
    /// needs handling before a switch.
    /// </summary>
    public enum tagFILE_STORAGE_STATUS
    {
        CONNECT_TO_SERVER_AND_FILE_EXISTS_ON_SERVER = 1,
        CONNECT_TO_SERVER_AND_FILE_DOES_NOT_EXIST_ON_SERVER = 2,
        DISCONNECTED_FROM_SERVER_AND_LOCAL_CACHE_FILE_EXISTS = 3,
        DISCONNECTED_FROM_SERVER_AND_LOCAL_CACHE_FILE_DOES_NOT_EXIST = 4,
    }

    public enum tagFTDirectoryBackupRestoreArchiveType
    {
        BackupRestoreArchiveType_ApplicationOnly = 0,
        BackupRestoreArchiveType_EnvironmentOnly = 1,
        BackupRestoreArchiveType_ApplicationAndEnvironment = 2,
        BackupRestoreArchiveType_DirectoryServer = 3,
        /// <summary>
        /// The name the configuration library backs up a whole scope under: the scope's
        /// applications together with its environment.
        /// </summary>
        RNA_BACKUP_SCOPE = BackupRestoreArchiveType_ApplicationAndEnvironment,
    }

    /// <summary>
    /// A zero-initialised field reads as FTDLinkDependencyDefault.
    /// </summary>
    public enum tagLinkDependency
    {
        FTDLinkDependencyDefault = 0,
        FTDLinkDependencyStrong = 1,
        FTDLinkDependencyWeak = 2,
        FTDLinkDependencyAuto = 3,
        FTDLinkDependencyCoupled = 4,
    }

    public enum tagLinkDirection
    {
        FTDLinkFrom = 0,
        FTDLinkTo = 1,
    }

    /// <summary>
    /// Each System mode is its base mode plus bit 32768 (0x8000): deleteSystem is 0 + 32768, and
    /// mergeSystem is 1 + 32768 = 32769. As a result, mode &amp; 1 is 1 exactly for the two merge
    /// modes.
    /// </summary>
    public enum tagMergeMode
    {
        deleteSubtree = 0,
        mergeExisting = 1,
        deleteSystem = 32768,
        mergeSystem = 32769,
    }

    /// <summary>
    /// childList is a bare pointer, so its dwNumChildren elements have to be read from it by hand
    /// with Marshal; when the count is 0, the pointer is not to be read.
    /// </summary>
    [ComConversionLoss()]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagRNA_CHILD_LIST
    {
        public uint dwNumChildren;
        [ComConversionLoss()]
        public System.IntPtr childList;
    }

    /// <summary>
    /// Unlike its neighbours this struct uses Pack=8, which lets the VARIANT field take its 8-byte
    /// alignment. On 32-bit, szName takes bytes 0 to 3, value starts at 8 and runs 16 bytes, lType
    /// lands at 24 and lInternalType at 28, for 32 bytes in total. With Pack=4, value would start
    /// at 4 and lType at 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagRNA_CUSTOM_PROPERTY
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szName;
        [MarshalAs(UnmanagedType.Struct)]
        public object value;
        public int lType;
        public int lInternalType;
    }

    /// <summary>
    /// Same count-plus-pointer pattern as tagRNA_CHILD_LIST: dwNumProperties elements are read from
    /// propertyList by hand.
    /// </summary>
    [ComConversionLoss()]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagRNA_CUSTOM_PROPERTY_LIST
    {
        public uint dwNumProperties;
        [ComConversionLoss()]
        public System.IntPtr propertyList;
    }

    /// <summary>
    /// The three strings marshal as LPWSTR pointers, and the two Guids follow inline at 16 bytes
    /// each; on 32-bit that puts the Guids at offsets 12 and 28, for 44 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagRNA_DIRECTORY_NAME_INFORMATION
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_szDirectoryName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_szTargetPlatform;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_szDeploymentMode;
        public System.Guid m_guidObjectID;
        public System.Guid m_guidCLSID;
    }

    /// <summary>
    /// Like tagFILE_STORAGE_STATUS, numbering starts at 1, so 0 names no state.
    /// </summary>
    public enum tagRNA_DIRECTORY_STATE
    {
        RNA_DIR_STATE_NORMAL = 1,
        RNA_DIR_STATE_READ_ONLY = 2,
    }

    /// <summary>
    /// stdProperties is embedded by value rather than by pointer, so its size sets the offset of
    /// dwNumProperties. propertyList holds dwNumProperties elements.
    /// </summary>
    [ComConversionLoss()]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagRNA_DIR_ITEM
    {
        public tagRNA_STD_PROPERTIES stdProperties;
        public uint dwNumProperties;
        [ComConversionLoss()]
        public System.IntPtr propertyList;
    }

    /// <summary>
    /// These are bit flags: PROHIBIT_ALL is 17 = 1 | 16, so a value is tested with &amp; against
    /// each single flag, not with ==.
    /// </summary>
    public enum tagRNA_DIR_OBJECT_USAGE
    {
        RNA_DIR_OBJECT_PROHIBIT_DELETE = 1,
        RNA_DIR_OBJECT_PROHIBIT_MOVE_AND_RENAME = 16,
        RNA_DIR_OBJECT_PROHIBIT_ALL = 17,
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagRNA_DIR_OBJECT_USAGE_INFO
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrApplicationName;
        public tagRNA_DIR_OBJECT_USAGE_REF usageRef;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagRNA_DIR_OBJECT_USAGE_REF
    {
        public uint dwProhibitDeleteRef;
        public uint dwProhibitMoveAndRenameRef;
    }

    /// <summary>
    /// User, Domain and Password point to unmanaged strings, and each matching Length field gives
    /// the length in characters without the terminator. Flags says whether the strings are ANSI (1)
    /// or Unicode (2). The caller allocates these buffers and must keep them valid while COM uses
    /// them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss()]
    public struct _COAUTHIDENTITY
    {
        [ComConversionLoss()]
        public System.IntPtr User;
        public uint UserLength;
        [ComConversionLoss()]
        public System.IntPtr Domain;
        public uint DomainLength;
        [ComConversionLoss()]
        public System.IntPtr Password;
        public uint PasswordLength;
        public uint Flags;
    }

    /// <summary>
    /// pAuthIdentityData points to a _COAUTHIDENTITY, or is IntPtr.Zero to use the process's own
    /// credentials.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss()]
    public struct _COAUTHINFO
    {
        public uint dwAuthnSvc;
        public uint dwAuthzSvc;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszServerPrincName;
        public uint dwAuthnLevel;
        public uint dwImpersonationLevel;
        [ComConversionLoss()]
        public System.IntPtr pAuthIdentityData;
        public uint dwCapabilities;
    }

    /// <summary>
    /// pwszName names the target machine, and pAuthInfo points to a _COAUTHINFO or is IntPtr.Zero
    /// for default authentication. Both reserved fields must be 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss()]
    public struct _COSERVERINFO
    {
        public uint dwReserved1;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszName;
        [ComConversionLoss()]
        public System.IntPtr pAuthInfo;
        public uint dwReserved2;
    }
}
