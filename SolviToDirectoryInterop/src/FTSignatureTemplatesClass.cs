/*
 * Wraps a COM directory object as a .NET class: constructing it creates the native object, and
 * each member call is passed by the runtime to that object. No member has a managed body; the
 * attributes set how strings travel as BSTRs, objects as VARIANTs and enumerators as IEnumVARIANT.
 * The ADSI-style members share one property cache: GetInfo fills it, Get, Put and the
 * property-list members read or change it, and SetInfo writes it back. Container members find,
 * create and remove children by class name and relative name. The other interfaces cover error
 * info, type info, events and custom marshaling.
 */
namespace SolviTo.Directory.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes `new FTSignatureTemplatesClass()` activate the COM class with
    /// that CLSID instead of building a managed object, so changing the Guid binds the wrapper to a
    /// different class. With ClassInterfaceType.None no class interface is generated, and callers
    /// reach members through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9ACB87FE-02E7-4F60-A627-C46809ECCEA2")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class FTSignatureTemplatesClass : SolviTo.ActiveDS.Interop.IADs, FTSignatureTemplates, IRnaNamespaceEvents_Event, IFTDSignatureTemplates, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// DispId values are the dispatch identifiers used by late-bound callers; they must match
        /// the COM type library, or IDispatch calls land on the wrong member.
        /// </summary>
        [DispId(2)]
        public virtual extern string Name
        {
            // An extern accessor marked InternalCall has its body supplied by the runtime, which
            // calls the COM object and converts the returned BSTR to a string.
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
        /// Reloads the property cache from the directory, which replaces cached values, including
        /// any Put changes not yet committed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();

        /// <summary>
        /// Commits cached changes; until this runs, edits made with Put, PutEx or PutPropertyItem
        /// exist only in the cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetInfo();

        /// <summary>
        /// UnmanagedType.Struct passes the value as a VARIANT, so the returned object's type
        /// follows the variant the COM side sends back, such as an object[] for a multi-valued
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Put([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// Unlike Get, this returns an array even when the property holds a single value, so
        /// callers can always iterate the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// lnControlCode selects the operation applied to the property (such as clearing,
        /// replacing, appending or removing values), and vProp holds the values for that operation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PutEx([In] int lnControlCode, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// Loads only the properties named in vProperties into the cache, instead of the full set
        /// that GetInfo loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetInfoEx([In] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

        public virtual extern int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The custom marshaler wraps the COM IEnumVARIANT in an IEnumerator, which is what lets
        /// foreach walk the container's children; FRestricted hides the member from type-library
        /// browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Restricts which child classes enumeration returns, so it has to be set before
        /// GetEnumerator is called.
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
        /// Names the properties to load for the children returned by enumeration.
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

        /// <summary>
        /// Returns the child as IDispatch, giving a late-bound wrapper that callers cast to the
        /// interface they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

        /// <summary>
        /// The new child exists only in memory until SetInfo is called on the returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In] [MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In] [MarshalAs(UnmanagedType.BStr)] string NewName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In] [MarshalAs(UnmanagedType.BStr)] string NewName);

        public virtual extern int PropertyCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Next, Skip and Reset share one cursor over the property cache: Next returns the entry at
        /// the cursor and advances it, Skip moves it ahead by cElements, and Reset returns it to
        /// the first entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int cElements);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In] [MarshalAs(UnmanagedType.Struct)] object varIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In] [MarshalAs(UnmanagedType.Struct)] object varData);

        /// <summary>
        /// Removes one entry from the cache; PurgePropertyList below clears every entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In] [MarshalAs(UnmanagedType.Struct)] object varEntry);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();

        /// <summary>
        /// Declared as void without PreserveSig, so a failing HRESULT is thrown as an exception,
        /// while S_FALSE, a success code, returns normally just like S_OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref System.Guid riid);

        /// <summary>
        /// The marshaler turns the returned ITypeInfo into a System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out System.Guid pGUID);

        /// <summary>
        /// On the sending side the IMarshal members run in order: GetUnmarshalClass, then
        /// GetMarshalSizeMax, then MarshalInterface writing to the stream. On the receiving side,
        /// UnmarshalInterface reads that same stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In] ref System.Guid riid, [In] System.IntPtr pv, [In] uint dwDestContext, [In] System.IntPtr pvDestContext, [In] uint mshlflags, out System.Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In] ref System.Guid riid, [In] System.IntPtr pv, [In] uint dwDestContext, [In] System.IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref System.Guid riid, [In] System.IntPtr pv, [In] uint dwDestContext, [In] System.IntPtr pvDestContext, [In] uint mshlflags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref System.Guid riid, out System.IntPtr ppv);

        /// <summary>
        /// Frees marshaled data in a stream that will never be unmarshaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        /// <summary>
        /// Cuts off remote clients connected through earlier marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }
}
