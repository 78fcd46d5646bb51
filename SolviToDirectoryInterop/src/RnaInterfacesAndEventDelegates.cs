/*
 * Declares managed views of COM interfaces for a directory component, so .NET code can call into
 * it and receive its event notifications. Most of the interfaces derive from IUnknown and are
 * bound by vtable slot, and the runtime finds each one by calling QueryInterface with its Guid.
 * IRnaNamespaceEvents is instead IDispatch-based and is matched by DispId. Three delegates copy
 * the signatures of the child-change events. Except on PreserveSig members, the runtime hides each
 * method's HRESULT and throws an exception when it reports failure.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Casting a COM object to this type makes the runtime call QueryInterface for this IID, and
    /// the cast throws InvalidCastException if the object does not support it.
    /// </summary>
    [Guid("B5F47F3B-7E33-4676-995E-8A76B9449441")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRnaEnumBSTRInitialize
    {
        /// <summary>
        /// The BSTR array has no SizeParamIndex, so its native length comes from the managed
        /// array's length; dwNumObjects is passed on its own and should equal that length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In] uint dwNumObjects, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.BStr)] string[] bstrNames);
    }

    /// <summary>
    /// Members of an IUnknown-based interface map to vtable slots in the order they are declared,
    /// so reordering, inserting or removing a method here sends calls to the wrong native function.
    /// </summary>
    [Guid("A53C7D39-ED26-4145-AA49-ECF16BF49A16")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRnaGlobalScope
    {
        /// <summary>
        /// A failing HRESULT from this call surfaces as an exception, so the out value cannot be
        /// relied on after a throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void get_State(out tagRNA_DIRECTORY_STATE pRnaDirectoryState);
        /// <summary>
        /// The LPWStr out string is copied into a managed string, and the runtime frees the native
        /// buffer with CoTaskMemFree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void get_ConnectedServerComputerName([MarshalAs(UnmanagedType.LPWStr)] out string ppszDirectoryServerComputerName);
    }

    [Guid("45AF1F95-FFCA-43E0-80FA-199A67A6C770")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRnaGlobalScopeEx1
    {
        /// <summary>
        /// A bool with no MarshalAs is marshalled as a 4-byte Win32 BOOL, so any nonzero native
        /// value reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void get_Compatible(out bool bCompatible);
    }

    [Guid("2BF48F8F-AD15-4855-B8CC-C2607D2E59F1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRnaNamespace
    {
        /// <summary>
        /// The names enumerator comes back as a runtime-callable wrapper around the native
        /// IEnumString pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void get__NewEnumNames([MarshalAs(UnmanagedType.Interface)] out IEnumString ppIEnumNames);
    }

    [Guid("724B9B36-EEED-11D3-90FA-00C04FA363C1")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IRnaNamespaceEntries : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum member; the custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator, so a foreach loop over this collection walks the
        /// native entries.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Being IDispatch-based, calls on this interface are routed by DispId rather than by slot, so
    /// each DispId must match the number the source object uses when it fires that event.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000), Guid("575C7DC9-3E4F-4B4B-9E28-9ED80C13F428")]
    [ComImport]
    public interface IRnaNamespaceEvents
    {
        /// <summary>
        /// PreserveSig uses the signature exactly as written, so the runtime does not turn any
        /// HRESULT into an exception for these event methods.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnNewChildren([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Interface)] SolviTo.Directory.Interop.RnaNamespaceEntries pIRnaNamespaceEntries);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnRemovedChildren([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Interface)] SolviTo.Directory.Interop.RnaNamespaceEntries pIRnaNamespaceEntries);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnChangedChildren([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Interface)] SolviTo.Directory.Interop.RnaNamespaceEntries pIRnaNamespaceEntries);
        /// <summary>
        /// vReason arrives as a VARIANT and is unwrapped into whatever boxed managed type matches
        /// its variant type.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnReset([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnStateChange([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnSecurityTokenChange([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewSecurityToken);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnFTDSchemaReload([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);
        /// <summary>
        /// Both names arrive as BSTRs and are copied into managed strings before the method body
        /// runs.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnEventRename([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.BStr)] string bstrSourceName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationName);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnEventCopy([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.BStr)] string bstrSourceName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationName);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnEventRestore([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vType, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationApplicationName);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnReset2([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);
    }

    /// <summary>
    /// The parameter list and marshalling match OnChangedChildren exactly; ComVisible(false) keeps
    /// the delegate out of COM type export.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnChangedChildrenEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Interface)] SolviTo.Directory.Interop.RnaNamespaceEntries pIRnaNamespaceEntries);

    /// <summary>
    /// The parameters match OnNewChildren, including the interface marshalling of both pointers.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnNewChildrenEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Interface)] SolviTo.Directory.Interop.RnaNamespaceEntries pIRnaNamespaceEntries);

    /// <summary>
    /// The parameters match OnRemovedChildren.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnRemovedChildrenEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Interface)] SolviTo.Directory.Interop.RnaNamespaceEntries pIRnaNamespaceEntries);

    [Guid("F0BFD0F3-6DF5-11D3-89CD-000000000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRnaPropertyValue
    {
        /// <summary>
        /// pvProp is a VARIANT unwrapped into a boxed object, while plnADsType and
        /// pbIsPropertyPacked come back as plain 32-bit integers that the caller must interpret.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPackedObjectProperty(out int plnADsType, [MarshalAs(UnmanagedType.Struct)] out object pvProp, out int pbIsPropertyPacked);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("AB2484ED-E2B6-4B90-9BBE-0BC891B399F6")]
    [ComImport]
    public interface IRnaScopeInternal
    {
        /// <summary>
        /// riid is passed by reference as a GUID pointer. ppv returns a raw interface pointer, not
        /// a runtime wrapper, so the caller owns the reference it carries and must wrap or release
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BindByGuid([In] Guid guidDirectoryID, [In] Guid guidObjectID, [In] ref Guid riid, out System.IntPtr ppv);
        /// <summary>
        /// SizeParamIndex=0 ties the native length of both BSTR arrays to dwCount, so each array
        /// should hold dwCount entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddSchemaClass([In] uint dwCount, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.BStr, SizeParamIndex=0)] string[] pzsFTDObjects, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.BStr, SizeParamIndex=0)] string[] psztrFTDStrings);
        /// <summary>
        /// Both arguments cross the boundary as VARIANTs; the input is marshalled from its boxed
        /// managed type, and the output is unwrapped back into one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RnaSDSafeArrayToObject([In, MarshalAs(UnmanagedType.Struct)] object vValue, [MarshalAs(UnmanagedType.Struct)] out object pvObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RnaSDObjectToSafeArray([In, MarshalAs(UnmanagedType.Struct)] object vObject, [MarshalAs(UnmanagedType.Struct)] out object pvValue);
        /// <summary>
        /// Both file names are passed as BSTRs, which the runtime allocates for the call and frees
        /// afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddSchemaFiles([In, MarshalAs(UnmanagedType.BStr)] string pzsFTDObjectsFile, [In, MarshalAs(UnmanagedType.BStr)] string pszFTDStringsFile);
    }

    [ComImport, Guid("5189BBD2-0CAC-4E87-AFFA-0ACB2FD7901A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRnaServiceInitialize
    {
        /// <summary>
        /// serviceParams is marshalled as a VARIANT, so its managed type must be one the runtime
        /// can convert into a variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeService([In, MarshalAs(UnmanagedType.Struct)] object serviceParams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UninitializeService();
    }
}
