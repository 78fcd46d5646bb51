/*
 * Declares a runtime-callable wrapper for a COM class that acts as a directory object with a
 * browsable property list but, unlike a container wrapper, exposes no child enumeration or
 * creation. Every member is extern with InternalCall, so each call goes to the COM object created
 * from the class GUID, with strings carried as BSTR and general values as VARIANT. Properties move
 * between the store and a local cache: GetInfo or GetInfoEx fill it, Get, GetEx, Put and PutEx
 * read and stage values, and SetInfo writes staged values back. The property-list members walk
 * that same cache with a cursor.
 */
namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using SolviTo.ActiveDS.Interop;
    using SolviTo.Security.Interop;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport ties construction to the COM class with this CLSID. Event subscriptions through
    /// IRnaNamespaceEvents_Event are routed to the IRnaNamespaceEvents source interface named by
    /// ComSourceInterfaces.
    /// </summary>
    [Guid("BD15A2E1-499B-4CDA-BBCA-B2C147699775")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class FTAuditPoliciesClass : IADs, FTAuditPolicies, IRnaNamespaceEvents_Event, IFTDAuditPolicies, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        public virtual extern string Name
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string Class
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string GUID
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string ADsPath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string Parent
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        public virtual extern string Schema
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(7)]
            get;
        }
        /// <summary>
        /// Refreshes the cache from the store, discarding values staged by Put that have not been
        /// saved.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfo();
        /// <summary>
        /// Saves staged cache changes to the store. Without it, Put and PutEx have no lasting
        /// effect.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInfo();
        /// <summary>
        /// Returns a scalar for a single-valued attribute and an array for a multi-valued one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// Always returns an array, even for a single value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// lnControlCode chooses whether vProp clears, replaces, appends to or deletes from the
        /// attribute's values.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutEx([In] int lnControlCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// Loads only the attributes listed in vProperties. lnReserved is reserved and expected to
        /// be zero.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
        /// <summary>
        /// Counts the entries now in the cache, not every attribute the object may have in the
        /// store.
        /// </summary>
        public virtual extern int PropertyCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Returns the entry under the cursor and moves it forward. Skip jumps cElements ahead, and
        /// Reset goes back to the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// Accepts a property name or a zero-based cache position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.Struct)] object varIndex);
        /// <summary>
        /// Returns the entry for bstrName converted to the value type given by lnADsType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);
        /// <summary>
        /// These three members edit the cache directly. As with Put, nothing reaches the store
        /// until SetInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// TypeToTypeInfoMarshaler converts the ITypeInfo that COM returns into a managed Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// COM calls these IMarshal members in order to move the object across apartment or process
        /// boundaries: sizing and class lookup first, then MarshalInterface writing to pStm, then
        /// UnmarshalInterface or ReleaseMarshalData on the other side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In, MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In, MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, out IntPtr ppv);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In, MarshalAs(UnmanagedType.Interface)] IStream pStm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }
}
