/*
 * Wraps a native COM directory container object so .NET code can call it like an ordinary class.
 * Constructing it activates the COM class whose identifier is in the Guid attribute, and the
 * runtime routes every extern InternalCall member to the matching method on that COM object. The
 * class lists sixteen interfaces, so a caller can cast the same instance to any of them and the
 * runtime queries the COM object for that interface. Strings cross as BSTRs, objects marked Struct
 * cross as VARIANTs, and since no member uses PreserveSig, a failure HRESULT from any call is
 * raised as an exception rather than returned.
 */
namespace SolviTo.Directory.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    // RNADIR_ANCESTOR is the typedef name (ComAliasName) of the IRnaDirectoryEntry enum.
    using RNADIR_ANCESTOR = SolviTo.Directory.Interop.__MIDL_IRnaDirectoryEntry_0001;
    
    
    /// <summary>
    ///RnaContainerClass
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("9EC79C74-769E-11D3-89E7-0010A4EF348F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SolviTo.Directory.Interop.IRnaNamespaceEvents\0\0")]
    public class RnaContainerClass : SolviTo.ActiveDS.Interop.IADs, RnaContainer, IRnaNamespaceEvents_Event, SolviTo.ActiveDS.Interop.IADsPropertyList, IRnaDirectoryEntry, IFTDirectorySecurity, IRnaServiceManagement, SolviTo.ActiveDS.Interop.IADsContainer, IFTDStorageManagement, IRnaContainer, IRnaContainer2, IRnaDirectoryEntryContents, IFTDClientUsage, IFTDClientUsage2, IFTDLinks, IFTDLinks2 {
        
        /// <summary>
        /// DispId 2 is the member identifier that late-bound IDispatch callers use; early-bound
        /// .NET calls go through the interface vtable and do not consult it. Only a getter is
        /// declared, so the name is read-only through this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string Name {
            // InternalCall with no body tells the runtime to forward the getter to the COM object;
            // the BStr return marshaling turns the native BSTR into a managed string and releases
            // the native copy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only, with DispId 3 for late-bound callers; the value comes straight from the COM
        /// object on each read, so this wrapper caches nothing between calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string Class {
            // The returned BSTR becomes a managed string; a null BSTR from the native side arrives
            // as null rather than as an empty string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as a string rather than System.Guid, so callers that need a Guid value must
        /// parse the text themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string GUID {
            // Marshaled as a BSTR like the other identity properties; the runtime performs no
            // format check on the text.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only, DispId 5; each read is a round trip to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string ADsPath {
            // BStr return marshaling gives a managed string; callers can pass this path back into
            // the string parameters of the container methods below.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Exposed as a string, not as an object, so reaching the parent object itself takes a
        /// separate call such as GetAncestorObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern string Parent {
            // The getter forwards to the COM object and converts the native BSTR result to a
            // managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only, DispId 7, returned as text like the other identity properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern string Schema {
            // Forwarded getter; the native BSTR is converted and freed by the marshaler.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Has no DispId, so late-bound callers reach it only by name lookup; the int is a
        /// blittable 32-bit value passed without conversion.
        /// </summary>
        public virtual extern int PropertyCount {
            // Forwarded getter with no marshaling attribute because an int needs none.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only child count from the COM object; it carries no filter argument, unlike
        /// get_CountWithFilter below.
        /// </summary>
        public virtual extern int Count {
            // Forwarded getter returning a plain 32-bit value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read and written as a VARIANT, so any object the marshaler can convert (a string array,
        /// a number, null) may be stored; the COM object decides what it accepts and raises an
        /// error for the rest.
        /// </summary>
        public virtual extern object Filter {
            // The getter converts the returned VARIANT back into a managed object; an empty
            // VARIANT comes back as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The In attribute marks the value as input only, so the marshaler builds a VARIANT
            // for the call and copies nothing back afterwards.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A VARIANT-valued property with both getter and setter, marshaled the same way as Filter.
        /// </summary>
        public virtual extern object Hints {
            // Returns the stored VARIANT converted to a managed object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Input-only VARIANT setter; the COM object validates the value and a rejected value
            // surfaces as an exception.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing; the only visible result is that a failure
        /// HRESULT is thrown, so callers wrap it when the backing store may be unavailable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void GetInfo();
        
        /// <summary>
        /// Returns nothing; as with GetInfo, the caller learns of failure only through an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SetInfo();
        
        /// <summary>
        /// Looks up a value by name and returns it as a VARIANT converted to object, so the managed
        /// type of the result depends on what the COM object stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Both arguments are input only; vProp is converted to a VARIANT before the call, and the
        /// name goes across as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void Put([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);
        
        /// <summary>
        /// Same shape as Get but a separate dispatch member (DispId 12); the returned VARIANT is
        /// converted to whatever managed type it holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// lnControlCode is a raw 32-bit value passed unchanged; the wrapper does not validate it,
        /// so an unknown code is reported by the COM object as an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void PutEx([System.Runtime.InteropServices.InAttribute()] int lnControlCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);
        
        /// <summary>
        /// vProperties travels as a VARIANT and lnReserved as a plain int; neither is checked on
        /// the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void GetInfoEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProperties, [System.Runtime.InteropServices.InAttribute()] int lnReserved);
        
        /// <summary>
        /// Returns one VARIANT per call converted to object; with no DispId it is reachable
        /// late-bound only by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Next();
        
        /// <summary>
        /// cElements is passed straight through as a 32-bit int; a negative value is not rejected
        /// by the wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Skip([System.Runtime.InteropServices.InAttribute()] int cElements);
        
        /// <summary>
        /// No arguments and no result; it forwards directly to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// varIndex is marshaled as a VARIANT, so the caller may pass any convertible value and the
        /// COM object decides how to interpret it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varIndex);
        
        /// <summary>
        /// Takes a name as a BSTR and lnADsType as a raw int, and returns a VARIANT converted to
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] int lnADsType);
        
        /// <summary>
        /// varData is converted to a VARIANT for the call and not copied back, so changes the COM
        /// object makes to it are not visible afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);
        
        /// <summary>
        /// varEntry is passed as an input-only VARIANT; the wrapper places no restriction on its
        /// content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varEntry);
        
        /// <summary>
        /// Forwards to the COM object with no arguments or result other than a possible exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        
        /// <summary>
        /// The which argument is the enum behind the RNADIR_ANCESTOR alias; ComAliasName keeps that
        /// typedef name in type information. The result comes back through the out parameter as an
        /// IDispatch-wrapped object, or null if the native side returns none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetAncestorObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SolviTo.Directory.Interop.RNADIR_ANCESTOR")] RNADIR_ANCESTOR which, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppIDispatch);
        
        /// <summary>
        /// The result is returned through the out parameter rather than as the return value; the
        /// native BSTR becomes a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetStorageLocation([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrPathStorageLocation);
        
        /// <summary>
        /// Out-only BSTR result; the caller's variable is overwritten on success and no value is
        /// read from it on the way in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentScopeName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrScopeName);
        
        /// <summary>
        /// Returns the identifier as text through an out BSTR, so a caller needing a Guid must
        /// parse it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentScopeCLSID([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrScopeCLSID);
        
        /// <summary>
        /// The out object[] uses default COM array marshaling, a SAFEARRAY of VARIANTs, so each
        /// element keeps the managed type its VARIANT held.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInheritedCustomPropertyValues([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCustomPropertyName, out object[] ppsaCustomPropertyValues);
        
        /// <summary>
        /// guidResourceCLSID is passed by value as a 16-byte GUID struct and nActionID as a raw
        /// int; the grant result is a plain int, so no bool conversion is applied and the caller
        /// interprets the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AccessCheck([System.Runtime.InteropServices.InAttribute()] System.Guid guidResourceCLSID, [System.Runtime.InteropServices.InAttribute()] int nActionID, out int pbAccessGranted);
        
        /// <summary>
        /// saSecurityDescriptors crosses as a SAFEARRAY of VARIANTs. The two structures are passed
        /// by reference but marked In, so the marshaler copies them to native code and does not
        /// copy changes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AccessCheckEx([System.Runtime.InteropServices.InAttribute()] System.Guid guidResourceCLSID, [System.Runtime.InteropServices.InAttribute()] int nActionID, [System.Runtime.InteropServices.InAttribute()] object[] saSecurityDescriptors, [System.Runtime.InteropServices.InAttribute()] ref SolviTo.Security.Interop.FTSecurityAuditInfo pAuditInfo, [System.Runtime.InteropServices.InAttribute()] ref SolviTo.Security.Interop.FTSecurityeSignatureOptions pESignatureOptions, out int pbAccessGranted);
        
        /// <summary>
        /// The result is an interface pointer that the runtime wraps in a callable wrapper typed as
        /// IRNASecurityResult; the caller holds a reference until that wrapper is released or
        /// collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryAccessCheck([System.Runtime.InteropServices.InAttribute()] System.Guid guidResourceCLSID, [System.Runtime.InteropServices.InAttribute()] int nActionID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out SolviTo.Security.Interop.IRNASecurityResult ppIRNASecurityResult);
        
        /// <summary>
        /// Combines the SAFEARRAY input of AccessCheckEx with the interface-pointer output of
        /// QueryAccessCheck; no audit or signature structures are passed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryAccessCheckEx([System.Runtime.InteropServices.InAttribute()] System.Guid guidResourceCLSID, [System.Runtime.InteropServices.InAttribute()] int nActionID, [System.Runtime.InteropServices.InAttribute()] object[] saSecurityDescriptors, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out SolviTo.Security.Interop.IRNASecurityResult ppIRNASecurityResult);
        
        /// <summary>
        /// Both the extension name and its class identifier cross as BSTR strings, so the
        /// identifier is given as text and not as a Guid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddNamespaceExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNamespaceExtension, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClsidNamespaceExtension);
        
        /// <summary>
        /// Takes only the extension name; the wrapper does not check it before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveNamespaceExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNamespaceExtension);
        
        /// <summary>
        /// The out uint is a 32-bit unsigned value, so counts above int.MaxValue survive without
        /// wrapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetNumberOfSupportedNamespaceExtensions(out uint pdwNumberOfSupportedNamespaceExtensions);
        
        /// <summary>
        /// Supported-or-not comes back as an int through the out parameter; the caller compares it
        /// rather than receiving a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsNamespaceExtensionSupportedByCLSID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClsidNamespaceExtension, out int pbNamespaceExtensionSupported);
        
        /// <summary>
        /// Same result shape as the by-CLSID query, but keyed on the extension name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsNamespaceExtensionSupportedByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNamespaceExtension, out int pbNamespaceExtensionSupported);
        
        /// <summary>
        /// The class identifier comes back as text through an out BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCLSIDForNamespaceExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNamespaceExtension, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrClsidNamespaceExtension);
        
        /// <summary>
        /// Declared as an ordinary method rather than a property, so the enumerator arrives as a
        /// bare IUnknown object that the caller must cast to the enumerator interface it expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void get__NewEnumNamespaceExtensions([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIEnumRnaNamespaceExtensions);
        
        /// <summary>
        /// serviceParameters travels as a VARIANT and pIUnkOuter as a raw IUnknown; the bound
        /// service comes back as an IUnknown object that the caller must cast to the interface it
        /// needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BindToService([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrServiceName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClsidService, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object serviceParameters, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIUnkOuter, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIUnkRnaService);
        
        /// <summary>
        /// The custom marshaler wraps the native enumerator in a managed IEnumerator, which lets
        /// foreach walk the container's children; FRestricted hides the member from scripting
        /// type-library browsers but not from .NET callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both names cross as BSTRs and the result is returned as an IDispatch-wrapped object, so
        /// the caller casts it to the interface it needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ClassName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RelativeName);
        
        /// <summary>
        /// Same argument and result shape as GetObject; the object is returned as IDispatch and the
        /// caller casts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Create([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ClassName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RelativeName);
        
        /// <summary>
        /// Returns nothing; a failed delete is reported only by the exception from the failure
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClassName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRelativeName);
        
        /// <summary>
        /// SourceName and NewName are BSTR inputs and the resulting object is returned through
        /// IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SourceName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName);
        
        /// <summary>
        /// Same marshaling as CopyHere; the returned IDispatch object is the moved entry's wrapper
        /// as handed back by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SourceName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName);
        
        /// <summary>
        /// Two BSTR inputs and one out BSTR carrying the local path; the out value is meaningful
        /// only when the call returns without an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFileFromStorage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrPathToLocalFile);
        
        /// <summary>
        /// Adds an out tagFILE_STORAGE_STATUS structure before the path, filled by the native side
        /// and copied into the caller's variable on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFileFromStorageEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath, out tagFILE_STORAGE_STATUS pFileStorageStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrPathToLocalFile);
        
        /// <summary>
        /// Both paths are input BSTRs; nothing is returned except a possible exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveFileToStorage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPathToLocalFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath);
        
        /// <summary>
        /// Input-only file name and folder path, with no result value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteFileFromStorage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath);
        
        /// <summary>
        /// Has the same signature as GetFileFromStorage, with the path returned through the last
        /// out BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetLocalStorageFilePath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrPathToLocalFile);
        
        /// <summary>
        /// The enumerator of file names is returned as a raw IUnknown object that the caller must
        /// cast to the enumeration interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryNames([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIUnkEnumFileNames);
        
        /// <summary>
        /// Same shape as QueryNames, returning an IUnknown object for folder names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryFolders([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStorageFolderPath, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIUnkEnumFolderNames);
        
        /// <summary>
        /// pIDispObjects and pResults are Out arrays marshaled as C-style arrays with no size
        /// parameter, so the caller allocates both, and the managed array lengths (normally
        /// dwNumObjects) determine how many elements are copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetObjects([System.Runtime.InteropServices.InAttribute()] uint dwNumObjects, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnumString pIEnumNames, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType=System.Runtime.InteropServices.UnmanagedType.IDispatch)] object[] pIDispObjects, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPArray)] uint[] pResults);
        
        /// <summary>
        /// The result is a 32-bit int in an out parameter, not a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HasChildren(out int pbHasChildren);
        
        /// <summary>
        /// vFilter is converted to a VARIANT before the call; the result comes back as an int like
        /// HasChildren.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HasChildrenWithFilter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFilter, out int pbHasChildren);
        
        /// <summary>
        /// Declared as a method rather than a property because it takes a filter argument; the
        /// count comes back through the out int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void get_CountWithFilter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFilter, out int lpCount);
        
        /// <summary>
        /// The filtered enumerator is returned as a raw IUnknown object, unlike GetEnumerator,
        /// which wraps its result for foreach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void get__NewEnumWithFilter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFilter, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIUnkEnumerator);
        
        /// <summary>
        /// The object identifier is passed as a BSTR string, and the created object returns through
        /// an out IDispatch parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateWithAssignedObjectID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClass, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRelativeName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrObjectID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppIDispatch);
        
        /// <summary>
        /// Takes the same two BSTR arguments as Delete and also returns nothing beyond a possible
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ForceDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClassName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRelativeName);
        
        /// <summary>
        /// Both structures are ref with In, so they are copied to native code but not back. The two
        /// out ints are returned by the callee, one per structure, and the caller reads them to
        /// learn what happened to each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([System.Runtime.InteropServices.InAttribute()] ref tagRNA_DIR_ITEM pDirItem, [System.Runtime.InteropServices.InAttribute()] ref tagRNA_CHILD_LIST pChildList, out int pbTakenOwnershipOfDirItem, out int pbTakenOwnershipOfChildList);
        
        /// <summary>
        /// pDirItem is copied in only, and bTakeOwnership is a raw int passed unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetProperties([System.Runtime.InteropServices.InAttribute()] ref tagRNA_DIR_ITEM pDirItem, [System.Runtime.InteropServices.InAttribute()] int bTakeOwnership);
        
        /// <summary>
        /// Both pointers are raw IntPtr values passed as-is, so the caller must supply addresses
        /// the native side can write to and handle any memory it hands back; bDirtyOnly is a raw
        /// int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetProperties([System.Runtime.InteropServices.OutAttribute()] System.IntPtr ppStandardProperties, [System.Runtime.InteropServices.OutAttribute()] System.IntPtr pCustomPropertiesList, [System.Runtime.InteropServices.InAttribute()] int bDirtyOnly);
        
        /// <summary>
        /// Passes a 32-bit unsigned value straight through without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDirectoryInformation([System.Runtime.InteropServices.InAttribute()] uint dwDirectoryInformation);
        
        /// <summary>
        /// Returns the value stored through the setter path as an unsigned 32-bit int in the out
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDirectoryInformation(out uint pdwDirectoryInformation);
        
        /// <summary>
        /// Takes a 32-bit unsigned value by value and passes it through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDirectoryElement([System.Runtime.InteropServices.InAttribute()] uint pDirectoryElement);
        
        /// <summary>
        /// Reads the element value back through an out uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDirectoryElement(out uint pdwDirectoryElement);
        
        /// <summary>
        /// The property name is passed as an input BSTR; nothing is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveCustomProperty([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPropertyName);
        
        /// <summary>
        /// No arguments and no result; it forwards directly to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LockObjectMap();
        
        /// <summary>
        /// Forwarded with no arguments; as with the other void members, failure appears only as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnlockObjectMap();
        
        /// <summary>
        /// No arguments and no result apart from a possible exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveFromObjectMap();
        
        /// <summary>
        /// The identifier is passed by value as a GUID struct rather than as a string, unlike
        /// CreateWithAssignedObjectID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetCreationObjectID([System.Runtime.InteropServices.InAttribute()] System.Guid guidObjectID);
        
        /// <summary>
        /// Forwards with no arguments or result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CleanInternalDirectoryInformation();
        
        /// <summary>
        /// The application name crosses as a BSTR and the flag as the tagRNA_DIR_OBJECT_USAGE
        /// enum's underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RegisterUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrApplicationName, [System.Runtime.InteropServices.InAttribute()] tagRNA_DIR_OBJECT_USAGE nFlag);
        
        /// <summary>
        /// Same argument shape as RegisterUsage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrApplicationName, [System.Runtime.InteropServices.InAttribute()] tagRNA_DIR_OBJECT_USAGE nFlag);
        
        /// <summary>
        /// The name is passed by reference but marked In, so it is copied to native code and
        /// changes made there are not copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterAllUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrApplicationName, [System.Runtime.InteropServices.InAttribute()] tagRNA_DIR_OBJECT_USAGE nFlag);
        
        /// <summary>
        /// Returns the in-use result as an int and the descriptive text as an out BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryUsage([System.Runtime.InteropServices.InAttribute()] tagRNA_DIR_OBJECT_USAGE nFlag, out int pbInUse, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrUsageInformation);
        
        /// <summary>
        /// pdwNumDirObjectUsage is in/out, so the caller supplies a starting value and reads the
        /// updated one after the call; the usage array is in/out and marshaled as a C-style array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryUsageEx([System.Runtime.InteropServices.InAttribute()] tagRNA_DIR_OBJECT_USAGE nFlag, [System.Runtime.InteropServices.InAttribute()] int bExcludeLinks, [System.Runtime.InteropServices.InAttribute()] int bIncludeChildren, out int pbInUse, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwNumDirObjectUsage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPArray)] ref tagRNA_DIR_OBJECT_USAGE_INFO[] ppRNADirObjectUsageList);
        
        /// <summary>
        /// The two out string[] parameters use default COM array marshaling, so each arrives as a
        /// SAFEARRAY of BSTRs converted to a managed string array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HasUsage(out int pbHasUsage, out string[] ppsaPreventDeleteUsageDescriptions, out string[] ppsaPreventMoveAndRenameUsageDescriptions);
        
        /// <summary>
        /// The link class identifier is passed as a GUID struct, and direction and dependency as
        /// their enums' underlying integers; the new link comes back as a raw IUnknown object that
        /// the caller casts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateLink([System.Runtime.InteropServices.InAttribute()] System.Guid guidLinkCLSID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLinkName, [System.Runtime.InteropServices.InAttribute()] tagLinkDirection direction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrADsPathToReference, [System.Runtime.InteropServices.InAttribute()] tagLinkDependency dependency, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object pIUnkFTDLink);
        
        /// <summary>
        /// Takes only the link name as a BSTR and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveLink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLinkName);
        
        /// <summary>
        /// vFilter is converted to a VARIANT, and the enumerator comes back already typed as
        /// EnumLink through interface marshaling, so no cast is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void get__NewEnumLinks([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFilter, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out EnumLink ppIEnumLink);
        
        /// <summary>
        /// Returns an int result together with a SAFEARRAY of BSTR descriptions converted to a
        /// managed string array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsLinkSource(out int pbIsLinkSource, out string[] ppsaLinkDescriptions);
    }
}
