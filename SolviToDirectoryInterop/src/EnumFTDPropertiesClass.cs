/*
 * Wraps a COM enumerator of FTDProperty objects. The COM object created from the class Guid owns
 * the position, and the runtime forwards every extern call to it. A failure HRESULT from any call
 * surfaces as an exception, because no method keeps its signature.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("94783A4D-C1D4-4D76-9C20-82F259036F3F")]
    public class EnumFTDPropertiesClass : IEnumFTDProperties, EnumFTDProperties, ISupportErrorInfo
    {
        /// <summary>
        /// SizeParamIndex=0 sizes pIFTDProperty from nElems. pnFetched tells how many of those
        /// slots actually received properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.Interface, SizeParamIndex=0), Out] FTDProperty[] pIFTDProperty, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Clone returns a second enumerator typed as EnumFTDProperties. Under the COM enumerator
        /// contract it starts at this one's position and then advances on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDProperties ppenum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
}
