/*
 * A managed view of a COM directory object for computers and groups: creating the class asks COM
 * to activate the object registered under the attached CLSID, and each member is an extern
 * InternalCall that the runtime forwards to that object. None of these members has PreserveSig, so
 * a failing HRESULT from the object reaches the caller as an exception rather than a return value.
 * The ADSI-style groups work on one object: the IADs members load and save its property cache, the
 * container members list and change its children, and the property-list members walk the loaded
 * cache.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolviTo.ActiveDS.Interop;
using SolviTo.Security.Interop;
using SolviTo.Directory.Interop;

namespace SolviTo.Directory.Interop
{
	/// <summary>
	/// ClassInterfaceType.None gives this class no class interface of its own, so callers reach it
	/// only through the listed interfaces. ComSourceInterfaces makes IRnaNamespaceEvents the
	/// outgoing event interface, and IRnaNamespaceEvents_Event exposes those events as .NET events.
	/// </summary>
	[ComImport]
	[ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
	[Guid("AC135CA0-20F2-4477-B056-EB3ED53C998B")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class FTComputersAndGroupsClass : IADs, FTComputersAndGroups, IRnaNamespaceEvents_Event, IFTDComputersAndGroups, IADsContainer, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
	{
		/// <summary>
		/// The DispIds 2 to 14 on the IADs members are the ids that late-bound IDispatch callers
		/// use, so they have to match the object's own dispatch table.
		/// </summary>
		public virtual extern string Name {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public virtual extern string Class {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public virtual extern string GUID {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public virtual extern string ADsPath {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public virtual extern string Parent {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public virtual extern string Schema {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		/// <summary>
		/// Loads the object's properties from the directory into the local cache, replacing any
		/// values already there. Get and the property-list members read from that cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void GetInfo();

		/// <summary>
		/// Writes the values changed by Put and PutEx back to the directory. Until this runs, the
		/// changes exist only in the cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void SetInfo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Get([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void Put([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.Struct)] object vProp);

		/// <summary>
		/// Unlike Get, returns the value as an array even when the attribute holds a single value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEx([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// In ADSI, lnControlCode chooses the operation on the cached attribute: 1 clears it, 2
		/// replaces it, 3 appends values and 4 deletes the given values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void PutEx([In] int lnControlCode, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.Struct)] object vProp);

		/// <summary>
		/// Loads only the named properties into the cache. vProperties is a variant array of
		/// attribute names.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void GetInfoEx([In] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

		public virtual extern int Count {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		get; }

		/// <summary>
		/// EnumeratorToEnumVariantMarshaler wraps the object's IEnumVARIANT as an IEnumerator,
		/// which lets foreach walk the children. FRestricted hides the method from type-library
		/// browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// A variant array of class names. When it is set, enumeration returns only children of
		/// those classes.
		/// </summary>
		public virtual extern object Filter {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		get;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[param: In, MarshalAs(UnmanagedType.Struct)] set; }

		public virtual extern object Hints {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		get;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[param: In, MarshalAs(UnmanagedType.Struct)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetObject([In] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

		/// <summary>
		/// In ADSI, the returned child is not saved to the directory until SetInfo is called on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Create([In] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete([In] [MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);

		/// <summary>
		/// SourceName is the directory path of the object to copy, and NewName is its relative name
		/// under this container.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object CopyHere([In] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In] [MarshalAs(UnmanagedType.BStr)] string NewName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object MoveHere([In] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In] [MarshalAs(UnmanagedType.BStr)] string NewName);

		/// <summary>
		/// Counts the entries in the property cache, so it depends on GetInfo or GetInfoEx having
		/// loaded them first.
		/// </summary>
		public virtual extern int PropertyCount {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		get; }

		/// <summary>
		/// Next, Skip and Reset share one cursor over the cached properties, and Reset moves it
		/// back to the first entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] int cElements);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Item([In] [MarshalAs(UnmanagedType.Struct)] object varIndex);

		/// <summary>
		/// lnADsType is the ADSI value type in which the property's values are returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPropertyItem([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PutPropertyItem([In] [MarshalAs(UnmanagedType.Struct)] object varData);

		/// <summary>
		/// Removes one entry from the cache. PurgePropertyList removes all of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetPropertyItem([In] [MarshalAs(UnmanagedType.Struct)] object varEntry);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PurgePropertyList();

		/// <summary>
		/// Shows whether the object supplies rich error details for riid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		/// <summary>
		/// In COM, passing 1 for dwGuidKind asks for the IID of the object's default outgoing
		/// dispatch interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

		/// <summary>
		/// IMarshal custom marshaling runs in order: GetUnmarshalClass and GetMarshalSizeMax, then
		/// MarshalInterface writes to the stream, and UnmarshalInterface reads it in the receiving
		/// context.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MarshalInterface([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnmarshalInterface([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);

		/// <summary>
		/// Frees the data MarshalInterface wrote to the stream when that data will not be
		/// unmarshaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseMarshalData([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisconnectObject([In] uint dwReserved);
	}
}
