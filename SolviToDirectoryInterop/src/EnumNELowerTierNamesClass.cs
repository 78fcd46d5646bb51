/*
 * Wraps a creatable COM object that enumerates strings through IEnumString. The runtime forwards
 * RemoteNext, Skip, Reset and Clone to the object built from the class Guid, and that object keeps
 * the cursor.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("6EE04AFB-81D9-4EEA-AAE0-25317EA1B0FD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class EnumNELowerTierNamesClass : IEnumString, EnumNELowerTierNames
    {
        /// <summary>
        /// Strings return as LPWStr pointers, sized by celt through SizeParamIndex=0. After the
        /// call the marshaler builds managed strings from them and frees the native buffers with
        /// the COM task allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0), Out] string[] rgelt, out uint pceltFetched);
        /// <summary>
        /// Skip moves past celt strings without returning them. Reaching the end gives S_FALSE,
        /// which does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);
    }
}
