/*
 * Exposes a COM enumerator of FTDAction objects as a managed class. Constructing the class makes
 * the runtime create the COM object registered under the class Guid. Every extern method is then
 * forwarded to that object, so the managed class holds no state of its own.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("BBD81D3B-4829-4918-9A2E-EAB3EED387F8")]
    public class EnumFTDActionsClass : IEnumFTDActions, EnumFTDActions, ISupportErrorInfo
    {
        /// <summary>
        /// Elements come back as IDispatch pointers. There is no SizeParamIndex, so the managed
        /// array's length sets how many slots cross the boundary. pnFetched gives the filled count:
        /// for example 2 when nElems is 5 and only two actions remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.IDispatch), Out] FTDAction[] pIFTDAction, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDActions ppenum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
}
