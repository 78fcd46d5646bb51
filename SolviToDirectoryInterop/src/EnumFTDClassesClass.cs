/*
 * Wraps a COM enumerator of FTDClassSchema objects. Constructing the class creates the COM object
 * from its Guid, and that object keeps the cursor. Each extern method is run by the runtime
 * calling through to it.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("6AE92DBC-6518-4A2D-A791-FB6FE7C3B100")]
    public class EnumFTDClassesClass : IEnumFTDClasses, EnumFTDClasses, ISupportErrorInfo
    {
        /// <summary>
        /// SizeParamIndex=0 makes the marshaler take both the count sent and the count copied back
        /// into rgelt from nElems, so rgelt needs at least nElems slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.Interface, SizeParamIndex=0), Out] FTDClassSchema[] rgelt, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDClasses ppenum);
        /// <summary>
        /// The signature returns void, so a failure HRESULT for riid becomes an exception. S_FALSE,
        /// meaning no rich error info, returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
}
