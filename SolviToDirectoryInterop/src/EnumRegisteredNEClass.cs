/*
 * Wraps a creatable COM enumerator of tagRNA_NAMESPACE_EXTENSION records. Calls on the managed
 * class reach the COM object from the class Guid through runtime-supplied method bodies, and that
 * object holds the list and the position.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("850D9F5B-A10D-4485-BD22-FCD35CE27AAA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class EnumRegisteredNEClass : IEnumRnaNamespaceExtensions, EnumRegisteredNE
    {
        /// <summary>
        /// The struct array is marshaled by the struct's default layout. With no SizeParamIndex,
        /// the count copied back matches the managed array length, and pnFetched says how many
        /// entries carry results.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray)] tagRNA_NAMESPACE_EXTENSION[] pNamespaceExtensionClsidList, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Clone returns an independent enumerator typed as EnumRegisteredNE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumRegisteredNE ppIEnumRnaNamespaceExtensions);
    }
}
