/*
 * Declares the COM interfaces a directory entry exposes beyond IADs: where it sits (ancestors,
 * storage location, scope), which namespace extensions and services it has, the files it keeps in
 * storage, how a container lists, creates and deletes children, the raw item data the client
 * keeps, its links and its extended properties. All are IUnknown-based imports, so method order is
 * vtable order and must not change. No method uses PreserveSig, so a failing HRESULT reaches the
 * caller as an exception. Yes/no results come back as int COM BOOLs, where nonzero means true.
 * Objects handed out as IUnknown or IDispatch arrive as object and must be cast to the matching
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Where a directory entry stands: its ancestors, its storage and its scope. The members and
    /// their order are the ones RnaLeafClass and RnaContainerClass show.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("2A39518A-51D2-4977-9743-4DF8BCE74C09")]
    public interface IRnaDirectoryEntry
    {
        /// <summary>
        /// which is the RNADIR_ANCESTOR value, declared as the enum of this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAncestorObject([In, ComAliasName("SolviTo.Directory.Interop.RNADIR_ANCESTOR")] __MIDL_IRnaDirectoryEntry_0001 which, [MarshalAs(UnmanagedType.IDispatch)] out object ppIDispatch);

        /// <summary>
        /// The BSTR comes back as a managed string, and the interop layer frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetStorageLocation([MarshalAs(UnmanagedType.BStr)] out string pbstrPathStorageLocation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCurrentScopeName([MarshalAs(UnmanagedType.BStr)] out string pbstrScopeName);

        /// <summary>
        /// The scope's CLSID comes back as text, not as a Guid; code that needs a Guid must parse
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCurrentScopeCLSID([MarshalAs(UnmanagedType.BStr)] out string pbstrScopeCLSID);

        /// <summary>
        /// With no MarshalAs, the out array uses the default marshaling for an array on a COM
        /// interface, a SAFEARRAY of VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInheritedCustomPropertyValues([In, MarshalAs(UnmanagedType.BStr)] string bstrCustomPropertyName, out object[] ppsaCustomPropertyValues);
    }

    /// <summary>
    /// The namespace extensions a directory entry supports, and the services bound through it.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("9704D8E3-D6E5-4C6F-8FA2-31165A7AEF84")]
    public interface IRnaServiceManagement
    {
        /// <summary>
        /// Registers an extension under a name together with its CLSID as text.
        /// RemoveNamespaceExtension then takes the name alone, and GetCLSIDForNamespaceExtension
        /// maps the name back to the CLSID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNamespaceExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceExtension, [In, MarshalAs(UnmanagedType.BStr)] string bstrClsidNamespaceExtension);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveNamespaceExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceExtension);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumberOfSupportedNamespaceExtensions(out uint pdwNumberOfSupportedNamespaceExtensions);

        /// <summary>
        /// Looks up by CLSID text; IsNamespaceExtensionSupportedByName below does the same by name.
        /// Both report a COM BOOL, nonzero for supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsNamespaceExtensionSupportedByCLSID([In, MarshalAs(UnmanagedType.BStr)] string bstrClsidNamespaceExtension, out int pbNamespaceExtensionSupported);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsNamespaceExtensionSupportedByName([In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceExtension, out int pbNamespaceExtensionSupported);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCLSIDForNamespaceExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceExtension, [MarshalAs(UnmanagedType.BStr)] out string pbstrClsidNamespaceExtension);

        /// <summary>
        /// The enumerator arrives as a bare IUnknown; EnumRegisteredNE, which extends
        /// IEnumRnaNamespaceExtensions, is the typed view to cast it to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void get__NewEnumNamespaceExtensions([MarshalAs(UnmanagedType.IUnknown)] out object ppIEnumRnaNamespaceExtensions);

        /// <summary>
        /// serviceParameters crosses as a VARIANT. pIUnkOuter is the COM aggregation outer unknown,
        /// null when not aggregating, and the bound service comes back as a bare IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BindToService([In, MarshalAs(UnmanagedType.BStr)] string bstrServiceName, [In, MarshalAs(UnmanagedType.BStr)] string bstrClsidService, [In, MarshalAs(UnmanagedType.Struct)] object serviceParameters, [In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkOuter, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkRnaService);
    }

    /// <summary>
    /// The files a directory entry keeps in the directory's storage, fetched to and saved from
    /// local paths.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("2BF2094D-9252-42F4-9516-14D3B6374B8B")]
    public interface IFTDStorageManagement
    {
        /// <summary>
        /// Takes a file name plus a storage folder path and returns the local path.
        /// GetFileFromStorageEx below also reports a tagFILE_STORAGE_STATUS.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFileFromStorage([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.BStr)] out string pbstrPathToLocalFile);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFileFromStorageEx([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath, out tagFILE_STORAGE_STATUS pFileStorageStatus, [MarshalAs(UnmanagedType.BStr)] out string pbstrPathToLocalFile);

        /// <summary>
        /// Unlike its neighbours, this takes a local path rather than a bare file name, alongside
        /// the storage folder path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveFileToStorage([In, MarshalAs(UnmanagedType.BStr)] string bstrPathToLocalFile, [In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteFileFromStorage([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLocalStorageFilePath([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.BStr)] out string pbstrPathToLocalFile);

        /// <summary>
        /// File and folder names come back as enumerators typed only as IUnknown, so a cast is
        /// needed before enumerating.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryNames([In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkEnumFileNames);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryFolders([In, MarshalAs(UnmanagedType.BStr)] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkEnumFolderNames);
    }

    /// <summary>
    /// The container's own view of its children: by name, by count and through a filter.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("28331A3A-B2F1-4E9C-9156-7DDDBB6F1C41")]
    public interface IRnaContainer
    {
        /// <summary>
        /// dwNumObjects names are read from pIEnumNames; both out arrays must hold that many
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetObjects([In] uint dwNumObjects, [In, MarshalAs(UnmanagedType.Interface)] IEnumString pIEnumNames, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IDispatch)] object[] pIDispObjects, [Out, MarshalAs(UnmanagedType.LPArray)] uint[] pResults);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void HasChildren(out int pbHasChildren);

        /// <summary>
        /// vFilter crosses as a VARIANT, and a null object goes as VT_EMPTY. The same filter form
        /// serves get_CountWithFilter and get__NewEnumWithFilter below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HasChildrenWithFilter([In, MarshalAs(UnmanagedType.Struct)] object vFilter, out int pbHasChildren);

        /// <summary>
        /// The getter of the filtered count property, declared as a method with the count in an out
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void get_CountWithFilter([In, MarshalAs(UnmanagedType.Struct)] object vFilter, out int lpCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void get__NewEnumWithFilter([In, MarshalAs(UnmanagedType.Struct)] object vFilter, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkEnumerator);
    }

    /// <summary>
    /// Creation with a chosen object id, and deletion that does not stop at children.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("BC735364-C11E-45CE-98B4-8B63DA454A25")]
    public interface IRnaContainer2
    {
        /// <summary>
        /// The object id goes in as text, unlike SetCreationObjectID below, which takes a Guid. The
        /// new object comes back through IDispatch as a bare object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateWithAssignedObjectID([In, MarshalAs(UnmanagedType.BStr)] string bstrClass, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName, [In, MarshalAs(UnmanagedType.BStr)] string bstrObjectID, [MarshalAs(UnmanagedType.IDispatch)] out object ppIDispatch);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ForceDelete([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
    }

    /// <summary>
    /// The raw contents of a directory entry as the directory client keeps them: its item, its
    /// child list and its place in the object map.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("6A3F75C7-06B6-431A-B347-0DF29AE65661")]
    public interface IRnaDirectoryEntryContents
    {
        /// <summary>
        /// The item and the child list both go in by reference. Each of the two out ints is a COM
        /// BOOL that answers for one of them: the first for pDirItem, the second for pChildList.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh([In] ref tagRNA_DIR_ITEM pDirItem, [In] ref tagRNA_CHILD_LIST pChildList, out int pbTakenOwnershipOfDirItem, out int pbTakenOwnershipOfChildList);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetProperties([In] ref tagRNA_DIR_ITEM pDirItem, [In] int bTakeOwnership);

        /// <summary>
        /// Both IntPtrs are passed by value, so the call cannot change them. Any result is written
        /// through them into memory at the addresses the caller supplies. bDirtyOnly is a COM BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperties([Out] IntPtr ppStandardProperties, [Out] IntPtr pCustomPropertiesList, [In] int bDirtyOnly);

        /// <summary>
        /// The directory information and the directory element are 32-bit values, each with a
        /// setter and a getter in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDirectoryInformation([In] uint dwDirectoryInformation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDirectoryInformation(out uint pdwDirectoryInformation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDirectoryElement([In] uint pDirectoryElement);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDirectoryElement(out uint pdwDirectoryElement);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveCustomProperty([In, MarshalAs(UnmanagedType.BStr)] string strPropertyName);

        /// <summary>
        /// Locks the entry's object map; UnlockObjectMap is the call that releases it. Since
        /// failures throw, an unlock placed after work that throws would be skipped unless it sits
        /// in a finally block.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockObjectMap();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockObjectMap();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFromObjectMap();

        /// <summary>
        /// The id goes in as a Guid by value, not as the text CreateWithAssignedObjectID takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCreationObjectID([In] Guid guidObjectID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CleanInternalDirectoryInformation();
    }

    /// <summary>
    /// Named links from a directory object to others; IFTDLinks2 tells whether it is a source.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("1A7FDA6C-E18B-4D2B-94FD-D198A91C11CE")]
    public interface IFTDLinks
    {
        /// <summary>
        /// The target is given by ADsPath string, and direction and dependency by enum. The new
        /// link comes back as a bare IUnknown, to be cast to FTLink.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateLink([In] Guid guidLinkCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLinkName, [In] tagLinkDirection direction, [In, MarshalAs(UnmanagedType.BStr)] string bstrADsPathToReference, [In] tagLinkDependency dependency, [MarshalAs(UnmanagedType.IUnknown)] out object pIUnkFTDLink);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveLink([In, MarshalAs(UnmanagedType.BStr)] string bstrLinkName);

        /// <summary>
        /// vFilter crosses as a VARIANT, as in IRnaContainer. The enumerator comes back already
        /// typed as EnumLink.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void get__NewEnumLinks([In, MarshalAs(UnmanagedType.Struct)] object vFilter, [MarshalAs(UnmanagedType.Interface)] out EnumLink ppIEnumLink);
    }

    /// <summary>
    /// Extended properties of a leaf, kept by category and relative path and read or written
    /// several names at a time; each name gets its own error code.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("EAA503B4-2EF2-48CF-AFE8-8F70713F0F91")]
    public interface IFTDExtendedProperty
    {
        /// <summary>
        /// saNames goes as an array of strings, a SAFEARRAY by default. Values and error codes come
        /// back per name. For names {"A", "B"}, the second element of psaValues and of
        /// psaErrorCodes belongs to "B".
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Get([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath, [In] string[] saNames, out object[] psaValues, out int[] psaErrorCodes);

        /// <summary>
        /// saValues pairs with saNames by position, and psaErrorCodes reports on each name in that
        /// same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath, [In] string[] saNames, [In] object[] saValues, out int[] psaErrorCodes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath, [In] string[] saNames, out int[] psaErrorCodes);

        /// <summary>
        /// Clears everything under one category and relative path without a name list, so there are
        /// no per-name error codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath);

        /// <summary>
        /// The three enumerators walk the two-level key: property names under a category and path,
        /// the relative paths under a category, and the categories under a path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetExtendedPropertiesEnumerator([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath, [MarshalAs(UnmanagedType.Interface)] out IEnumString ppIFTDEnumExtendedPropertyName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRelativePathEnumerator([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [MarshalAs(UnmanagedType.Interface)] out IEnumString ppIEnumRelativePaths);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCategoriesEnumerator([In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath, [MarshalAs(UnmanagedType.Interface)] out IEnumString ppIEnumCategories);

        /// <summary>
        /// Takes a category, a relative path and a name list like Get, but returns nothing through
        /// its signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInfoEx([In, MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativePath, [In] string[] saNames);
    }
}
