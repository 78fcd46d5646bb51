/*
 * Exposes a COM object to managed code as one class whose members have no managed bodies. Every
 * property and method is declared extern, and the runtime forwards each call to the matching
 * interface slot of the underlying COM object. Creating the class creates that object through its
 * class identifier. The class holds no fields, so all state lives in the COM object and is shared
 * by every caller holding the same instance. Strings travel as BSTRs and object parameters as
 * VARIANTs, and a failing HRESULT from any call surfaces as an exception instead of a return
 * value.
 */
namespace SolviTo.Directory.Interop {
    /// <summary>
    /// ComImportAttribute means the runtime supplies the implementation: constructing the class
    /// asks COM for the object with the GUID below, and casting to one of the nine listed
    /// interfaces queries that object for it. ClassInterfaceType.None adds no extra class
    /// interface, so late-bound callers reach members only through those interfaces.
    /// ComSourceInterfacesAttribute names the source interface that the runtime wires to the _Event
    /// interface, so managed handlers subscribe with +=. Marshal.ReleaseComObject drops the COM
    /// reference early; otherwise it is dropped when the wrapper is collected.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CAB6B789-DA6D-4E49-A07B-77FD28AF3285")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Inte" +
        "rop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class FTProductPoliciesClass : global::SolviTo.ActiveDS.Interop.IADs, global::SolviTo.Directory.Interop.FTProductPolicies, global::SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, global::SolviTo.Directory.Interop.IFTDProductPolicies, global::SolviTo.ActiveDS.Interop.IADsContainer, global::SolviTo.ActiveDS.Interop.IADsPropertyList, global::SolviTo.Directory.Interop.ISupportErrorInfo, global::SolviTo.Directory.Interop.IProvideClassInfo2, global::SolviTo.Directory.Interop.IMarshal {

