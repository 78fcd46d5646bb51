/*
 * Wraps a creatable COM string enumerator that can also receive its contents through
 * IRnaEnumBSTRInitialize.Initialize. The COM object built from the class Guid holds both the names
 * and the cursor. Each extern method, reading or loading, is forwarded to it by the runtime.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6DA1F2DE-A0B2-4773-9060-506FB0781352"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class EnumRnaBSTRClass : IEnumString, EnumRnaBSTR, IRnaEnumBSTRInitialize
    {
        /// <summary>
        /// Names come back as LPWStr pointers, counted by celt via SizeParamIndex=0. pceltFetched
        /// gives how many arrived.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0), Out] string[] rgelt, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);
        /// <summary>
        /// bstrNames goes in as BSTRs sized by the managed array length, while dwNumObjects is sent
        /// as a separate value. The marshaler does not compare the two, so callers keep them equal,
        /// for example 3 for a three-name array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Initialize([In] uint dwNumObjects, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.BStr), In] string[] bstrNames);
    }
}
