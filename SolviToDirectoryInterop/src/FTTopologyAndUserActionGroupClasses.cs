/*
 * Declares two COM-imported classes whose members have no managed bodies: every member is extern
 * and marked InternalCall, so the runtime forwards each call to the underlying COM object and all
 * behaviour lives in native code. Both classes expose the same directory-object surface: read-only
 * identity strings, property get and put by name, a property-list cursor, and error-info,
 * class-info and custom-marshaling members. Both also name the same event source interface. Only
 * the topology class implements IADsContainer, which adds child enumeration, Filter and Hints, and
 * create, delete, copy and move of children. Strings cross the boundary as BSTRs and objects as
 * VARIANTs.
 */
namespace SolviTo.Directory.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    
    
    /// <summary>
    /// Class FTTopologyClass
    /// </summary>
    [TypeLibType(((short)(2)))]
    [Guid("245FCC2C-CA8C-4248-A0EA-17966B9ED796")]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, V" +
        "ersion=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FTTopologyClass : SolviTo.ActiveDS.Interop.IADs, FTTopology, IRnaNamespaceEvents_Event, IFTDTopology, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal {
        
        /// <summary>
        /// Read-only getter with DispId 2, so late-bound IDispatch callers reach the same member by
        /// number. The BSTR result arrives as a managed string. The Class, GUID, ADsPath, Parent
        /// and Schema getters below follow the same pattern with DispIds 3 through 7, so keep those
        /// numbers unchanged or late-bound callers will hit the wrong member.
        /// </summary>
        public virtual extern string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string Class {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string GUID {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string ADsPath {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string Schema {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        /// <summary>
        /// GetInfo and SetInfo take no arguments and return nothing, so whatever they load or store
        /// is visible to managed code only through the other members of the same instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetInfo();
        
        /// <summary>
        /// The property value comes back as a VARIANT converted to object, so the caller must cast
        /// or inspect it. The managed type depends entirely on what the COM object puts in the
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// vProp is marshaled as a VARIANT, so it must be a managed value the interop layer can
        /// convert, such as a string, a number or an object array. A type it cannot convert fails
        /// before the COM object is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Put([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// PutEx places an integer control code before the name and value. The wrapper passes the
        /// code through unchanged, and the COM object decides what each code does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PutEx([In()] int lnControlCode, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        /// <summary>
        /// vProperties travels as a VARIANT, so it can carry a single name or an array of names.
        /// lnReserved is passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetInfoEx([In()] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In()] int lnReserved);
        
        /// <summary>
        /// Count has no marshaling attribute because a managed int maps directly to the 32-bit COM
        /// integer.
        /// </summary>
        public virtual extern int Count {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        get; }
        
        /// <summary>
        /// The custom marshaler wraps the COM enumerator the object returns in a managed
        /// IEnumerator, which lets foreach walk the container's children. The TypeLibFunc value 1
        /// is the restricted flag, which hides the member from macro and scripting environments but
        /// not from managed callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
            "1d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Filter and Hints are marshaled as VARIANT both ways. The setters therefore accept any
        /// object convertible to a VARIANT, and the getters return whatever VARIANT the COM object
        /// holds.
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
        /// GetObject, Create, CopyHere and MoveHere return an IDispatch pointer wrapped as object.
        /// Casting the result to a specific interface performs a QueryInterface on the COM object,
        /// and the cast fails if the object does not support that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string RelativeName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In()] [MarshalAs(UnmanagedType.BStr)] string RelativeName);
        
        /// <summary>
        /// Delete takes the same class-name and relative-name pair as GetObject and Create but
        /// returns nothing, so only the absence of an error indicates success.
        /// </summary>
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
        /// Next takes no argument, so the position it works from is held inside the COM object, not
        /// in this wrapper. Skip and Reset act on that same hidden position, so callers sharing one
        /// instance also share the position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int cElements);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// The index travels as a VARIANT, so the COM object decides whether it accepts a number, a
        /// name or both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In()] [MarshalAs(UnmanagedType.Struct)] object varIndex);
        
        /// <summary>
        /// The property name is paired with an integer type code. The wrapper does not check the
        /// code before passing it on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] int lnADsType);
        
        /// <summary>
        /// PutPropertyItem and ResetPropertyItem each take one VARIANT. Its contents are
        /// interpreted only by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varEntry);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        
        /// <summary>
        /// The interface id is passed by ref because the COM signature expects a pointer to a GUID,
        /// and a ref Guid marshals as exactly that pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref Guid riid);
        
        /// <summary>
        /// TypeToTypeInfoMarshaler converts the returned ITypeInfo into a System.Type. Callers
        /// receive a managed type object, not a raw type-info pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind selects which GUID the object reports, and the result is written to pGUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out Guid pGUID);
        
        /// <summary>
        /// The IMarshal members take IntPtr for raw interface pointers and context values. The
        /// interop layer does no reference counting on IntPtr arguments, so their lifetime stays
        /// the caller's responsibility.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In()] ref Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out Guid pCid);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In()] ref Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out uint pSize);
        
        /// <summary>
        /// The stream is marshaled as a COM interface pointer, so any object implementing that
        /// IStream interface can be passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags);
        
        /// <summary>
        /// ppv is returned as a raw IntPtr, not a wrapped object. Under COM rules an out interface
        /// pointer carries a reference, so the caller must release it, for example with
        /// Marshal.Release, or wrap it with Marshal.GetObjectForIUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref Guid riid, out System.IntPtr ppv);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
        
        /// <summary>
        /// dwReserved is passed through unchanged to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In()] uint dwReserved);
    }
    
    /// <summary>
    /// Class FTUserActionGroupClass
    /// </summary>
    [TypeLibType(((short)(2)))]
    [Guid("6C325C61-7E28-4D32-BD09-51639F022AD4")]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, V" +
        "ersion=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FTUserActionGroupClass : SolviTo.ActiveDS.Interop.IADs, FTUserActionGroup, IRnaNamespaceEvents_Event, IFTUserActionGroup, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal {
        
        /// <summary>
        /// Uses the same identity getters and DispIds 2 through 14 as the topology class, so
        /// late-bound code written against those numbers works on either object. This class
        /// implements no container interface, so there is no enumeration, Filter, Hints or child
        /// management here.
        /// </summary>
        public virtual extern string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string Class {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string GUID {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string ADsPath {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        public virtual extern string Schema {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetInfo();
        
        /// <summary>
        /// Get, Put, GetEx, PutEx and GetInfoEx have the same VARIANT and BSTR marshaling as in the
        /// topology class, and values convert the same way.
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
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PutEx([In()] int lnControlCode, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetInfoEx([In()] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In()] int lnReserved);
        
        /// <summary>
        /// PropertyCount and the cursor members below behave as in the topology class. Next works
        /// from a position kept inside the COM object, which Skip and Reset move, so callers on one
        /// instance share it.
        /// </summary>
        public virtual extern int PropertyCount {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int cElements);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// As above, the VARIANT index leaves the accepted index types to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In()] [MarshalAs(UnmanagedType.Struct)] object varIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] int lnADsType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In()] [MarshalAs(UnmanagedType.Struct)] object varEntry);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref Guid riid);
        
        /// <summary>
        /// As in the topology class, the returned type information is converted to a System.Type by
        /// the same custom marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out Guid pGUID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In()] ref Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out Guid pCid);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In()] ref Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out uint pSize);
        
        /// <summary>
        /// As before, the raw IntPtr arguments are not reference-counted by the interop layer, so
        /// the caller keeps ownership.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags);
        
        /// <summary>
        /// The unmarshaled pointer comes back as a raw IntPtr that carries a reference the caller
        /// must release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In()] ref Guid riid, out System.IntPtr ppv);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In()] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
        
        /// <summary>
        /// This is the last member. dwReserved is passed through as given, like the other integer
        /// arguments in both classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In()] uint dwReserved);
    }
}
