namespace WelraRix.SolviTo.Diagnostics.PIA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declared up to GetDescription, the member called, so the slots before it keep their places.
    /// A log item gives its message text in the current thread's culture.
    /// </summary>
    [Guid("1CF2B120-547D-101B-8E65-08002B2BD119")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGUID(out Guid pGUID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSource([MarshalAs(UnmanagedType.BStr)] out string pBstrSource);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDescription([MarshalAs(UnmanagedType.BStr)] out string pBstrDescription);
    }

    /// <summary>
    /// Declared up to MarshalInterface, the last member called, so the slots before it keep their
    /// places. pv and pvDestContext are raw pointers.
    /// </summary>
    [Guid("00000003-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IMarshal
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void MarshalInterface([In, MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
    }
}
