namespace WelraRix.SolviTo.Diagnostics.PIA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A diagnostic log, as IRNADiagnosticLogMgrEx.CreateRNADiagnosticLog hands it out; its
    /// members are reached through IRNADiagnosticLogEx.
    /// </summary>
    [Guid("4460E15D-31F1-46A4-B4BD-A43DE3372286")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRNADiagnosticLog
    {
    }

    [Guid("BBE43B74-50E5-438C-8AE9-D01FE98EFC03")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRNADiagnosticLogEx : IRNADiagnosticLog
    {
        /// <summary>
        /// Builds one log item into ppItem: when and by whom, severity, audience, verbosity, the
        /// message and its arguments, the location (computer) and a user description. Its
        /// parameters are read back by IRNADiagnosticLogItemEx.GetParam under the names
        /// "datetime", "username", "severity", "audience", "verbosity", "location",
        /// "userdescription" (and "provider", the log's).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BuildItemEx([In, Out] ref DateTime pdtTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In] RNADiagSeverity enSeverity, [In] RNADiagAudience enAudience, [In] int nVerbosity, [In, MarshalAs(UnmanagedType.Struct)] object vMessage, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref object[] psaArgs, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserDescription, [In, Out, MarshalAs(UnmanagedType.Interface)] ref RNADiagnosticLogItem ppItem);

        /// <summary>
        /// Writes the item to the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogThisItem([In, MarshalAs(UnmanagedType.Interface)] IRNADiagnosticLogItem pItem);
    }

    [Guid("B94054C4-79FA-406A-994E-16978C53A207")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRNADiagnosticLogMgrEx
    {
        /// <summary>
        /// Creates the log of a provider (e.g. "SolviTo Directory Configuration") on a location
        /// (the computer name) into ppLog.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateRNADiagnosticLog([In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In, MarshalAs(UnmanagedType.BStr)] string bstrProvider, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IRNADiagnosticLog ppLog);
    }

    /// <summary>
    /// The coclass interface of RNADiagnosticLogMgrClass.
    /// </summary>
    [Guid("B94054C4-79FA-406A-994E-16978C53A207")]
    [ComImport]
    public interface RNADiagnosticLogMgr : IRNADiagnosticLogMgrEx
    {
    }

    public enum RNADiagAudience
    {
        raSupport = 1,
    }

    public enum RNADiagSeverity
    {
        rsError = 1,
        rsInformational = 2,
    }
}
