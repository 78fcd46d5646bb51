/*
 * Wraps a creatable COM enumerator of tagRNA_DIRECTORY_NAME_INFORMATION records. The object
 * created from the class Guid owns the position, and the runtime forwards Next, Skip, Reset and
 * Clone to it. Failure HRESULTs become exceptions.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("02150B85-F0BD-46F1-903A-A5EDD047156F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EnumRnaDirectoryNamesInformationClass : IEnumRnaDirectoryNameInformation, EnumRnaDirectoryNamesInformation
    {
        /// <summary>
        /// The records use default struct marshaling, and the array's own length sets the slot
        /// count. pnFetched reports how many were filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] uint nElems, [MarshalAs(UnmanagedType.LPArray), Out] tagRNA_DIRECTORY_NAME_INFORMATION[] pDirectoryNameInformationList, out uint pnFetched);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] uint nElems);
        /// <summary>
        /// Reset returns the cursor to the start, so the next Next call begins with the first
        /// record again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumRnaDirectoryNamesInformation ppIEnumRnaDirectoryNameInformation);
    }
}
