/*
 * Binds a COM class, identified by its GUID, that enumerates IFTDActionGroup objects. Every member
 * is an extern InternalCall that the runtime forwards to the COM object. Next fetches a batch,
 * Skip and Reset move the position, and Clone yields another EnumFTDActionGroups.
 * InterfaceSupportsErrorInfo answers the ISupportErrorInfo query for one interface IID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    [Guid("77943AD3-3108-41AE-8EB9-1304EAF4BB1A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class EnumFTDActionGroupsClass : IEnumFTDActionGroups, EnumFTDActionGroups, ISupportErrorInfo
    {
        /// <summary>
        /// nElems sets the marshaled length of the array. pnFetched tells the caller how many slots
        /// were filled, so the caller should not assume all nElems were.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint nElems,
                                        [Out, MarshalAs(UnmanagedType.LPArray,
                                         ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] IFTDActionGroup[] pIFTDActionGroup,
                                        out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone(
            [MarshalAs(UnmanagedType.Interface)] out EnumFTDActionGroups ppenum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
}
