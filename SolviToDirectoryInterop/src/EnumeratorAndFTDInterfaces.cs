/*
 * Declares COM interop interfaces that the runtime binds to unmanaged objects by GUID; none has a
 * managed body, since every method is InternalCall and dispatches into the native object. The
 * enumerators share a Next/Skip/Reset/Clone cursor pattern: the caller passes a count and receives
 * up to that many items plus the number actually fetched. The FTD interfaces read named attributes
 * and resource strings, record and query usage, and walk groups and links, and some return
 * IUnknown or IEnumUnknown that callers then cast or enumerate. Vtable-based interfaces are called
 * by slot in declaration order, so members must not be reordered, and a failing HRESULT surfaces
 * as an exception because none uses PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Cursor over tagRNA_DIRECTORY_NAME_INFORMATION records, keyed by its GUID for QueryInterface.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("38B85738-16E5-4AC0-8647-C289E2AF85DA")]
    public interface IEnumRnaDirectoryNameInformation
    {
        /// <summary>
        /// The caller allocates the array and the callee fills it; only the first pnFetched entries
        /// are valid, and a value below nElems means the sequence ran out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In, MarshalAs(UnmanagedType.U4)] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray)] tagRNA_DIRECTORY_NAME_INFORMATION[] pDirectoryNameInformationList, out uint pnFetched);

        /// <summary>
        /// Moves the cursor forward by nElems without copying any records out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In, MarshalAs(UnmanagedType.U4)] uint nElems);

        /// <summary>
        /// Puts the cursor back at the first element so Next starts over.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// The second enumerator comes back typed as EnumRnaDirectoryNamesInformation rather than
        /// as this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumRnaDirectoryNamesInformation ppIEnumRnaDirectoryNameInformation);
    }

    /// <summary>
    /// Cursor that yields plain integer indices instead of structures.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E8D98721-3F3D-493E-B348-B82085ABE5AD")]
    public interface IEnumRnaIndex
    {
        /// <summary>
        /// pdwIndices is a single int, not an array, so one call yields one index value through it;
        /// pnFetched reports the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In, MarshalAs(UnmanagedType.U4)] uint nElems, out int pdwIndices, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In, MarshalAs(UnmanagedType.U4)] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// The copy is returned as EnumNEItemIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumNEItemIndex ppIEnumRnaIndex);
    }

    /// <summary>
    /// Cursor over tagRNA_NAMESPACE_EXTENSION entries, following the same pattern as the
    /// directory-name enumerator.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("EBB84693-A396-11D3-8A4E-0010A4EF348F")]
    public interface IEnumRnaNamespaceExtensions
    {
        /// <summary>
        /// As with the other Next methods, the caller sizes the array and reads back only pnFetched
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In, MarshalAs(UnmanagedType.U4)] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray)] tagRNA_NAMESPACE_EXTENSION[] pNamespaceExtensionClsidList, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In, MarshalAs(UnmanagedType.U4)] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// The copy is returned as EnumRegisteredNE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumRegisteredNE ppIEnumRnaNamespaceExtensions);
    }

    /// <summary>
    /// Uses the standard OLE IEnumString GUID, so it binds to any native string enumerator.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000101-0000-0000-C000-000000000046")]
    public interface IEnumString
    {
        /// <summary>
        /// It fills Next's vtable slot under another name; SizeParamIndex = 0 ties the array length
        /// to celt, and each element arrives as a wide string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteNext([In] uint celt, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0)] string[] rgelt, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// Returns another IEnumString over the same strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);
    }

    /// <summary>
    /// Uses the standard OLE IEnumUnknown GUID; IFTDGroup.Enumerate hands one of these out.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000100-0000-0000-C000-000000000046")]
    public interface IEnumUnknown
    {
        /// <summary>
        /// Each element is an IUnknown surfaced as object; cast it to the wanted interface, which
        /// queries the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteNext([In] uint celt, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex = 0)] object[] rgelt, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumUnknown ppenum);
    }

    /// <summary>
    /// Dual interface, so calls can bind early through the vtable or late through the listed
    /// DispIds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [Guid("71EC55C8-8D0B-41D8-97B9-E058120D1030")]
    public interface IFTDAction
    {
        /// <summary>
        /// Looks up a string attribute of the action by name and returns it as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);

        /// <summary>
        /// Resolves a resource string by name; the DispId is 3 here, not 4 as in IFTDActionGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResourceStringExt([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
    }

    /// <summary>
    /// Same two lookups as IFTDAction, but the resource string uses DispId 4.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("92C717EC-4BCD-4659-A215-E603B0D3F5B0")]
    public interface IFTDActionGroup
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResourceStringExt([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
    }

    /// <summary>
    /// Schema of a directory class: its properties, attributes, resource strings and queried
    /// child-node values.
    /// </summary>
    [ComImport]
    [Guid("F3A79FEE-AAE0-4C46-8034-F4A1B965B9EA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFTDClassSchema
    {
        /// <summary>
        /// Returns the FTDProperty that describes the named property of this class.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FTDProperty get_FTDProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropame);

        /// <summary>
        /// Unlike the string-only get_Attribute methods elsewhere, this one returns a VARIANT, so
        /// the managed result is object and may be any automation type.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_ResourceStringExt([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);

        /// <summary>
        /// Runs bstrQuery to select a child node, then returns that node's bstrAttributeName value
        /// through the out BSTR.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetChildNodeAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string bstrQuery, [In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [MarshalAs(UnmanagedType.BStr)] out string pbstrAttrValue);

        /// <summary>
        /// A new enumerator (IEnumFTDProperties) over the class's properties, as an IUnknown.
        /// </summary>
        object _NewEnumFTDProperties { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// Records which applications use a directory object and reports that usage; ComConversionLoss
    /// marks that the type library import lost some native type detail.
    /// </summary>
    [ComImport]
    [Guid("F73738FE-24D3-4A70-83BF-E9654BDE50F3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComConversionLoss]
    public interface IFTDClientUsage
    {
        /// <summary>
        /// Adds usage by bstrApplicationName of the kind given by nFlag; UnregisterUsage takes the
        /// same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrApplicationName, [In] tagRNA_DIR_OBJECT_USAGE nFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrApplicationName, [In] tagRNA_DIR_OBJECT_USAGE nFlag);

        /// <summary>
        /// The application name is passed by reference here, unlike in the single-usage calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterAllUsage([In, MarshalAs(UnmanagedType.BStr)] ref string pbstrApplicationName, [In] tagRNA_DIR_OBJECT_USAGE nFlag);

        /// <summary>
        /// Reports through the int pbInUse whether usage of kind nFlag exists, plus a descriptive
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryUsage([In] tagRNA_DIR_OBJECT_USAGE nFlag, out int pbInUse, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrUsageInformation);

        /// <summary>
        /// Both the count and the array are in/out by ref, so the callee can replace the array and
        /// set the count; read only pdwNumDirObjectUsage entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryUsageEx([In] tagRNA_DIR_OBJECT_USAGE nFlag, [In] int bExcludeLinks, [In] int bIncludeChildren, out int pbInUse, [In][Out] ref uint pdwNumDirObjectUsage, [In][Out, MarshalAs(UnmanagedType.LPArray)] ref tagRNA_DIR_OBJECT_USAGE_INFO[] ppRNADirObjectUsageList);
    }

    [ComImport]
    [Guid("4C448DA7-DF91-4216-B069-6B00AD6C9C64")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTDClientUsage2
    {
        /// <summary>
        /// With no MarshalAs, the string arrays travel as SAFEARRAYs and hold text for usages that
        /// block delete and that block move or rename.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HasUsage(out int pbHasUsage, out string[] ppsaPreventDeleteUsageDescriptions, out string[] ppsaPreventMoveAndRenameUsageDescriptions);
    }

    [ComImport]
    [Guid("E60B5CA8-5353-48B7-A64A-7AD75AB28BE3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTDComputers
    {
        /// <summary>
        /// Returns the named computer as an untyped IUnknown that the caller casts to the interface
        /// it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetComputer([In, MarshalAs(UnmanagedType.BStr)] string bstrComputerName, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkFTDComputer);
    }

    [ComImport]
    [Guid("E7A6A8E3-558C-437B-9E1B-48E6FD854396")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTDGroup
    {
        /// <summary>
        /// Tests whether the given object, passed as IUnknown, belongs to the group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsInGroup([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkADs, out int pbIsInGroup);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCount([MarshalAs(UnmanagedType.I4)] out int plCount);

        /// <summary>
        /// Members come back through the IEnumUnknown declared above and are read with RemoteNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enumerate([MarshalAs(UnmanagedType.Interface)] out IEnumUnknown pIEnumUnknown);
    }

    [ComImport]
    [Guid("4ECD7B30-5555-46E3-978E-C58F01CDB664")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTDGroupFilter
    {
        /// <summary>
        /// The filter is a VARIANT; GetFilter returns the same kind of value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilter([In, MarshalAs(UnmanagedType.Struct)] object vFilter);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFilter([MarshalAs(UnmanagedType.Struct)] out object pvFilter);
    }

    /// <summary>
    /// A link between two directory objects, with named properties, a class id and a dependency
    /// check.
    /// </summary>
    [ComImport]
    [Guid("7F3D22F9-5D28-479B-B736-4E98D765A89D")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTDLink
    {
        /// <summary>
        /// tagLinkDirection picks which end of the link to fetch; that object comes back as
        /// IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetObject([In] tagLinkDirection direction, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk);

        /// <summary>
        /// Properties are read and written by name as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [MarshalAs(UnmanagedType.Struct)] out object pvPropertyValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [In, MarshalAs(UnmanagedType.Struct)] object vPropertyValue);

        /// <summary>
        /// The class id comes back as a BSTR string, not as a Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClass([MarshalAs(UnmanagedType.BStr)] out string pbstrCLSID);

        /// <summary>
        /// bool uses the default 4-byte BOOL marshaling for its out value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HasStrongDependencies(out bool pvbHasStrongDependencies);
    }

    [ComImport]
    [Guid("5D08F480-23D6-4E5C-8BA8-B2632981F49E")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTDLinks2
    {
        /// <summary>
        /// Reports whether the object is a link source; descriptions return as a SAFEARRAY of
        /// strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsLinkSource(out int pbIsLinkSource, out string[] ppsaLinkDescriptions);
    }

    /// <summary>
    /// Dual interface with the same DispIds as IFTDActionGroup, 2 for attributes and 4 for resource
    /// strings.
    /// </summary>
    [ComImport]
    [Guid("8E8F0CC3-2EE2-4F85-B8BF-A9FE5EE45164")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFTDProperty
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResourceStringExt([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
    }
}
