/*
 * Declares a managed wrapper for a COM class, so .NET code can create the object with new and call
 * it through the interfaces it lists. Every member is extern with InternalCall, so the runtime
 * routes each call to the underlying COM object instead of running managed code. The object offers
 * a directory-object view backed by a property cache, group membership queries and edits, a cursor
 * over cached properties, COM error and class info, and custom marshaling. Events raised through
 * its source interface reach .NET handlers via IRnaNamespaceEvents_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop;

/// <summary>
/// ComImport with this Guid makes the runtime create the COM object from that class ID. FCanCreate
/// allows direct construction, and ClassInterfaceType.None means callers go through the listed
/// interfaces, not a generated class interface.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("503B27D7-AE07-4971-8927-D61B98C74717")]
[ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
public class FTStorageGroupClass : SolviTo.ActiveDS.Interop.IADs, FTStorageGroup, IRnaNamespaceEvents_Event, IFTDGroup, IFTDGroupManagement, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
{
    /// <summary>
    /// These properties implement the IADs properties of the same name. Renaming them breaks that
    /// binding.
    /// </summary>
    public virtual extern string Name {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(2)]
    [SpecialName]
    get; }

    /// <summary>
    /// The DispId values on these accessors and methods fix their late-bound dispatch identifiers,
    /// so changing them breaks IDispatch callers that bind by ID.
    /// </summary>
    public virtual extern string Class {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    get; }

    public virtual extern string GUID {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    get; }

    public virtual extern string ADsPath {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    get; }

    public virtual extern string Parent {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(6)]
    [SpecialName]
    get; }

    public virtual extern string Schema {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    get; }

    /// <summary>
    /// Loads the object's attributes from the directory into the local property cache that Get,
    /// GetEx and the property-list members read.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    public virtual extern void GetInfo();

    /// <summary>
    /// Writes edits made by Put and PutEx from the cache back to the directory; until this call
    /// they stay local.
    /// </summary>
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetInfo();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [DispId(10)]
    public virtual extern object Get(
      [MarshalAs(UnmanagedType.BStr), In] string bstrName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    public virtual extern void Put(
      [MarshalAs(UnmanagedType.BStr), In] string bstrName,
      [MarshalAs(UnmanagedType.Struct), In] object vProp);

    /// <summary>
    /// Unlike Get, which may return a single value, GetEx returns the attribute's values as an
    /// array even when there is only one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [DispId(12)]
    public virtual extern object GetEx([MarshalAs(UnmanagedType.BStr), In] string bstrName);

    /// <summary>
    /// lnControlCode selects how vProp is applied to the cached attribute, such as replacing,
    /// appending or deleting values.
    /// </summary>
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void PutEx(
      [In] int lnControlCode,
      [MarshalAs(UnmanagedType.BStr), In] string bstrName,
      [MarshalAs(UnmanagedType.Struct), In] object vProp);

    /// <summary>
    /// vProperties names the attributes to load, so a caller can refresh part of the cache instead
    /// of all of it.
    /// </summary>
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetInfoEx(
      [MarshalAs(UnmanagedType.Struct), In] object vProperties,
      [In] int lnReserved);

    /// <summary>
    /// pIUnkADs is marshaled as a raw IUnknown, so any COM object can be passed; the answer comes
    /// back through pbIsInGroup.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void IsInGroup(
      [MarshalAs(UnmanagedType.IUnknown), In] object pIUnkADs,
      out int pbIsInGroup);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetCount(out int plCount);

    /// <summary>
    /// Hands back a COM IEnumUnknown over the members, which callers step through with that
    /// enumerator's own Next, Skip and Reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Enumerate(
      [MarshalAs(UnmanagedType.Interface)] out IEnumUnknown pIEnumUnknown);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Add(
      [MarshalAs(UnmanagedType.IUnknown), In] object pUnkADs);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Remove(
      [MarshalAs(UnmanagedType.IUnknown), In] object pIUnkADs);

    /// <summary>
    /// PropertyCount, Next, Skip, Reset and Item form a cursor over the cached entries; Next
    /// advances from the current position and Reset returns it to the start.
    /// </summary>
    public virtual extern int PropertyCount {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object Next();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Skip([In] int cElements);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Reset();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object Item(
      [MarshalAs(UnmanagedType.Struct), In] object varIndex);

    /// <summary>
    /// lnADsType is the value type the caller wants for the named entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetPropertyItem(
      [MarshalAs(UnmanagedType.BStr), In] string bstrName,
      [In] int lnADsType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void PutPropertyItem(
      [MarshalAs(UnmanagedType.Struct), In] object varData);

    /// <summary>
    /// ResetPropertyItem removes one cached entry chosen by varEntry, while PurgePropertyList
    /// clears every entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ResetPropertyItem(
      [MarshalAs(UnmanagedType.Struct), In] object varEntry);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void PurgePropertyList();

    /// <summary>
    /// Succeeds for interfaces whose failures carry extended COM error info.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);

    /// <summary>
    /// The custom marshaler turns the returned COM type info into a System.Type, so callers can
    /// inspect it through reflection.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetClassInfo(
      [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

    /// <summary>
    /// dwGuidKind chooses which GUID is returned, such as the ID of the default outgoing event
    /// interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

    /// <summary>
    /// The IMarshal members let COM move this object across apartments or processes; this one names
    /// the class that reads the marshaled data on the receiving side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetUnmarshalClass(
      [In] ref Guid riid,
      [In] IntPtr pv,
      [In] uint dwDestContext,
      [In] IntPtr pvDestContext,
      [In] uint mshlflags,
      out Guid pCid);

    /// <summary>
    /// Reports an upper bound on the bytes MarshalInterface will write, so a stream can be sized
    /// before marshaling.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetMarshalSizeMax(
      [In] ref Guid riid,
      [In] IntPtr pv,
      [In] uint dwDestContext,
      [In] IntPtr pvDestContext,
      [In] uint mshlflags,
      out uint pSize);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void MarshalInterface(
      [MarshalAs(UnmanagedType.Interface), In] SolviTo.Security.Interop.IStream pStm,
      [In] ref Guid riid,
      [In] IntPtr pv,
      [In] uint dwDestContext,
      [In] IntPtr pvDestContext,
      [In] uint mshlflags);

    /// <summary>
    /// Reads what MarshalInterface wrote and returns a raw interface pointer in ppv that the caller
    /// owns and must release.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void UnmarshalInterface(
      [MarshalAs(UnmanagedType.Interface), In] SolviTo.Security.Interop.IStream pStm,
      [In] ref Guid riid,
      out IntPtr ppv);

    /// <summary>
    /// Frees marshaled data left in the stream when it will not be unmarshaled.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ReleaseMarshalData([MarshalAs(UnmanagedType.Interface), In] SolviTo.Security.Interop.IStream pStm);

    /// <summary>
    /// Cuts off remote connections to the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void DisconnectObject([In] uint dwReserved);
}
