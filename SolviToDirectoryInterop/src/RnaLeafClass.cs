/*
 * Declares a managed runtime-callable wrapper for a COM class whose CLSID is the Guid below, so
 * constructing it with new asks COM to create the native object. The class keeps no managed state,
 * and each member is extern with InternalCall, so the runtime sends every call to the native
 * object through one of the listed interfaces that declares a matching member. Results come back
 * through the BStr, VARIANT and SAFEARRAY marshaling declared on each parameter, and a failed
 * HRESULT is raised as a managed exception because no member uses PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using SolviTo.ActiveDS.Interop;
using SolviTo.Security.Interop;
// RNADIR_ANCESTOR is the typedef name (ComAliasName) of the IRnaDirectoryEntry enum.
using RNADIR_ANCESTOR = SolviTo.Directory.Interop.__MIDL_IRnaDirectoryEntry_0001;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so late-bound and COM callers
    /// reach these members only through the interfaces in the base list. FCanCreate marks the
    /// coclass as creatable, which is what lets managed code instantiate it directly. The base list
    /// also fixes which interfaces a cast on an instance of this type resolves to at compile time.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("570FAA22-723B-11D3-89D8-000000000000")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RnaLeafClass : IADs, RnaLeaf, IADsPropertyList, IRnaDirectoryEntry, IFTDirectorySecurity, IConnectionPointContainer, IRnaServiceManagement, IFTDStorageManagement, IFTDExtendedProperty, IADsDeleteOps, IRnaDirectoryEntryContents, IFTDClientUsage, IFTDClientUsage2
    {
        /// <summary>
        /// The DispIds from 2 to 14 give these IADs-style members their dispatch identifiers for
        /// IDispatch late binding. Changing one breaks callers that invoke by DISPID.
        /// </summary>
        [DispId(2)]
        public extern virtual string Name
        {
            // The string comes back as a COM BSTR, which the marshaler copies into a managed
            // string and then frees.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(3)]
        public extern virtual string Class
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(4)]
        public extern virtual string GUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(5)]
        public extern virtual string ADsPath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(6)]
        public extern virtual string Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(7)]
        public extern virtual string Schema
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// GetInfo and SetInfo move data between the native object's property cache and its store.
        /// Any Put or PutEx change made on this wrapper only reaches the store once SetInfo is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public extern virtual void GetInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public extern virtual void SetInfo();
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT. A multi-valued property arrives
        /// as a managed object[] and a single value arrives as its scalar type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object Get([MarshalAs(UnmanagedType.BStr)][In] string bstrName);
        /// <summary>
        /// This Put takes a single VARIANT value. The four-argument Put further down is a separate
        /// overload for extended properties, and C# tells the two apart only by their parameter
        /// lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public extern virtual void Put([MarshalAs(UnmanagedType.BStr)][In] string bstrName, [MarshalAs(UnmanagedType.Struct)][In] object vProp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetEx([MarshalAs(UnmanagedType.BStr)][In] string bstrName);
        /// <summary>
        /// lnControlCode picks the kind of change PutEx applies to the named property. It is passed
        /// through unchecked, so any range rules are left to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public extern virtual void PutEx([In] int lnControlCode, [MarshalAs(UnmanagedType.BStr)][In] string bstrName, [MarshalAs(UnmanagedType.Struct)][In] object vProp);
        /// <summary>
        /// This GetInfoEx loads only the properties named in a VARIANT, unlike the three-argument
        /// overload near the end that takes category and path strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public extern virtual void GetInfoEx([MarshalAs(UnmanagedType.Struct)][In] object vProperties, [In] int lnReserved);
        /// <summary>
        /// PropertyCount and the members that follow carry no DispId attribute, so they are reached
        /// through their interface's vtable rather than by these dispatch identifiers.
        /// </summary>
        public extern virtual int PropertyCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Next, Skip and Reset share one enumeration cursor held inside the native object. Calling
        /// Reset before Next restarts the walk over the property list from the first entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object Next();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Skip([In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Reset();
        /// <summary>
        /// varIndex goes in as a VARIANT, so callers can pass a name or a position. How the value
        /// is interpreted is decided natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object Item([MarshalAs(UnmanagedType.Struct)][In] object varIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetPropertyItem([MarshalAs(UnmanagedType.BStr)][In] string bstrName, [In] int lnADsType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void PutPropertyItem([MarshalAs(UnmanagedType.Struct)][In] object varData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ResetPropertyItem([MarshalAs(UnmanagedType.Struct)][In] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void PurgePropertyList();
        /// <summary>
        /// The ancestor comes back as a raw IDispatch reference typed as object. Callers have to
        /// cast it to the interface they need, and that cast performs a QueryInterface on the
        /// native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetAncestorObject([ComAliasName("SolviTo.Directory.Interop.RNADIR_ANCESTOR")][In] RNADIR_ANCESTOR which, [MarshalAs(UnmanagedType.IDispatch)] out object ppIDispatch);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetStorageLocation([MarshalAs(UnmanagedType.BStr)] out string pbstrPathStorageLocation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetCurrentScopeName([MarshalAs(UnmanagedType.BStr)] out string pbstrScopeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetCurrentScopeCLSID([MarshalAs(UnmanagedType.BStr)] out string pbstrScopeCLSID);
        /// <summary>
        /// The values arrive as a SAFEARRAY of VARIANTs, marshaled into object[]. An inherited
        /// property that has no values may therefore yield an empty or null array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetInheritedCustomPropertyValues([MarshalAs(UnmanagedType.BStr)][In] string bstrCustomPropertyName, out object[] ppsaCustomPropertyValues);
        /// <summary>
        /// pbAccessGranted is a COM BOOL stored in an int. Callers should test it against zero
        /// rather than compare it with 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void AccessCheck([In] Guid guidResourceCLSID, [In] int nActionID, out int pbAccessGranted);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void AccessCheckEx([In] Guid guidResourceCLSID, [In] int nActionID, [In] object[] saSecurityDescriptors, [In] ref FTSecurityAuditInfo pAuditInfo, [In] ref FTSecurityeSignatureOptions pESignatureOptions, out int pbAccessGranted);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void QueryAccessCheck([In] Guid guidResourceCLSID, [In] int nActionID, [MarshalAs(UnmanagedType.Interface)] out IRNASecurityResult ppIRNASecurityResult);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void QueryAccessCheckEx([In] Guid guidResourceCLSID, [In] int nActionID, [In] object[] saSecurityDescriptors, [MarshalAs(UnmanagedType.Interface)] out IRNASecurityResult ppIRNASecurityResult);
        /// <summary>
        /// These two methods support COM connection points, so native events can be subscribed to
        /// through the point found for an event interface IID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void EnumConnectionPoints([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppenum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void FindConnectionPoint([In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void AddNamespaceExtension([MarshalAs(UnmanagedType.BStr)][In] string bstrNamespaceExtension, [MarshalAs(UnmanagedType.BStr)][In] string bstrClsidNamespaceExtension);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RemoveNamespaceExtension([MarshalAs(UnmanagedType.BStr)][In] string bstrNamespaceExtension);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetNumberOfSupportedNamespaceExtensions(out uint pdwNumberOfSupportedNamespaceExtensions);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void IsNamespaceExtensionSupportedByCLSID([MarshalAs(UnmanagedType.BStr)][In] string bstrClsidNamespaceExtension, out int pbNamespaceExtensionSupported);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void IsNamespaceExtensionSupportedByName([MarshalAs(UnmanagedType.BStr)][In] string bstrNamespaceExtension, out int pbNamespaceExtensionSupported);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetCLSIDForNamespaceExtension([MarshalAs(UnmanagedType.BStr)][In] string bstrNamespaceExtension, [MarshalAs(UnmanagedType.BStr)] out string pbstrClsidNamespaceExtension);
        /// <summary>
        /// The enumerator comes back as IUnknown typed as object. Callers must cast it to an
        /// enumeration interface before they can iterate it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void get__NewEnumNamespaceExtensions([MarshalAs(UnmanagedType.IUnknown)] out object ppIEnumRnaNamespaceExtensions);
        /// <summary>
        /// pIUnkOuter follows COM aggregation: null means the service is not aggregated.
        /// serviceParameters is passed as a VARIANT, so any value the native service accepts can be
        /// sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void BindToService([MarshalAs(UnmanagedType.BStr)][In] string bstrServiceName, [MarshalAs(UnmanagedType.BStr)][In] string bstrClsidService, [MarshalAs(UnmanagedType.Struct)][In] object serviceParameters, [MarshalAs(UnmanagedType.IUnknown)][In] object pIUnkOuter, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkRnaService);
        /// <summary>
        /// The local path returned here is produced by the native object. Its lifetime and cleanup
        /// are not managed anywhere in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetFileFromStorage([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName, [MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.BStr)] out string pbstrPathToLocalFile);
        /// <summary>
        /// tagFILE_STORAGE_STATUS is returned next to the path, so callers can check the outcome of
        /// the fetch instead of relying only on an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetFileFromStorageEx([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName, [MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath, out tagFILE_STORAGE_STATUS pFileStorageStatus, [MarshalAs(UnmanagedType.BStr)] out string pbstrPathToLocalFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveFileToStorage([MarshalAs(UnmanagedType.BStr)][In] string bstrPathToLocalFile, [MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteFileFromStorage([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName, [MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetLocalStorageFilePath([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName, [MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.BStr)] out string pbstrPathToLocalFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void QueryNames([MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkEnumFileNames);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void QueryFolders([MarshalAs(UnmanagedType.BStr)][In] string bstrStorageFolderPath, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkEnumFolderNames);
        /// <summary>
        /// This Get and the Put and Delete after it work on parallel arrays. The value and error
        /// arrays line up by index with saNames, so a failure on one name is reported in its own
        /// slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Get([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath, [In] string[] saNames, out object[] psaValues, out int[] psaErrorCodes);
        /// <summary>
        /// saValues has to match saNames in order, because each value is stored under the name at
        /// the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Put([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath, [In] string[] saNames, [In] object[] saValues, out int[] psaErrorCodes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Delete([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath, [In] string[] saNames, out int[] psaErrorCodes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteAll([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetExtendedPropertiesEnumerator([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath, [MarshalAs(UnmanagedType.Interface)] out IEnumString ppIFTDEnumExtendedPropertyName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetRelativePathEnumerator([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.Interface)] out IEnumString ppIEnumRelativePaths);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetCategoriesEnumerator([MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath, [MarshalAs(UnmanagedType.Interface)] out IEnumString ppIEnumCategories);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetInfoEx([MarshalAs(UnmanagedType.BStr)][In] string bstrCategory, [MarshalAs(UnmanagedType.BStr)][In] string bstrRelativePath, [In] string[] saNames);
        /// <summary>
        /// lnFlags goes through unchanged, and the object is deleted by the native side. The
        /// managed wrapper still holds its COM reference after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteObject([In] int lnFlags);
        /// <summary>
        /// The two out flags report whether the native object took ownership of each structure
        /// passed by reference. When a flag is zero, the caller still owns that memory and must
        /// release it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Refresh([In] ref tagRNA_DIR_ITEM pDirItem, [In] ref tagRNA_CHILD_LIST pChildList, out int pbTakenOwnershipOfDirItem, out int pbTakenOwnershipOfChildList);
        /// <summary>
        /// bTakeOwnership tells the native object whether it now owns pDirItem. Passing nonzero and
        /// then freeing the structure on the caller side would release the same memory twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetProperties([In] ref tagRNA_DIR_ITEM pDirItem, [In] int bTakeOwnership);
        /// <summary>
        /// Both arguments are raw IntPtr values, so no marshaling happens. The caller has to supply
        /// valid native pointers to storage the callee can write into.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetProperties([Out] IntPtr ppStandardProperties, [Out] IntPtr pCustomPropertiesList, [In] int bDirtyOnly);
        /// <summary>
        /// The directory information and element values cross as plain 32-bit unsigned integers
        /// with no marshaling or validation in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetDirectoryInformation([In] uint dwDirectoryInformation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetDirectoryInformation(out uint pdwDirectoryInformation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetDirectoryElement([In] uint pDirectoryElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetDirectoryElement(out uint pdwDirectoryElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RemoveCustomProperty([MarshalAs(UnmanagedType.BStr)][In] string strPropertyName);
        /// <summary>
        /// Nothing in this class pairs LockObjectMap with UnlockObjectMap. Callers have to balance
        /// the two themselves, including on paths where an exception is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LockObjectMap();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void UnlockObjectMap();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RemoveFromObjectMap();
        /// <summary>
        /// The Guid passes by value as a 16-byte structure, so later changes to the caller's copy
        /// have no effect on the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetCreationObjectID([In] Guid guidObjectID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void CleanInternalDirectoryInformation();
        /// <summary>
        /// Each application name and usage flag pair is registered with the native object, and
        /// UnregisterUsage takes the same pair to undo it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RegisterUsage([MarshalAs(UnmanagedType.BStr)][In] string bstrApplicationName, [In] tagRNA_DIR_OBJECT_USAGE nFlag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void UnregisterUsage([MarshalAs(UnmanagedType.BStr)][In] string bstrApplicationName, [In] tagRNA_DIR_OBJECT_USAGE nFlag);
        /// <summary>
        /// The application name is passed by reference as a BSTR, but the [In] attribute stops any
        /// native change to it from being copied back to the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void UnregisterAllUsage([MarshalAs(UnmanagedType.BStr)][In] ref string pbstrApplicationName, [In] tagRNA_DIR_OBJECT_USAGE nFlag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void QueryUsage([In] tagRNA_DIR_OBJECT_USAGE nFlag, out int pbInUse, [MarshalAs(UnmanagedType.BStr)] out string pbstrUsageInformation);
        /// <summary>
        /// The count and the usage array both cross in each direction. pdwNumDirObjectUsage comes
        /// back from the native side next to the list it describes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void QueryUsageEx([In] tagRNA_DIR_OBJECT_USAGE nFlag, [In] int bExcludeLinks, [In] int bIncludeChildren, out int pbInUse, [In][Out] ref uint pdwNumDirObjectUsage, [In][Out][MarshalAs(UnmanagedType.LPArray)] ref tagRNA_DIR_OBJECT_USAGE_INFO[] ppRNADirObjectUsageList);
        /// <summary>
        /// Both string arrays arrive as SAFEARRAYs of descriptions for the usages that block
        /// delete, and for those that block move or rename.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void HasUsage(out int pbHasUsage, out string[] ppsaPreventDeleteUsageDescriptions, out string[] ppsaPreventMoveAndRenameUsageDescriptions);
    }
}