        /// <summary>
        /// There is no setter, so the name can only change inside the COM object. The BStr return
        /// marshaling copies the COM string into a managed string and frees the unmanaged copy.
        /// </summary>
        public virtual extern string Name {
            // Dispatch id 2 identifies this getter to callers that invoke it by id through
            // IDispatch, as do ids 3 to 14 on the members that follow.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Each read of this getter crosses into the COM object, so two reads in a row are two
        /// separate calls rather than one stored value.
        /// </summary>
        public virtual extern string Class {
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returned as a string, not a System.Guid, because the interface declares a BSTR. Callers
        /// that need a Guid must parse the text themselves.
        /// </summary>
        public virtual extern string GUID {
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A null BSTR from the COM object arrives as a null managed string, so callers should
        /// check for null before using the value.
        /// </summary>
        public virtual extern string ADsPath {
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The value comes back as a string, not as an object reference.
        /// </summary>
        public virtual extern string Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Like the other IADs getters, this one is read-only and marshals its BSTR into a new
        /// managed string on every access.
        /// </summary>
        public virtual extern string Schema {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Takes and returns nothing, so its effect is only on state inside the COM object. Failure
        /// is reported only by the exception the runtime raises from the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInfo();

        /// <summary>
        /// Put and PutEx pass values in, but this call passes none. Whatever it acts on must
        /// already be held by the COM object from earlier calls on this same instance.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetInfo();

        /// <summary>
        /// The VARIANT result is converted to a boxed managed value by default VARIANT marshaling.
        /// For example, a VT_I4 arrives as a boxed int and a VT_BSTR as a string, so callers cast
        /// according to what the object returned.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Get([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// vProp goes out as a VARIANT: a boxed int becomes VT_I4, a string becomes VT_BSTR, and
        /// null becomes VT_EMPTY. The managed type the caller boxes therefore decides what the COM
        /// object receives.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Put([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// Has the same signature as Get under a different dispatch id. The declaration constrains
        /// the result only to being a VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// lnControlCode is passed through unchanged as a 32-bit integer ahead of the name and
        /// value, and only the COM object interprets it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutEx([global::System.Runtime.InteropServices.InAttribute()] int lnControlCode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// vProperties travels as a VARIANT, so a managed object[] holding strings is marshaled as
        /// a SAFEARRAY of VARIANTs. lnReserved is passed exactly as given.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInfoEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vProperties, [global::System.Runtime.InteropServices.InAttribute()] int lnReserved);

        /// <summary>
        /// No dispatch id is declared for this or the other container members on this class. The
        /// count is fetched from the COM object on every access.
        /// </summary>
        public virtual extern int Count {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The custom marshaler turns the COM object's variant enumerator into a managed
        /// IEnumerator. Because the method is public, C# foreach can loop directly over an instance
        /// of this class. FRestricted hides the member from type-library browsers and scripting
        /// clients.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Both accessors move a VARIANT, so the value read back is whatever the COM object holds.
        /// It is not necessarily the same managed object that was assigned.
        /// </summary>
        public virtual extern object Filter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Setting writes into the COM object and the class keeps no copy, so the getter is the
            // only way to read the value back.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Works like Filter: a VARIANT-valued property whose value lives only in the COM object.
        /// </summary>
        public virtual extern object Hints {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// IDispatch marshaling returns a managed object over the COM interface. Casting it to a
        /// specific interface queries the COM object and throws InvalidCastException if that
        /// interface is not supported.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetObject([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClassName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string RelativeName);

        /// <summary>
        /// Takes the same class-name and relative-name pair as GetObject and wraps its IDispatch
        /// result the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Create([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClassName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string RelativeName);

        /// <summary>
        /// Returns nothing, so success is known only by the absence of an exception. Its two BSTR
        /// arguments mirror the pair used by Create.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrClassName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRelativeName);

        /// <summary>
        /// SourceName and NewName are marshaled as independent BSTRs. The returned IDispatch object
        /// is wrapped in the same way as GetObject's result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SourceName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// Has the same shape as CopyHere; the returned object must be cast before its interfaces
        /// can be used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SourceName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// Read from the COM object on each access; no count is cached on the managed side.
        /// </summary>
        public virtual extern int PropertyCount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Next takes no position and this class has no fields, so the position it advances lives
        /// in the COM object. That position is shared by all code using this instance, and Skip and
        /// Reset act on the same state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Next();

        /// <summary>
        /// cElements is a signed 32-bit count passed straight through; nothing is range-checked on
        /// the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Skip([global::System.Runtime.InteropServices.InAttribute()] int cElements);

        /// <summary>
        /// Takes no arguments; like Next and Skip, it acts only on state kept by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        /// <summary>
        /// varIndex is a VARIANT, so a boxed int and a string reach the COM object as different
        /// variant types.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varIndex);

        /// <summary>
        /// bstrName is marshaled as a BSTR, and lnADsType is forwarded as a plain int without
        /// validation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [global::System.Runtime.InteropServices.InAttribute()] int lnADsType);

        /// <summary>
        /// varData is marshaled as a VARIANT, so the caller's boxed managed type decides the
        /// variant type the object receives.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);

        /// <summary>
        /// varEntry uses the same VARIANT marshaling as Item's index, so an int and a string arrive
        /// as different variant types.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object varEntry);

        /// <summary>
        /// Takes no arguments and returns nothing; its effect is entirely inside the COM object and
        /// visible to every holder of this instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();

        /// <summary>
        /// riid is passed by reference to match the COM pointer parameter, and the In attribute
        /// means no changes are copied back. The only outcome visible here is success or an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);

        /// <summary>
        /// TypeToTypeInfoMarshaler converts the type-information pointer returned by the object
        /// into a System.Type, so callers can use reflection instead of handling ITypeInfo
        /// directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        /// <summary>
        /// dwGuidKind selects which GUID the object writes to pGUID. The out value is meaningful
        /// only when no exception was thrown.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([global::System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);

        /// <summary>
        /// pv and pvDestContext are raw pointers passed as IntPtr with no conversion. pCid receives
        /// the class identifier of the code that will unmarshal the data.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr pv, [global::System.Runtime.InteropServices.InAttribute()] uint dwDestContext, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr pvDestContext, [global::System.Runtime.InteropServices.InAttribute()] uint mshlflags, out System.Guid pCid);

        /// <summary>
        /// pSize receives an upper bound, in bytes, for the data MarshalInterface will write.
        /// Calling this first lets the caller size the stream before marshaling.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr pv, [global::System.Runtime.InteropServices.InAttribute()] uint dwDestContext, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr pvDestContext, [global::System.Runtime.InteropServices.InAttribute()] uint mshlflags, out uint pSize);

        /// <summary>
        /// pStm is passed as a COM interface, so the object writes its data at the stream's current
        /// position. The stream must be placed where UnmarshalInterface will later read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr pv, [global::System.Runtime.InteropServices.InAttribute()] uint dwDestContext, [global::System.Runtime.InteropServices.InAttribute()] System.IntPtr pvDestContext, [global::System.Runtime.InteropServices.InAttribute()] uint mshlflags);

        /// <summary>
        /// ppv comes back as a raw interface pointer in an IntPtr, not as a managed object. No
        /// wrapper is created, so the caller owns that reference and must release it, for example
        /// with Marshal.Release.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm, [global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid, out System.IntPtr ppv);

        /// <summary>
        /// Takes the stream holding data written by MarshalInterface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SolviTo.Security.Interop.IStream pStm);

        /// <summary>
        /// dwReserved is passed through as given, and failure again surfaces only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([global::System.Runtime.InteropServices.InAttribute()] uint dwReserved);
    }
}
