/*
 * Mirrors unmanaged records field for field for marshaling: a name/GUID pair, an object/class GUID
 * pair, and a property record holding two strings, three GUIDs and a counted pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{

    /// <summary>
    /// Pack = 4 caps field alignment at four bytes, so the field order and sizes must match the
    /// native definition.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRNA_NAMESPACE_EXTENSION
    {
        /// <summary>
        /// Marshaled as a pointer to a null-terminated UTF-16 string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szNamespaceExtension;
        public Guid guidNamespaceExtension;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRNA_OBJECT_CLASS_PAIR
    {
        public Guid objectID;
        public Guid classID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComConversionLoss]
    public struct tagRNA_STD_PROPERTIES
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szDescription;
        public Guid objectID;
        public Guid classID;
        public Guid parentID;
        /// <summary>
        /// Paired with the raw pointer below; the marshaler copies only the pointer, so the caller
        /// must read the entries it addresses.
        /// </summary>
        public uint dwNumNamespaceExtensions;
        [ComConversionLoss]
        public IntPtr rnaNamespaceExtensionList;
    }
}
