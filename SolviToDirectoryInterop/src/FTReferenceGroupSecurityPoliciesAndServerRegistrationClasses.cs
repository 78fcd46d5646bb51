/*
 * Declares four creatable COM classes whose members have no managed bodies. The runtime routes
 * every call to the native object created from the class GUID, so all behavior and state live on
 * the native side. The first two classes share one surface: named attribute access, a load and
 * store pair, a cursor-style property list, error-info and class-info queries, and custom
 * marshaling hooks. The first class also adds group membership, enumeration and a filter. The last
 * two register and unregister lists of server computers, one using account names and passwords and
 * the other a caller-supplied token object. No member sets PreserveSig, so a failing HRESULT from
 * any call surfaces as a managed exception rather than a return code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Writing new on this class asks COM for the object with this CLSID. ClassInterfaceType.None
    /// adds no class interface of its own, so members are reached through the listed interfaces.
    /// The ComSourceInterfaces string lists outgoing event interfaces, separated by null
    /// characters, so the runtime can hook managed event handlers to the object's connection
    /// points.
    /// </summary>
    [ComImport, Guid("D1E17B6D-F953-4E3E-A086-1C8D7765CB06"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class FTReferenceGroupClass : SolviTo.ActiveDS.Interop.IADs, SolviTo.Directory.Interop.FTReferenceGroup, SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, SolviTo.Directory.Interop.IFTDGroup, SolviTo.Directory.Interop.IFTDGroupFilter, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// DispIds 2 to 7 are read-only string properties with getters only. Each BSTR the native
        /// side returns is copied into a managed string and then freed by the marshaler, and a null
        /// BSTR arrives as null.
        /// </summary>
        [DispId(2)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        public virtual extern string Class { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(5)]
        public virtual extern string ADsPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        public virtual extern string Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7)]
        public virtual extern string Schema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// GetInfo and SetInfo take no arguments and return nothing, so their effect can be seen
        /// only through later calls on the same instance, such as Get or the string properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void GetInfo();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetInfo();

        /// <summary>
        /// The VARIANT result is converted to its managed counterpart. For example, a VT_BSTR value
        /// arrives as string and a SAFEARRAY of VARIANT arrives as object[], so callers must check
        /// the runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
        public virtual extern void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// lnControlCode is passed through unchanged, and its meaning is decided natively. vProp is
        /// marshaled as a VARIANT, so a managed object[] becomes a SAFEARRAY of VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(13)]
        public virtual extern void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// lnReserved goes across as a plain 32-bit integer, with no check on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
        public virtual extern void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

        /// <summary>
        /// This member has no DispId, so it is reachable only through the vtable-bound group
        /// interface and not by late-bound name lookup. Any COM-visible object can be passed as
        /// IUnknown, and a managed object gets a COM callable wrapper. The answer arrives as an
        /// int, so callers compare it with zero themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void IsInGroup([In][MarshalAs(UnmanagedType.IUnknown)] object pIUnkADs, out int pbIsInGroup);

        /// <summary>
        /// The count comes back through an out parameter because the HRESULT slot carries status. A
        /// failure throws before plCount is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetCount(out int plCount);

        /// <summary>
        /// Each element the returned enumerator yields is a bare IUnknown, which the caller must
        /// cast to the interface it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Enumerate([Out][MarshalAs(UnmanagedType.Interface)] out SolviTo.Directory.Interop.IEnumUnknown pIEnumUnknown);

        /// <summary>
        /// SetFilter and GetFilter both move the filter as a VARIANT. The filter is held by the
        /// native object, so it affects later calls on this same instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetFilter([In][MarshalAs(UnmanagedType.Struct)] object vFilter);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetFilter([Out][MarshalAs(UnmanagedType.Struct)] out object pvFilter);

        /// <summary>
        /// PropertyCount, Next, Skip, Reset and Item form the property-list surface. Next, Skip and
        /// Reset take no position argument, so the cursor they move is native state shared by all
        /// code holding this instance.
        /// </summary>
        public virtual extern int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int cElements);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// varIndex is a VARIANT, so either an int (VT_I4) or a string (VT_BSTR) marshals without
        /// conversion code. Which kinds the native object accepts is decided on its side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);

        /// <summary>
        /// lnADsType is passed as a plain int. The managed side does no range check on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

        /// <summary>
        /// varData crosses as a VARIANT, so the caller must supply an object the native side
        /// recognizes as a property entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PutPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varData);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varEntry);

        /// <summary>
        /// This call takes no arguments, so it acts on the whole list held by this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PurgePropertyList();

        /// <summary>
        /// Because the signature returns void, a success code such as S_FALSE is not told apart
        /// from S_OK: both return normally. Only failure codes throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);

        /// <summary>
        /// The custom marshaler turns the native ITypeInfo into a System.Type, so callers never
        /// handle the raw type-info pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([Out][MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        /// <summary>
        /// dwGuidKind is passed through as a selector. An unsupported kind comes back as a failure
        /// HRESULT and is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

        /// <summary>
        /// The IMarshal members pass pv and pvDestContext as raw pointers. The runtime neither
        /// checks them nor manages their lifetime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

        /// <summary>
        /// Under the standard COM marshaling protocol, GetMarshalSizeMax sizes the stream before
        /// MarshalInterface writes to it. The receiving side then calls UnmarshalInterface, or
        /// calls ReleaseMarshalData if it abandons the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

        /// <summary>
        /// ppv is a raw interface pointer that the runtime does not wrap. Under COM rules the
        /// caller owns its reference and must release it, for example with Marshal.Release, or wrap
        /// it with Marshal.GetObjectForIUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }

    /// <summary>
    /// Its members carry the same dispatch IDs as the matching members of the group class, so
    /// late-bound code written for the shared members works against either class.
    /// </summary>
    [ComImport, Guid("3EDB61E4-358F-44B5-AF6F-CB00E5749975"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class FTSecurityPoliciesClass : SolviTo.ActiveDS.Interop.IADs, SolviTo.Directory.Interop.FTSecurityPolicies, SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, SolviTo.Directory.Interop.IFTDSecurityPolicies, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        [DispId(2)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        public virtual extern string Class { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(5)]
        public virtual extern string ADsPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        public virtual extern string Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7)]
        public virtual extern string Schema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// GetInfo and SetInfo behave as in the group class. Nothing on the managed side remembers
        /// whether a load happened before a store.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void GetInfo();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetInfo();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
        public virtual extern void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(13)]
        public virtual extern void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
        public virtual extern void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

        /// <summary>
        /// The cursor behind Next, Skip and Reset belongs to this native instance alone, separate
        /// from any group object's cursor.
        /// </summary>
        public virtual extern int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int cElements);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PutPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varData);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varEntry);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PurgePropertyList();

        /// <summary>
        /// As in the group class, S_OK and S_FALSE both return normally, so this method cannot
        /// report the difference to callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([Out][MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

        /// <summary>
        /// The stream is borrowed for the call only. This wrapper does not close or rewind it, so
        /// positioning is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }

    /// <summary>
    /// This class exposes only three dispatch members, numbered 1 to 3, and has no event source or
    /// marshaling hooks.
    /// </summary>
    [ComImport, Guid("641547A3-3457-4C66-933D-FB46A107BAAB"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FTServerRegistrationClass : IFTServerRegistration, SolviTo.Directory.Interop.FTServerRegistration
    {
        /// <summary>
        /// pbstrServerComputers is marshaled as a one-dimensional SAFEARRAY of BSTR. For example,
        /// new[] { "a", "b" } becomes an array of two BSTRs. The [In] attribute limits marshaling
        /// to the inbound direction, even though the parameter is passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        public virtual extern void RegisterServerComputers([In][MarshalAs(UnmanagedType.BStr)] string bstrSourceNetworkScopeAdmin, [In][MarshalAs(UnmanagedType.BStr)] string bstrSourceNetworkScopeAdminPassword, [In][MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdmin, [In][MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdminPassword, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] ref string[] pbstrServerComputers);

        /// <summary>
        /// bstrScopeCLSID is a string rather than a Guid, so its text is handed across unchanged
        /// and its format is whatever the native side parses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        public virtual extern void UnregisterServerComputers([In][MarshalAs(UnmanagedType.BStr)] string bstrUser, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In][MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID);

        /// <summary>
        /// This method takes one credential pair and a scope string instead of separate source and
        /// destination credentials. The computer list is marshaled the same way as in
        /// RegisterServerComputers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        public virtual extern void RegisterServerComputersWithToken([In][MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdmin, [In][MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdminPassword, [In][MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] ref string[] pbstrServerComputers);
    }

    /// <summary>
    /// Like the public registration class, this class has no event source. It replaces account
    /// names and passwords with a token object passed as IUnknown.
    /// </summary>
    [ComImport, Guid("0E017C84-7E4A-491E-832B-2F6D9ED1F66E"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FTServerRegistrationInternalClass : IFTServerRegistrationInternal, SolviTo.Directory.Interop.FTServerRegistrationInternal
    {
        /// <summary>
        /// ppbstrSrvComputers is an out SAFEARRAY, so the marshaler builds a new managed string[]
        /// from what the native side returns and frees the native array. bAddComputers is a plain
        /// int flag whose values are interpreted natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        public virtual extern void RegisterServerComputersEx([In][MarshalAs(UnmanagedType.IUnknown)] object pIUnkSecurityToken, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] ref string[] pbstrServerComputers, [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppbstrSrvComputers, [In] int bAddComputers);

        /// <summary>
        /// The token goes across as IUnknown, so a managed object passed here is exposed through a
        /// COM callable wrapper for the length of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        public virtual extern void UnRegisterServerComputersEx([In][MarshalAs(UnmanagedType.IUnknown)] object pIUnkSecurityToken, [In][MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID);
    }
}
