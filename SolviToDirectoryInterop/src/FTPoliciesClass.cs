/*
 * Wraps a creatable native directory-policy object so that managed code can use it as an ADSI
 * object, a container and a property list at once. Every member is an extern runtime call routed
 * to the native object through the interface it implements. The class declares no fields, so all
 * state is held on the native side. It also forwards error-info, class-info and custom-marshaling
 * calls. It sources IRnaNamespaceEvents, so managed handlers can subscribe through the event
 * interface it implements.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolviTo.ActiveDS.Interop;
using SolviTo.Security.Interop;

namespace SolviTo.Directory.Interop
{
	/// <summary>
	/// ComSourceInterfaces names the event interface by its full assembly-qualified name. That
	/// string has to change whenever the identity of that interface's assembly changes, or event
	/// hookup cannot resolve the type.
	/// </summary>
	[ComImport]
	[Guid("5292949E-D9AA-430F-AB4B-BE3AC91046A0")]
	[ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FTPoliciesClass : IADs, FTPolicies, IRnaNamespaceEvents_Event, IFTDPolicies, IADsContainer, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
	{
		/// <summary>
		/// Name through Schema are get-only here, so code that assigns them does not compile. Each
		/// BSTR the native getter returns is turned into a managed string.
		/// </summary>
		public extern virtual string Name {
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public extern virtual string Class {
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public extern virtual string GUID {
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public extern virtual string ADsPath {
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public extern virtual string Parent {
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		public extern virtual string Schema {
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetInfo();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetInfo();

		/// <summary>
		/// Get and GetEx return the property value as a VARIANT converted to object, so callers
		/// must cast it. A VARIANT holding a SAFEARRAY arrives as a managed array.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// Put accepts any object and marshals it as a VARIANT, so the value must be of a type the
		/// runtime can convert into one.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// lnControlCode is passed through unchanged as a 32-bit int, and its meaning is defined by
		/// the native PutEx.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);

		/// <summary>
		/// vProperties is marshaled as a VARIANT, so a list of names is passed as a managed array.
		/// lnReserved is forwarded as is.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

		public extern virtual int Count {
		[MethodImpl(MethodImplOptions.InternalCall)]
		get; }

		/// <summary>
		/// The custom marshaler wraps the native IEnumVARIANT in a managed IEnumerator, which lets
		/// foreach walk the container's children. FRestricted hides the member from macro and
		/// scripting clients.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public extern virtual IEnumerator GetEnumerator();

		/// <summary>
		/// Filter and Hints are read-write VARIANT properties that are converted on every get and
		/// set. As a result, a value read back is a new managed object, not the instance that was
		/// assigned.
		/// </summary>
		public extern virtual object Filter {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		get;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In, MarshalAs(UnmanagedType.Struct)] set; }

		public extern virtual object Hints {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		get;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In, MarshalAs(UnmanagedType.Struct)] set; }

		/// <summary>
		/// GetObject, Create, CopyHere and MoveHere return the child as an IDispatch pointer
		/// wrapped in object. Casting it to the wanted interface performs a QueryInterface on the
		/// native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetObject([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string RelativeName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object Create([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string RelativeName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Delete([In][MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In][MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object CopyHere([In][MarshalAs(UnmanagedType.BStr)] string SourceName, [In][MarshalAs(UnmanagedType.BStr)] string NewName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object MoveHere([In][MarshalAs(UnmanagedType.BStr)] string SourceName, [In][MarshalAs(UnmanagedType.BStr)] string NewName);

		/// <summary>
		/// PropertyCount, Next, Skip, Reset, Item and the property-item methods make up the
		/// property-list side. Next, Skip and Reset move an enumeration position that no managed
		/// field holds.
		/// </summary>
		public extern virtual int PropertyCount {
		[MethodImpl(MethodImplOptions.InternalCall)]
		get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Skip([In] int cElements);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Reset();

		/// <summary>
		/// varIndex accepts any object the runtime can marshal as a VARIANT, and the result comes
		/// back the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void PutPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ResetPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varEntry);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void PurgePropertyList();

		/// <summary>
		/// riid is passed by reference, so the native call receives the address of the caller's
		/// Guid rather than a copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void InterfaceSupportsErrorInfo([In] ref Guid riid);

		/// <summary>
		/// TypeToTypeInfoMarshaler turns the returned ITypeInfo into a managed Type describing the
		/// native class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		/// <summary>
		/// dwGuidKind selects which GUID is written to pGUID, and the value is forwarded unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetGUID([In] uint dwGuidKind, out Guid pGUID);

		/// <summary>
		/// The IMarshal members take raw IntPtr arguments. The runtime therefore neither converts
		/// nor reference-counts what pv and pvDestContext point to, and the caller keeps ownership
		/// of those pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

		/// <summary>
		/// ppv receives a raw interface pointer, not a managed wrapper. Wrapping it and releasing
		/// it are left to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] IStream pStm, [In] ref Guid riid, out IntPtr ppv);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] IStream pStm);

		/// <summary>
		/// dwReserved is forwarded unchanged to the native DisconnectObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void DisconnectObject([In] uint dwReserved);
	}
}
