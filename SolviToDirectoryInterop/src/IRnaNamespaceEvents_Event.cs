namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The managed side of the IRnaNamespaceEvents source that the directory coclasses name.
    /// ComEventInterface ties it to IRnaNamespaceEvents_EventProvider, whose add_ and remove_
    /// methods advise one IRnaNamespaceEvents_SinkHelper per handler. No coclass shows event
    /// members and no caller subscribes, so it declares none.
    /// </summary>
    [ComEventInterface(typeof(IRnaNamespaceEvents), typeof(IRnaNamespaceEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// The handlers for the other IRnaNamespaceEvents methods; each has the signature of its
    /// method, as the three children handlers do.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnResetEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnStateChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnSecurityTokenChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewSecurityToken);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnFTDSchemaReloadEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnEventRenameEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.BStr)] string bstrSourceName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationName);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnEventCopyEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.BStr)] string bstrSourceName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationName);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnEventRestoreEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vType, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestinationApplicationName);

    [ComVisible(false)]
    public delegate void IRnaNamespaceEvents_OnReset2EventHandler([In, MarshalAs(UnmanagedType.Interface)] SolviTo.ActiveDS.Interop.IADsContainer pIADsContainer, [In, MarshalAs(UnmanagedType.Struct)] object vReason);
}
