namespace WelraRix.SolviTo.Diagnostics.PIA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One log item. RNADiagnosticLogItemClass also answers IPersistStreamInit (its data is what
    /// the event log keeps), IMarshal and IErrorInfo (the message text).
    /// </summary>
    [Guid("A669D91D-0E31-48BB-9706-FF65FE8C8D54")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRNADiagnosticLogItem
    {
    }

    /// <summary>
    /// The coclass interface of RNADiagnosticLogItemClass.
    /// </summary>
    [Guid("A669D91D-0E31-48BB-9706-FF65FE8C8D54")]
    [ComImport]
    public interface RNADiagnosticLogItem : IRNADiagnosticLogItem
    {
    }

    [Guid("CDC884FF-FE3F-4B3F-A23D-2AF0030D7588")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IRNADiagnosticLogItemEx : IRNADiagnosticLogItem
    {
        /// <summary>
        /// How many parameters the item has beyond the known ones that GetParam reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExtendedParameterCount(out uint pnCount);

        /// <summary>
        /// A known parameter by name: "location", "provider", "datetime", "severity",
        /// "audience", "verbosity", "username", "userdescription".
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetParam([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [MarshalAs(UnmanagedType.Struct)] out object pvValue);

        /// <summary>
        /// The extended parameter at nIndex, from 0 to ExtendedParameterCount - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ParameterNameAndValue([In] uint nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrName, [MarshalAs(UnmanagedType.Struct)] out object pvValue);

        /// <summary>
        /// The nested item (an IRNADiagnosticLogItemEx), or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetChild([MarshalAs(UnmanagedType.IUnknown)] out object ppChild);
    }
}
