using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.CustomMarshalers;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// The standard COM custom marshaling interface that the directory objects implement. The
    /// GUID and vtable order are fixed by COM. The stream is the SolviTo.Security.Interop one.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000003-0000-0000-C000-000000000046")]
    public interface IMarshal
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void MarshalInterface([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnmarshalInterface([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseMarshalData([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisconnectObject([In] uint dwReserved);
    }

    /// <summary>
    /// The standard COM interface that tells whether an interface's errors carry error information.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DF0B3D60-548F-101B-8E65-08002B2BD119")]
    public interface ISupportErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }

    /// <summary>
    /// The standard COM interface that hands out the coclass's type information and, through
    /// GetGUID, the IID of its default event interface.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("A6BC3AC0-DBAA-11CE-9DE3-00AA004BB851")]
    public interface IProvideClassInfo2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalTypeRef = typeof(TypeToTypeInfoMarshaler))] out Type ppTI);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGUID([In] uint dwGuidKind, out Guid pGUID);
    }

    /// <summary>
    /// The standard COM interface that saves an object to a stream and loads it back.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000109-0000-0000-C000-000000000046")]
    public interface IPersistStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClassID(out Guid pClassID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] int fClearDirty);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSizeMax(out SolviTo.Security.Interop._ULARGE_INTEGER pcbSize);
    }

    /// <summary>
    /// The standard COM interface that turns a display name into a moniker.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000011A-0000-0000-C000-000000000046")]
    public interface IParseDisplayName
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkOut);
    }
}
