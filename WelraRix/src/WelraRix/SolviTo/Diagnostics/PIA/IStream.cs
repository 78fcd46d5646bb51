namespace WelraRix.SolviTo.Diagnostics.PIA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM stream a log item is loaded from and marshaled into. A stream from
    /// CreateStreamOnHGlobal is cast to it, so every method stands in vtable order.
    /// </summary>
    [Guid("0000000C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Read([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pv, [In] int cb, [In] IntPtr pcbRead);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Write([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pv, [In] int cb, [In] IntPtr pcbWritten);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Seek([In] long dlibMove, [In] int dwOrigin, [In] IntPtr plibNewPosition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSize([In] long libNewSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyTo([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] long cb, [In] IntPtr pcbRead, [In] IntPtr pcbWritten);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([In] int grfCommitFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Revert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockRegion([In] long libOffset, [In] long cb, [In] int dwLockType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockRegion([In] long libOffset, [In] long cb, [In] int dwLockType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, [In] int grfStatFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }

    /// <summary>
    /// Declared up to Load, the member called, so the slots before it keep their places.
    /// </summary>
    [Guid("7FD52380-4E07-101B-AE2D-08002B2EC713")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistStreamInit
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClassID(out Guid pClassID);

        /// <summary>
        /// S_OK (0) when changed since the last save, S_FALSE (1) otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        int IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.Interface)] IStream pStm);
    }
}
