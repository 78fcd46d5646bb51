/*
 * Wraps a COM enumerator of FTLink values. The FCanCreate flag marks the coclass as creatable, so
 * constructing the class creates the COM object named by its Guid. The Next, Skip, Reset and Clone
 * calls are forwarded to that object.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E0D8BB8C-1843-4CE3-A7E6-1FCFC40E2AB1"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class EnumLinkClass : IEnumLink, EnumLink
    {
        /// <summary>
        /// FTLink elements use their default marshaling. With no SizeParamIndex, the managed
        /// array's length sets the slot count, and pnFetched reports how many were filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, [MarshalAs(UnmanagedType.LPArray), Out] FTLink[] pIFTDLink, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumLink ppIEnumLink);
    }
}
