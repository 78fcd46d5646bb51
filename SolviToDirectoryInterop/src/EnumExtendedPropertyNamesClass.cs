/*
 * Declares a COM class, identified by its GUID, whose string-enumeration methods have no managed
 * body. Each extern InternalCall member is routed by the runtime to the COM object behind it.
 * Callers step with RemoteNext, Skip and Reset, and Clone returns another IEnumString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    [Guid("B469071A-A6CA-4AA5-BB58-25D8B6737D6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class EnumExtendedPropertyNamesClass : IEnumString, EnumExtendedPropertyNames
    {

        /// <summary>
        /// SizeParamIndex = 0 makes celt the marshaled length of rgelt. pceltFetched reports how
        /// many entries were actually filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteNext([In] uint celt, [Out, MarshalAs(UnmanagedType.LPArray,
                                              ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0)] string[] rgelt,
                                              out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)]
                                         out IEnumString ppenum);
    }
}
