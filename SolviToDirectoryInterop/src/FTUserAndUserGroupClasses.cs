/*
 * Declares two COM-imported classes, FTUserClass and FTUserGroupClass, through which managed code
 * creates and drives native objects identified by the class GUIDs. Neither class holds managed
 * logic: every member is extern with InternalCall, so the runtime forwards each call to the native
 * object through one of the interfaces it implements. Strings cross the boundary as BSTR and
 * object values as VARIANT. Both classes declare the same members with the same dispatch numbers,
 * covering attribute reads and writes, a cursor over a property list, error-info and class-info
 * queries, and custom marshalling. State such as the property-list position lives in the native
 * instance and is shared by every caller holding it.
 */
namespace SolviTo.Directory.Interop
{
	/// <summary>
	/// Because of ComImport and the Guid, `new FTUserClass()` asks COM to create the native class
	/// with that class id, and FCanCreate marks it as creatable. Changing the GUID makes
	/// construction create a different native class, or fail. ClassInterface None means no class
	/// interface is generated, so COM clients reach the object only through the listed interfaces.
	/// The ComSourceInterfaces string is a null-separated list naming IRnaNamespaceEvents as the
	/// outgoing event interface, which is what lets IRnaNamespaceEvents_Event raise its events on
	/// this object.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("3650B6EB-61DC-4C8A-8BC6-79E5599765FD")]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class FTUserClass : global::SolviTo.ActiveDS.Interop.IADs, global::SolviTo.Directory.Interop.FTUser, global::SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, global::SolviTo.Directory.Interop.IFTDUser, global::SolviTo.ActiveDS.Interop.IADsPropertyList, global::SolviTo.Directory.Interop.ISupportErrorInfo, global::SolviTo.Directory.Interop.IProvideClassInfo2, global::SolviTo.Directory.Interop.IMarshal
	{
		/// <summary>
		/// The dispatch ids 2 to 14 on the members that follow must match the ids the native type
		/// library gives. Late-bound callers look members up by these numbers, so renumbering one
		/// sends calls to the wrong member.
		/// </summary>
		public virtual extern string Name {
		// The getter has no body. The runtime calls the native getter, turns the returned BSTR
		// into a managed string and frees the native copy, so callers never own unmanaged memory
		// here. A null BSTR comes back as null, not as an empty string.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(2)]
		get; }

		/// <summary>
		/// Get-only here as on the other string properties, so this class offers no managed way to
		/// assign it. Values that change go through Put or PutEx by name instead.
		/// </summary>
		public virtual extern string Class {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(3)]
		get; }

