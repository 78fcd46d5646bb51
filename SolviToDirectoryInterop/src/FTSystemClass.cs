/*
 * Declares a managed wrapper class for a COM object. Every member is extern and marked
 * InternalCall, so the runtime forwards each call to the native object created from the CLSID in
 * the Guid attribute, and no logic runs in managed code. Strings cross as BSTRs and object values
 * as VARIANTs, so callers pass ordinary .NET strings and boxed values. The class has no fields, so
 * whatever state its members share lives in the native object. None of the members opts out of
 * HRESULT translation, so a failing HRESULT surfaces as an exception rather than a return code.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// ComImport together with FCanCreate lets callers write new FTSystemClass(), which makes the
    /// runtime create the COM object by the CLSID below. ComSourceInterfaces takes a null-separated
    /// list of interface names, here naming one event interface whose handlers the runtime connects
    /// through IRnaNamespaceEvents_Event.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    [Guid("D679FA06-F493-47D0-A85F-2B88EBCA033A")]
    public class FTSystemClass : SolviTo.ActiveDS.Interop.IADs, FTSystem, IRnaNamespaceEvents_Event, IFTDSystem, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// DispId values are the dispatch identifiers that late-bound IDispatch callers use, so
        /// they must match the native type library, or name-based calls reach the wrong member.
        /// </summary>
        [DispId(2)]
        public virtual extern string Name
        {
            // The returned BSTR is copied into a managed string and freed by the marshaler, so the
            // caller is left holding no native memory.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3)]
        public virtual extern string Class
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(4)]
        public virtual extern string GUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(5)]
        public virtual extern string ADsPath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(6)]
        public virtual extern string Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(7)]
        public virtual extern string Schema
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Neither GetInfo nor SetInfo takes arguments, so what they load or write is decided
        /// entirely by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetInfo();

        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT, which the runtime turns into a
        /// boxed value, a string, an array or a wrapped COM object according to the variant type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Put([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.Struct)] object vProp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// lnControlCode is forwarded as a plain int; this wrapper does not check it, so its
        /// meaning and any rejection come from the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PutEx([In] int lnControlCode, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.Struct)] object vProp);

        /// <summary>
        /// vProperties is converted to a VARIANT by its runtime type; for example, a string[]
        /// becomes a SAFEARRAY of BSTR and an object[] a SAFEARRAY of VARIANT. lnReserved is passed
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetInfoEx([In] [MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);

        public virtual extern int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The custom marshaler turns the native IEnumVARIANT into an IEnumerator, which is what
        /// lets foreach walk this object. FRestricted hides the method from type browsers that
        /// respect that flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Filter and Hints are VARIANTs in both directions, and each get or set is a native call.
        /// A read returns a newly marshaled value, not necessarily the same .NET instance that was
        /// set.
        /// </summary>
        public virtual extern object Filter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        public virtual extern object Hints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Results are marshaled as IDispatch, so they arrive as generic COM wrappers that callers
        /// cast to an interface or call late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In] [MarshalAs(UnmanagedType.BStr)] string ClassName, [In] [MarshalAs(UnmanagedType.BStr)] string RelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In] [MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In] [MarshalAs(UnmanagedType.BStr)] string NewName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In] [MarshalAs(UnmanagedType.BStr)] string NewName);

        public virtual extern int PropertyCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Next, Skip and Reset take no handle. Any position they move is therefore held inside the
        /// native object and shared by every caller of this instance.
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
        /// lnADsType is forwarded as a plain int, and this wrapper does not check it against any
        /// range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In] [MarshalAs(UnmanagedType.Struct)] object varData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In] [MarshalAs(UnmanagedType.Struct)] object varEntry);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();

        /// <summary>
        /// riid is passed by ref so the native side reads the GUID in place. Because the method
        /// returns void, only a failing HRESULT is visible to the caller, as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);

        /// <summary>
        /// TypeToTypeInfoMarshaler converts the native ITypeInfo into a managed Type for the out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

        /// <summary>
        /// dwGuidKind is forwarded unchanged, and the GUID the native side writes is returned
        /// through pGUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

        /// <summary>
        /// The IMarshal members pass raw IntPtr pointers and flags through as is. The runtime
        /// neither reference-counts nor validates pv or pvDestContext, so callers must keep them
        /// valid for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);

        /// <summary>
        /// pStm is passed as a COM interface pointer, so the native side reads or writes the
        /// caller's stream directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In] [MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);

        /// <summary>
        /// dwReserved is forwarded unchanged to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }
}
