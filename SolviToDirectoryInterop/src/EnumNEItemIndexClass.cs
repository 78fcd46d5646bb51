/*
 * Wraps a creatable COM enumerator of integer indices. It is exposed through IEnumRnaIndex, and
 * the runtime forwards each extern method to the object built from the class Guid.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DCD4903B-5D14-49E7-8C26-84610C4E1FB8"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class EnumNEItemIndexClass : IEnumRnaIndex, EnumNEItemIndex
    {
        /// <summary>
        /// pdwIndices is marshaled as a reference to one Int32. pnFetched carries the number of
        /// indices the native side produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, out int pdwIndices, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Clone hands back the copy through EnumNEItemIndex. Its cursor is separate from this
        /// one's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumNEItemIndex ppIEnumRnaIndex);
    }
}
