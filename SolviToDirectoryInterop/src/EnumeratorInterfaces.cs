/*
 * Declares the COM enumerators over action groups, schema actions, class schemas, class properties
 * and object links, each in the IEnumXxx shape of Next, Skip, Reset and Clone on an IUnknown base.
 * Each enumerator has one cursor: Next reads from it and moves it forward, Skip only moves it,
 * Reset puts it back at the start, and Clone yields a second cursor that moves on its own. No
 * method sets PreserveSig, so the S_FALSE that ends an enumeration is a success code and throws
 * nothing; the end shows only in pnFetched.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Enumerates action groups. Methods map to vtable slots in declaration order; pnFetched
    /// below nElems means the enumeration ran out.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CEA9ED38-BE9C-4977-A64F-265B8DE18DF2")]
    public interface IEnumFTDActionGroups
    {
        /// <summary>
        /// The caller allocates pIFTDActionGroup with at least nElems slots; SizeParamIndex 0 ties
        /// the native array length to nElems. For example, nElems 5 with 3 groups left fills slots
        /// 0 to 2 and sets pnFetched to 3, and slots from pnFetched on should not be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] IFTDActionGroup[] pIFTDActionGroup, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// Clone returns the coclass type EnumFTDActionGroups rather than this interface, so
        /// callers cast it before using these methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDActionGroups ppenum);
    }

    /// <summary>
    /// Enumerates the actions of the schema.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B4E6E734-9CA1-4FE2-AE24-B1A91782D1E7")]
    public interface IEnumFTDActions
    {
        /// <summary>
        /// Unlike the other Next methods, this one gives no SizeParamIndex, so the marshaler sizes
        /// the native array from the managed array's length. An array whose length equals nElems
        /// keeps the two counts in step. Elements come across as IDispatch pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IDispatch)] FTDAction[] pIFTDAction, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDActions ppenum);
    }

    /// <summary>
    /// Enumerates the class schemas of the schema.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("855F68B9-8DB7-4158-983D-25CCAE4CB37E")]
    public interface IEnumFTDClasses
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] FTDClassSchema[] rgelt, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDClasses ppenum);
    }

    /// <summary>
    /// Enumerates the properties of a class schema, as the property grid walks them: one element
    /// per Next call until pnFetched comes back zero.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("FCC2D846-004A-4690-9568-8774BD31E7E8")]
    public interface IEnumFTDProperties
    {
        /// <summary>
        /// Fetching one element per call costs one COM round trip per property. A larger nElems
        /// fetches several at once under the same pnFetched rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] FTDProperty[] pIFTDProperty, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFTDProperties ppenum);
    }

    /// <summary>
    /// Enumerates the links of a directory object.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("EF94E94F-3E76-470D-BAC0-2BDA9D660B8B")]
    public interface IEnumLink
    {
        /// <summary>
        /// FTLink elements carry neither ArraySubType nor SizeParamIndex, so they marshal by the
        /// default for their type and the native length comes from the managed array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint nElems, [Out, MarshalAs(UnmanagedType.LPArray)] FTLink[] pIFTDLink, out uint pnFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint nElems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumLink ppIEnumLink);
    }
}
