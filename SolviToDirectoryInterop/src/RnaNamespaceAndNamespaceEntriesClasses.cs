/*
 * Declares two COM-imported classes. None of their members has a managed body: each extern call is
 * routed by the runtime to the COM object created from the CLSID in that class's Guid attribute.
 * RnaNamespaceClass puts many COM interfaces on one object, covering property access, container
 * operations, opening objects with credentials or security tokens, moniker parsing,
 * connection-point events and service setup. RnaNamespaceEntriesClass offers only enumeration.
 * Strings cross the boundary as BSTRs and object arguments as VARIANTs, so the MarshalAs
 * attributes and DispIds must match the COM side exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members
    /// through the implemented interfaces. FCanCreate lets `new` create the COM object from the
    /// CLSID. ComSourceInterfaces names the event interface, and the string ends in a double null
    /// because that attribute takes a null-separated list.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("5921C682-78E8-11D3-89EC-000000000000"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents\0\0"), ComImport]
    public class RnaNamespaceClass : SolviTo.ActiveDS.Interop.IADs, RnaNamespace, IRnaNamespaceEvents_Event, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsOpenDSObject, IFTOpenDSObject, IParseDisplayName, IConnectionPointContainer, IRnaServiceInitialize, IRnaNamespace, IFTDScopeConfiguration
    {
        /// <summary>
        /// The read-only properties use fixed DispIds 2 through 7, which late-bound callers rely
        /// on. Each read is a fresh call into COM, because an extern accessor has no backing field.
        /// </summary>
        public virtual extern string Name {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        public virtual extern string Class {
        [SpecialName, DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        public virtual extern string GUID {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        public virtual extern string ADsPath {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        public virtual extern string Parent {
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        public virtual extern string Schema {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        /// <summary>
        /// GetInfo and SetInfo take no arguments and return nothing, so the COM object alone
        /// decides what state they read or write.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void GetInfo();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetInfo();
        /// <summary>
        /// The VARIANT returned by COM is converted to a managed object. The caller must inspect
        /// its runtime type, because the signature gives no type.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// DispId 0xb is 11 written in hex, continuing the 8 to 14 sequence of this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0xb)]
        public virtual extern void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// lnControlCode is passed through unchanged as a plain int, so the managed side does not
        /// check its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(13)]
        public virtual extern void PutEx([In] int lnControlCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// vProperties travels as a VARIANT. lnReserved is forwarded exactly as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
        /// <summary>
        /// Count and GetEnumerator carry no DispId here, so only their interface slots decide how
        /// COM reaches them.
        /// </summary>
        public virtual extern int Count {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        get; }
        /// <summary>
        /// The custom marshaler wraps the COM enumerator as a managed IEnumerator, which is what
        /// lets foreach walk the container. TypeLibFunc value 1 is the FRestricted flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Filter and Hints pass values both ways as VARIANTs. A value that is set is not kept on
        /// the managed side, and each read asks the COM object again.
        /// </summary>
        public virtual extern object Filter {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        public virtual extern object Hints {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// GetObject, Create, CopyHere and MoveHere return a bare IDispatch object, so callers must
        /// cast it to a specific interface or bind late.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern object Create([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        /// <summary>
        /// Delete returns nothing. Any failure reported by COM reaches the caller as an exception,
        /// not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        /// <summary>
        /// Two OpenDSObject overloads come from different interfaces. This one returns the object,
        /// while the next one hands it back through an out parameter. The compiler picks between
        /// them by the argument list: a Guid in the second position selects the other overload.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern object OpenDSObject([In, MarshalAs(UnmanagedType.BStr)] string lpszDNName, [In, MarshalAs(UnmanagedType.BStr)] string lpszUserName, [In, MarshalAs(UnmanagedType.BStr)] string lpszPassword, [In] int lnReserved);
        /// <summary>
        /// guidScopeCLSID is passed by value, and the token is a BSTR like the other strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void OpenDSObject([In, MarshalAs(UnmanagedType.BStr)] string bstrADsPath, [In] Guid guidScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrSecurityToken, [In] int lnReserved, [MarshalAs(UnmanagedType.IDispatch)] out object ppIDispatch);
        /// <summary>
        /// Security tokens are stored and fetched per scope Guid, so Get and Set must use the same
        /// Guid to refer to the same token.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetSecurityToken([In] Guid guidScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrSecurityToken);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetSecurityToken([In] Guid guidScopeCLSID, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrSecurityToken);
        /// <summary>
        /// ResetToSessionUser takes only the scope Guid and no token.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetToSessionUser([In] Guid clsidScope);
        /// <summary>
        /// Under the IParseDisplayName contract, pchEaten counts the characters of pszDisplayName
        /// that were used to build ppmkOut. The name is sent as an LPWStr, not a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, [Out] out uint pchEaten, [Out, MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkOut);
        /// <summary>
        /// EnumConnectionPoints and FindConnectionPoint expose the connection points through which
        /// the IRnaNamespaceEvents_Event events are delivered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void EnumConnectionPoints([Out, MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppenum);
        /// <summary>
        /// riid is passed by ref because the COM signature takes a pointer to the interface ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FindConnectionPoint([In] ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);
        /// <summary>
        /// serviceParams is a single VARIANT, so any structure inside it is defined entirely by the
        /// COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InitializeService([In, MarshalAs(UnmanagedType.Struct)] object serviceParams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void UninitializeService();
        /// <summary>
        /// The double underscore in the name is part of the COM method name. The result comes back
        /// through an out IEnumString, which yields plain strings rather than VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void get__NewEnumNames([MarshalAs(UnmanagedType.Interface)] out IEnumString ppIEnumNames);
        /// <summary>
        /// The answer arrives as an int, not a bool, so callers must interpret the value
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void IsScopeConfigured([In] Guid guidScopeCLSID, [Out] out int pbScopeConfigured);
    }

    /// <summary>
    /// This class is created from its own CLSID and exposes nothing except IEnumerable, so
    /// enumeration is the only way to read its entries.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C8D91B73-8191-438F-97AC-081A4F862B68"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RnaNamespaceEntriesClass : IRnaNamespaceEntries, RnaNamespaceEntries, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum dispatch ID, the one automation clients ask for when
        /// they start a For Each loop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
