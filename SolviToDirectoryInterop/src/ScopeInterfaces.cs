using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Registers the directory server computers of the network scope under the given
    /// administrator credentials. Dual: the DispIds are the ones FTServerRegistrationClass shows.
    /// </summary>
    [ComImport]
    [Guid("BB99A264-3452-4AE5-B3CC-E15A5C68535D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFTServerRegistration
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterServerComputers([In, MarshalAs(UnmanagedType.BStr)] string bstrSourceNetworkScopeAdmin, [In, MarshalAs(UnmanagedType.BStr)] string bstrSourceNetworkScopeAdminPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdmin, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdminPassword, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] ref string[] pbstrServerComputers);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterServerComputers([In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterServerComputersWithToken([In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdmin, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationNetworkScopeAdminPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] ref string[] pbstrServerComputers);
    }

    /// <summary>
    /// The token form of the registration, used to switch the network scope to this machine and
    /// back: the computers registered before come back through ppbstrSrvComputers (primary
    /// first, then backup).
    /// </summary>
    [ComImport]
    [Guid("601B8EDD-B0B2-4EF8-84AD-839DB671757D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFTServerRegistrationInternal
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterServerComputersEx([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkSecurityToken, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] ref string[] pbstrServerComputers, [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppbstrSrvComputers, [In] int bAddComputers);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnRegisterServerComputersEx([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkSecurityToken, [In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID);
    }

    /// <summary>
    /// A scope's own operations. The configuration library backs up a whole scope through it.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F4D069D4-ECA1-4BA1-A587-2252E20E60A3")]
    public interface IRnaScope
    {
        /// <summary>
        /// Writes the archive of the given type to bstrBackupFilePath. bstrApplicationName names
        /// the application for an application archive; a scope backup passes null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Backup([In] tagFTDirectoryBackupRestoreArchiveType archiveType, [In, MarshalAs(UnmanagedType.BStr)] string bstrBackupFilePath, [In, MarshalAs(UnmanagedType.BStr)] string bstrApplicationName);
    }

    /// <summary>
    /// Brings a scope's data up to the templates' version. The settings come by name in the
    /// property bag (DefaultSecuritySetting, DataPath, PreviouslyConfigured, TransactChanges,
    /// ForceRestoreEvent).
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C07E66B7-D8FB-46AA-AB33-2438B3695524")]
    public interface IFTDDataUpdateInternal
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataUpdate([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IPropertyBag pIPropertyBag);
    }
}
