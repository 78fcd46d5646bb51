/*
 * Wraps a creatable COM enumerator of directory names, exposed through IEnumString. The runtime
 * forwards every extern call to the object created from the class Guid, and no state lives on the
 * managed side.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("F765B1F2-07E0-4D91-8250-32DB44BC32BF")]
    public class EnumRnaDirectoryNamesClass : IEnumString, EnumRnaDirectoryNames
    {
        /// <summary>
        /// celt bounds both the native write and the managed copy through SizeParamIndex=0.
        /// pceltFetched counts the names actually returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0), Out] string[] rgelt, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Clone hands back the copy as IEnumString, not as EnumRnaDirectoryNames, so callers
        /// needing that interface must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);
    }
}
