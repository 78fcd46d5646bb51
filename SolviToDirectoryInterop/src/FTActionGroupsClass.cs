/*
 * Declares a runtime-callable wrapper for a COM class whose instances act as a directory object, a
 * container of child objects and a property list. None of its members have managed bodies: each
 * one is extern with InternalCall, so the runtime forwards the call to the COM object and converts
 * strings to and from BSTR and objects to and from VARIANT. The IADs members load and save a local
 * property cache. The IADsContainer members list, create, copy, move and delete children, with
 * Filter and Hints shaping the listing. The property-list members walk the cached entries with a
 * cursor that Next, Skip and Reset move.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SolviTo.ActiveDS.Interop;
    using SolviTo.Security.Interop;

    /// <summary>
    /// ComImport with this GUID makes constructing the class ask COM to create the coclass with
    /// that CLSID rather than allocate a managed object. ClassInterfaceType.None means callers
    /// reach it only through the listed interfaces. ComSourceInterfaces names IRnaNamespaceEvents
    /// as the outgoing event interface, which IRnaNamespaceEvents_Event exposes as .NET events.
    /// </summary>
    [ComImport]
    [Guid("C041D762-D52F-49EC-9054-143546B9589B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class FTActionGroupsClass : IADs, FTActionGroups, IRnaNamespaceEvents_Event, IFTDActionGroups, IADsContainer, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// DispId values 2 through 14 on the IADs members match the dispatch numbers those members
        /// carry in the IADs interface.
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
        public virtual extern string ADsPath
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string Schema
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Loads the property cache from the store. Values read by Get and GetEx come from that
        /// cache, so calling this also discards changes made with Put or PutEx that SetInfo has not
        /// yet saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();
        /// <summary>
        /// Writes the values staged by Put and PutEx back to the store. Until this runs, changes
        /// exist only in the local cache.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInfo();
        /// <summary>
        /// The VARIANT result comes back as object: a single value for a single-valued attribute,
        /// an array for a multi-valued one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// Unlike Get, this returns an array even when the attribute holds one value, so callers
        /// can treat single and multiple values the same way.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// lnControlCode picks the operation on the cached attribute (clearing, replacing,
        /// appending or deleting values), and vProp carries the values it applies to.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutEx([In] int lnControlCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// Loads only the attributes named in vProperties into the cache. The IADs contract expects
        /// zero for lnReserved.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
        /// <summary>
        /// Number of child objects the container reports.
        /// </summary>
        public virtual extern int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The custom marshaler wraps the returned IEnumVARIANT as an IEnumerator, so foreach over
        /// this object walks its children. FRestricted hides the member from type-library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// A VARIANT array of class names that limits which children enumeration returns.
        /// </summary>
        public virtual extern object Filter
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        public virtual extern object Hints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Binds to an existing child, found by its class and its name relative to this container,
        /// and returns it through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        /// <summary>
        /// Returns the new child object. Under the IADs contract it is not stored until SetInfo is
        /// called on that child.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Create([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
        /// <summary>
        /// SourceName is the path of the object to copy, and NewName is the relative name it gets
        /// here. MoveHere takes the same arguments but removes the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        /// <summary>
        /// Number of entries currently held in the property cache. It reflects only what GetInfo,
        /// GetInfoEx or Put have loaded.
        /// </summary>
        public virtual extern int PropertyCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Returns the entry under the cursor and advances it. Reset rewinds the cursor to the
        /// first entry, and Skip advances it by cElements.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Next();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// varIndex is either a property name or a zero-based position in the cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.Struct)] object varIndex);
        /// <summary>
        /// lnADsType names the value type in which the entry for bstrName is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);
        /// <summary>
        /// Adds or replaces a cache entry from varData. Like Put, this changes only the cache until
        /// SetInfo runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);
        /// <summary>
        /// Removes the cache entry given by varEntry. PurgePropertyList clears every entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// The custom marshaler turns the returned ITypeInfo into a managed Type describing the
        /// coclass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// dwGuidKind selects which GUID is wanted. IProvideClassInfo2 defines a kind for the
        /// default outgoing dispatch interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// COM calls these IMarshal members when it passes the object across apartments or
        /// processes. GetUnmarshalClass and GetMarshalSizeMax run first, MarshalInterface writes to
        /// pStm, the receiver calls UnmarshalInterface, and ReleaseMarshalData frees data that is
        /// never unmarshalled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In, MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In, MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, out IntPtr ppv);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In, MarshalAs(UnmanagedType.Interface)] IStream pStm);
        /// <summary>
        /// Asks the object to drop its remote connections. dwReserved is a reserved argument of the
        /// IMarshal contract.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }
}