		/// <summary>
		/// Returned as a BSTR-backed string, not as System.Guid, so a caller needing a Guid must
		/// parse it and handle whatever text format the native side produces.
		/// </summary>
		public virtual extern string GUID {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(4)]
		get; }

		/// <summary>
		/// Marshalled like Name. A failing HRESULT from the native getter is thrown as an exception
		/// rather than returned as null, so callers that probe this path must catch.
		/// </summary>
		public virtual extern string ADsPath {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(5)]
		get; }

		/// <summary>
		/// Same BSTR-to-string marshalling as the other getters; a null result means the native
		/// side returned no string.
		/// </summary>
		public virtual extern string Parent {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(6)]
		get; }

		/// <summary>
		/// Last of the six read-only string properties, which carry dispatch ids 2 to 7 in order.
		/// </summary>
		public virtual extern string Schema {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(7)]
		get; }

		/// <summary>
		/// Takes and returns nothing, so any effect shows only through later calls on this same
		/// instance, such as Get or the property getters. A failing HRESULT is thrown as an
		/// exception, either COMException or a mapped type such as ArgumentException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(8)]
		public virtual extern void GetInfo();

		/// <summary>
		/// Like GetInfo it takes and returns nothing, so a caller learns of failure only through
		/// the exception raised from a failing HRESULT. Call it after the Put or PutEx calls whose
		/// effect it is meant to carry.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(9)]
		public virtual extern void SetInfo();

		/// <summary>
		/// The result comes back as a VARIANT and is converted by its type tag: VT_BSTR becomes
		/// string, VT_I4 becomes int, and a SAFEARRAY of VARIANT becomes object[]. Callers must
		/// check the runtime type before casting, since the same name can yield different shapes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(10)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Get([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// vProp is converted to a VARIANT from its runtime type: "abc" becomes VT_BSTR, 5 becomes
		/// VT_I4, and null becomes VT_EMPTY. Passing a long instead of an int therefore sends
		/// VT_I8, which the native side may treat differently.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(11)]
		public virtual extern void Put([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);

		/// <summary>
		/// Shares Get's parameter and return marshalling under dispatch 12. The returned object's
		/// runtime type must be inspected, for example object[] when the native side returns an
		/// array, rather than assumed to match Get.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(12)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object GetEx([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// lnControlCode is passed as a plain int with no managed check, so any value reaches the
		/// native object unchanged. vProp follows the same VARIANT conversion as Put, so a string[]
		/// goes over as a SAFEARRAY of BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(13)]
		public virtual extern void PutEx([global::System.Runtime.InteropServices.In] int lnControlCode, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);

		/// <summary>
		/// vProperties travels as a VARIANT, so an object holding a string[] becomes a SAFEARRAY of
		/// BSTR and a single string becomes VT_BSTR. lnReserved is forwarded unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(14)]
		public virtual extern void GetInfoEx([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProperties, [global::System.Runtime.InteropServices.In] int lnReserved);

		/// <summary>
		/// Read as a plain int with no marshalling conversion. Its value can change between reads
		/// if the native list is altered through PutPropertyItem, ResetPropertyItem or
		/// PurgePropertyList.
		/// </summary>
		public virtual extern int PropertyCount {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		get; }

		/// <summary>
		/// Takes no position argument, so the position it advances is held by the native object and
		/// shared by everyone using this instance. Two callers iterating at once move the same
		/// cursor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Next();

		/// <summary>
		/// cElements is forwarded unchecked, so zero or a negative count reaches the native side as
		/// given. It moves the same shared cursor that Next reads.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Skip([global::System.Runtime.InteropServices.In] int cElements);

		/// <summary>
		/// Moves the shared cursor back to its start, so a fresh pass over the list begins here
		/// before the first Next.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		/// <summary>
		/// varIndex is a VARIANT: an int becomes VT_I4 and a string becomes VT_BSTR. One signature
		/// can therefore carry either a position or a name, and which kinds the native object
		/// accepts is decided there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varIndex);

		/// <summary>
		/// lnADsType is forwarded as a plain int without range checks. The result is a VARIANT
		/// converted to object by its type tag, as in Get.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object GetPropertyItem([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.In] int lnADsType);

		/// <summary>
		/// varData is sent as a VARIANT. A managed object that is a COM wrapper goes over as a
		/// VT_DISPATCH or VT_UNKNOWN interface pointer, while a null goes over as VT_EMPTY.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PutPropertyItem([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);

		/// <summary>
		/// varEntry uses the same VARIANT conversion as Item's argument, so either an int or a
		/// string can be passed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResetPropertyItem([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varEntry);

		/// <summary>
		/// Takes and returns nothing. A later PropertyCount read reflects whatever the native
		/// object kept after the purge.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PurgePropertyList();

		/// <summary>
		/// riid goes by address as the COM signature needs. With a void return, a failing HRESULT
		/// is thrown, while any success code returns normally with nothing to inspect, so callers
		/// cannot tell one success code from another here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([global::System.Runtime.InteropServices.In] ref global::System.Guid riid);

		/// <summary>
		/// The custom marshaler turns the native ITypeInfo into a managed System.Type. Its
		/// assembly-qualified name must resolve at run time, or the call fails before any type
		/// information is returned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out global::System.Type ppTI);

		/// <summary>
		/// dwGuidKind follows IProvideClassInfo2, where 1 asks for the IID of the default outgoing
		/// dispatch interface, the counterpart of the ComSourceInterfaces entry above. Other kinds
		/// are passed through for the native side to reject.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([global::System.Runtime.InteropServices.In] uint dwGuidKind, out global::System.Guid pGUID);

		/// <summary>
		/// pv and pvDestContext are raw pointers passed unchanged, so the caller keeps them valid
		/// for the whole call. The class id written to pCid names the object that will later
		/// unmarshal what MarshalInterface writes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetUnmarshalClass([global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.In] nint pv, [global::System.Runtime.InteropServices.In] uint dwDestContext, [global::System.Runtime.InteropServices.In] nint pvDestContext, [global::System.Runtime.InteropServices.In] uint mshlflags, out global::System.Guid pCid);

		/// <summary>
		/// pSize is an upper bound on the bytes MarshalInterface will write for the same riid,
		/// context and flags. Sizing a stream buffer from it only holds when both calls get
		/// identical arguments.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetMarshalSizeMax([global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.In] nint pv, [global::System.Runtime.InteropServices.In] uint dwDestContext, [global::System.Runtime.InteropServices.In] nint pvDestContext, [global::System.Runtime.InteropServices.In] uint mshlflags, out uint pSize);

		/// <summary>
		/// Writes marshalling data for riid into pStm at its current position. The stream's
		/// position after the call is where a matching UnmarshalInterface must later start reading.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MarshalInterface([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.In] nint pv, [global::System.Runtime.InteropServices.In] uint dwDestContext, [global::System.Runtime.InteropServices.In] nint pvDestContext, [global::System.Runtime.InteropServices.In] uint mshlflags);

		/// <summary>
		/// ppv is a raw interface pointer, not a wrapped object. By the COM rule for out interface
		/// pointers it carries a reference that the receiver releases, for example with
		/// Marshal.Release, or the native object stays alive.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void UnmarshalInterface([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [global::System.Runtime.InteropServices.In] ref global::System.Guid riid, out nint ppv);

		/// <summary>
		/// Reads from pStm at its current position, so the stream must be positioned where the
		/// matching MarshalInterface began writing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseMarshalData([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm);

		/// <summary>
		/// dwReserved is forwarded unchanged; the call takes no object argument because it acts on
		/// this native instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DisconnectObject([global::System.Runtime.InteropServices.In] uint dwReserved);
	}

	/// <summary>
	/// Same pattern as FTUserClass but with its own class id, so construction creates a different
	/// native class. It implements FTUserGroup and IFTDUserGroup where the other class implements
	/// the user pair, and it shares the same event source list and the same remaining interfaces.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.Guid("EA57F261-0775-43B0-98F6-C90ECDCED07F")]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class FTUserGroupClass : global::SolviTo.ActiveDS.Interop.IADs, global::SolviTo.Directory.Interop.FTUserGroup, global::SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, global::SolviTo.Directory.Interop.IFTDUserGroup, global::SolviTo.ActiveDS.Interop.IADsPropertyList, global::SolviTo.Directory.Interop.ISupportErrorInfo, global::SolviTo.Directory.Interop.IProvideClassInfo2, global::SolviTo.Directory.Interop.IMarshal
	{
		/// <summary>
		/// Matches FTUserClass member for member, with dispatch ids 2 to 14 in the same order. A
		/// member added or moved in one class needs the same change in the other to keep both
		/// usable through the same late-bound code.
		/// </summary>
		public virtual extern string Name {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(2)]
		get; }

		/// <summary>
		/// Read-only BSTR string; a failing native getter is thrown as an exception rather than
		/// returned as null.
		/// </summary>
		public virtual extern string Class {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(3)]
		get; }

		/// <summary>
		/// Returned as text, not System.Guid, so parse it before comparing it with a Guid value.
		/// </summary>
		public virtual extern string GUID {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(4)]
		get; }

		/// <summary>
		/// No setter is declared on any of the six string properties here either, so changes go
		/// through Put or PutEx.
		/// </summary>
		public virtual extern string ADsPath {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(5)]
		get; }

		public virtual extern string Parent {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(6)]
		get; }

		public virtual extern string Schema {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(7)]
		get; }

		/// <summary>
		/// Takes and returns nothing; failures surface only as exceptions from the returned
		/// HRESULT.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(8)]
		public virtual extern void GetInfo();

		/// <summary>
		/// Pairs with the Put and PutEx calls made earlier on this same instance, since they share
		/// no other managed state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(9)]
		public virtual extern void SetInfo();

		/// <summary>
		/// Returns a VARIANT converted by its type tag, so the result may be string, int, object[]
		/// or another type; check it before casting.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(10)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Get([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// null goes over as VT_EMPTY, and the CLR type of vProp picks the VARIANT type, so 5 and
		/// 5L are sent differently.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(11)]
		public virtual extern void Put([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(12)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object GetEx([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// lnControlCode reaches the native object unchecked, exactly as in FTUserClass.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(13)]
		public virtual extern void PutEx([global::System.Runtime.InteropServices.In] int lnControlCode, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(14)]
		public virtual extern void GetInfoEx([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProperties, [global::System.Runtime.InteropServices.In] int lnReserved);

		/// <summary>
		/// Reflects the native list at the moment of the read; later purges or puts can change it.
		/// </summary>
		public virtual extern int PropertyCount {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.CompilerServices.SpecialName]
		get; }

		/// <summary>
		/// Advances a cursor held by the native instance, which all holders of this object share,
		/// so concurrent iteration interferes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Next();

		/// <summary>
		/// The count is forwarded as given, with no managed range check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Skip([global::System.Runtime.InteropServices.In] int cElements);

		/// <summary>
		/// Rewind before a new pass, because the cursor persists across calls on the same instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		/// <summary>
		/// An int index becomes VT_I4 and a string becomes VT_BSTR; the native object decides which
		/// it accepts.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varIndex);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object GetPropertyItem([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.In] int lnADsType);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PutPropertyItem([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResetPropertyItem([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varEntry);

		/// <summary>
		/// After this call, PropertyCount and Next see only what the native object kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PurgePropertyList();

		/// <summary>
		/// The void return hides which success code came back; only a failure is visible, as an
		/// exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([global::System.Runtime.InteropServices.In] ref global::System.Guid riid);

		/// <summary>
		/// Needs the custom marshaler's assembly to load at run time for the ITypeInfo-to-Type
		/// conversion.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out global::System.Type ppTI);

		/// <summary>
		/// Passing 1 requests the default outgoing dispatch interface IID, tied to
		/// IRnaNamespaceEvents in the class attributes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([global::System.Runtime.InteropServices.In] uint dwGuidKind, out global::System.Guid pGUID);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetUnmarshalClass([global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.In] nint pv, [global::System.Runtime.InteropServices.In] uint dwDestContext, [global::System.Runtime.InteropServices.In] nint pvDestContext, [global::System.Runtime.InteropServices.In] uint mshlflags, out global::System.Guid pCid);

		/// <summary>
		/// Use the same riid, context values and flags as the MarshalInterface call whose buffer
		/// this sizes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetMarshalSizeMax([global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.In] nint pv, [global::System.Runtime.InteropServices.In] uint dwDestContext, [global::System.Runtime.InteropServices.In] nint pvDestContext, [global::System.Runtime.InteropServices.In] uint mshlflags, out uint pSize);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MarshalInterface([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.In] nint pv, [global::System.Runtime.InteropServices.In] uint dwDestContext, [global::System.Runtime.InteropServices.In] nint pvDestContext, [global::System.Runtime.InteropServices.In] uint mshlflags);

		/// <summary>
		/// The returned nint holds a reference the caller must release; it is not tracked by the
		/// runtime.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void UnmarshalInterface([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [global::System.Runtime.InteropServices.In] ref global::System.Guid riid, out nint ppv);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseMarshalData([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm);

		/// <summary>
		/// Acts on this native instance; the reserved value is forwarded unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DisconnectObject([global::System.Runtime.InteropServices.In] uint dwReserved);
	}
}
