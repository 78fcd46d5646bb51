#pragma warning disable 1591

namespace SolviTo.Directory.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// <para>ClassId: 6e7aa6bc-084d-40c5-9eaf-0649c5f6d222</para>
    /// </summary>
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version" +
        "=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6")]
    [Guid("6E7AA6BC-084D-40C5-9EAF-0649C5F6D222")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class FTUsersAndGroupsClass : SolviTo.ActiveDS.Interop.IADs, FTUsersAndGroups, IRnaNamespaceEvents_Event, IFTDUsersAndGroups, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// Each getter receives a BSTR and the runtime converts it into a managed string. The
        /// DispId values, 2 through 7 on these properties and 8 through 14 on the methods below,
        /// record dispatch identifiers for late-bound callers and must match the native object's
        /// identifiers.
        /// </summary>
        public virtual extern string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        public virtual extern string Class {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        public virtual extern string GUID {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        public virtual extern string ADsPath {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        public virtual extern string Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        public virtual extern string Schema {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        /// <summary>
        /// None of these members use PreserveSig. A failing HRESULT from the native call is
        /// therefore rethrown as a managed exception, and success codes other than S_OK cannot be
        /// seen by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetInfo();
        
        /// <summary>
        /// Parameters and returns marked Struct travel as VARIANTs. A managed value is converted to
        /// the matching VARIANT type on the way in, and comes back as a boxed value, an array or
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Put([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// lnControlCode is passed through unchanged as a 32-bit integer. Which values are
        /// accepted, and what they mean, is decided by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PutEx([In()] int lnControlCode, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetInfoEx([In()] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In()] int lnReserved);
        
        public virtual extern int Count {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        get; }
        
        /// <summary>
        /// TypeLibFunc flag 1 marks this member as restricted. The custom marshaler wraps the
        /// native IEnumVARIANT in a System.Collections.IEnumerator, so foreach can walk the
        /// container's items, and each item arrives typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Filter and Hints are read and written as VARIANTs. The setter's value is marshaled
        /// inward only, so any change the native side makes to it does not come back through this
        /// call.
        /// </summary>
        public virtual extern object Filter {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        get;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [param: In(), MarshalAs(UnmanagedType.Struct)] set; }
        
        public virtual extern object Hints {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        get;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [param: In(), MarshalAs(UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// The result arrives as a raw IDispatch and is wrapped as a plain object. Callers must
        /// cast it to a known interface or use late binding to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string RelativeName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string RelativeName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In()] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string NewName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In()] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string NewName);
        
        public virtual extern int PropertyCount {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        get; }
        
        /// <summary>
        /// Next, Skip and Reset drive a position held inside the native object. Results therefore
        /// depend on earlier calls on the same instance, and all callers of one instance share that
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int cElements);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// The index is passed as a VARIANT, so whatever managed value the caller boxes is
        /// converted, and the native object decides how to interpret it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In()] [MarshalAs(UnmanagedType.Struct)] object varIndex);
        
        /// <summary>
        /// lnADsType is passed through as a plain 32-bit integer with no checking on the managed
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] int lnADsType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varEntry);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        
        /// <summary>
        /// This returns void, so any success code, whatever it signals about support for the
        /// interface, reaches the caller as a normal return. Only a failure code turns into an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
        
        /// <summary>
        /// The TypeToTypeInfoMarshaler turns the returned type-information pointer into a
        /// System.Type, so ppTI holds a managed type object rather than a raw pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMa" +
            "rshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// The IMarshal members pass context pointers and flags as IntPtr and uint with no
        /// conversion or checking. The caller must supply values the native side accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out System.Guid pCid);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out uint pSize);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags);
        
        /// <summary>
        /// ppv comes back as a raw IntPtr rather than a wrapped object. The caller must turn it
        /// into a usable reference and release it under normal COM reference-counting rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref System.Guid riid, out System.IntPtr ppv);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
        
        /// <summary>
        /// dwReserved is forwarded unchanged. Like every other member here, a failure code surfaces
        /// as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In()] uint dwReserved);
    }
}
#pragma warning restore 1591
