/*
 * Declares the ADSI interfaces the directory interop builds on. IADs covers an object's identity
 * and property cache, and IADsContainer its children. IADsPropertyList, IADsPropertyEntry and
 * IADsPropertyValue2 expose the cache as entries and values. IADsOpenDSObject opens objects under
 * other credentials, and IADsDeleteOps deletes them. All are dual, so early-bound calls use vtable
 * slots after IDispatch's seven in declaration order while late-bound calls use the DispIds; both
 * must stay as declared.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.ActiveDS.Interop
{
    /// <summary>
    /// The base interface of every directory object: its identity and its property cache. The
    /// DispIds 2 to 14 are the ones the coclasses show; Put and PutEx change only the cache until
    /// SetInfo writes it back.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADs
    {
        /// <summary>
        /// Name is relative to the parent container, while ADsPath below is the full path, the form
        /// that OpenDSObject takes as lpszDNName.
        /// </summary>
        [DispId(2)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        string Class { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        string GUID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(5)]
        string ADsPath { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Parent is the ADsPath of the containing object, so opening it reaches the container and
        /// through it the siblings.
        /// </summary>
        [DispId(6)]
        string Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7)]
        string Schema { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// GetInfo reloads the whole cache from the store and drops any Put or PutEx that SetInfo
        /// has not yet written, so calling it between a Put and SetInfo loses that change.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInfo();

        /// <summary>
        /// For an object made by IADsContainer.Create, nothing exists in the store until SetInfo
        /// runs.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInfo();

        /// <summary>
        /// Get loads the cache through an implicit GetInfo if the cache is still empty. It returns
        /// a single value for a single-valued property and an object array for a multi-valued one.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// Put replaces the whole cached value; to add or drop single values of a multi-valued
        /// property, use PutEx.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// GetEx always returns an array, even for one value, which saves callers a type test on
        /// the result.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetEx([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// lnControlCode is the ADSI property operation: 1 clears the property, 2 replaces it, 3
        /// appends the values in vProp and 4 deletes them; vProp holds an array of values.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutEx([In] int lnControlCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// GetInfoEx loads only the properties named in the vProperties array and leaves the rest
        /// of the cache as it is; lnReserved is passed as 0.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
    }

    /// <summary>
    /// A directory object that holds children. GetEnumerator walks them, limited by Filter; the
    /// child names are relative to this container.
    /// </summary>
    [ComImport]
    [Guid("001677D0-FD16-11CE-ABC4-02608C9E7553")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADsContainer : IEnumerable
    {
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT as an
        /// IEnumerator, so foreach over a container yields its children as wrapped COM objects.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Filter holds an array of class names; set it before GetEnumerator so the walk returns
        /// only children of those classes.
        /// </summary>
        [DispId(3)]
        object Filter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(4)]
        object Hints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// GetObject binds to an existing child by class and relative name and returns an
        /// IDispatch, which the caller casts to IADs or another interface.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetObject([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);

        /// <summary>
        /// Create gives an object that lives only in its cache: set the mandatory properties with
        /// Put, then call SetInfo, or no child appears in the store.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Create([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CopyHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// SourceName is an ADsPath. Moving an object that already lives in this container under a
        /// new NewName renames it in place.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object MoveHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
    }

    /// <summary>
    /// The object's property cache seen as a list. Next, Skip and Reset share one cursor.
    /// </summary>
    [ComImport]
    [Guid("C6F602B6-8F69-11D0-8528-00C04FD8D503")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADsPropertyList
    {
        [DispId(2)]
        int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Next();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int cElements);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers can index the list
        /// directly by name or position.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object varIndex);

        /// <summary>
        /// lnADsType names the ADSTYPE in which the values come back. The result is a VARIANT
        /// holding the matching property entry.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPropertyItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

        /// <summary>
        /// varData holds an IADsPropertyEntry whose ControlCode says how the entry changes the
        /// cache. As with Put, nothing reaches the store before SetInfo.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varEntry);

        /// <summary>
        /// PurgePropertyList empties the whole cache, so a later Get loads it again from the store.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PurgePropertyList();
    }

    /// <summary>
    /// Opens a directory object under the given credentials instead of the caller's own.
    /// </summary>
    [ComImport]
    [Guid("DDF2891E-0F9C-11D0-8AD4-00C04FD8D503")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADsOpenDSObject
    {
        /// <summary>
        /// The returned object is bound to lpszUserName and lpszPassword rather than to the
        /// caller's identity. lnReserved carries the ADSI authentication flags.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object OpenDSObject([In, MarshalAs(UnmanagedType.BStr)] string lpszDNName, [In, MarshalAs(UnmanagedType.BStr)] string lpszUserName, [In, MarshalAs(UnmanagedType.BStr)] string lpszPassword, [In] int lnReserved);
    }

    /// <summary>
    /// Deletes the object itself, together with its children.
    /// </summary>
    [ComImport]
    [Guid("B2BD0902-8878-11D1-8C21-00C04FD8D503")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADsDeleteOps
    {
        /// <summary>
        /// lnFlags is passed as 0. Because children go too, this removes a whole subtree in one
        /// call.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteObject([In] int lnFlags);
    }

    /// <summary>
    /// One entry of the property cache: its name, type, control code and values. The accessors
    /// stand as get_ and set_ methods, as in the property entry coclass.
    /// </summary>
    [ComImport]
    [Guid("05792C8E-941F-11D0-8529-00C04FD8D503")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADsPropertyEntry
    {
        /// <summary>
        /// Clear empties the name, type, control code and values, so the entry can be filled again
        /// and reused.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();

        /// <summary>
        /// Each get_ and set_ pair shares a DispId, as a property's accessors do, with the getter
        /// first. These methods must keep this vtable order.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Name([In, MarshalAs(UnmanagedType.BStr)] string retval);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_ADsType();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ADsType([In] int retval);

        /// <summary>
        /// The control code uses the same operation values as IADs.PutEx and tells PutPropertyItem
        /// how to apply the entry.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_ControlCode();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ControlCode([In] int retval);

        /// <summary>
        /// Values is a VARIANT array of property value objects, one for each value of the property.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Values();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Values([In, MarshalAs(UnmanagedType.Struct)] object retval);
    }

    /// <summary>
    /// A property value read and written as a VARIANT of the given ADSTYPE.
    /// </summary>
    [ComImport]
    [Guid("306E831C-5BC7-11D1-A3B8-00C04FB950DC")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADsPropertyValue2
    {
        /// <summary>
        /// lnADsType is passed by reference, so the callee can write back the type it actually used
        /// for the returned VARIANT.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetObjectProperty([In, Out] ref int lnADsType);

        /// <summary>
        /// PutObjectProperty stores vProp as the given ADSTYPE; the type must fit the VARIANT's
        /// contents or the call fails with a COMException.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutObjectProperty([In] int lnADsType, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
    }
}
