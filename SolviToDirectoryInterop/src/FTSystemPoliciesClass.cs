/*
 * Wraps a COM coclass so managed code can call it. Every member is an extern InternalCall stub
 * with no managed body, so the runtime forwards each call to the matching interface on the
 * underlying COM object and converts arguments by the MarshalAs rules given. Creating an instance
 * with new creates the COM object by its class GUID, which the FCanCreate flag allows. The members
 * come in groups from the implemented interfaces: object identity and a property cache, child
 * navigation and enumeration, a cursor over the property list, error and class information, and
 * custom marshaling.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;


namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// Handlers attached through the event interface are connected to the COM object's connection
    /// point for the source interface named in ComSourceInterfaces.
    /// </summary>
    [ComImport]
    [Guid("37514D93-72B0-42C4-9194-8C6967AE32BB")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    public class FTSystemPoliciesClass : SolviTo.ActiveDS.Interop.IADs, SolviTo.Directory.Interop.FTSystemPolicies, SolviTo.Directory.Interop.IRnaNamespaceEvents_Event, IFTDSystemPolicies, SolviTo.ActiveDS.Interop.IADsContainer, SolviTo.ActiveDS.Interop.IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        /// <summary>
        /// The identity properties are read-only BSTR values, fetched from the COM object on each
        /// access. DispIds 2 to 7 fix their positions for late-bound callers.
        /// </summary>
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
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string Parent
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        public virtual extern string Schema
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Under the IADs contract, this loads the object's attributes from the directory into the
        /// local property cache. Get, GetEx and the property-list members read from that cache.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfo();
        /// <summary>
        /// Writes values changed by Put and PutEx back to the directory. Until it is called, those
        /// changes exist only in the cache.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInfo();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Get([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// vProp is marshaled as a VARIANT, so a boxed scalar or an array can both be passed.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEx([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// lnControlCode picks the operation under the IADs contract: 1 clears the attribute, 2
        /// replaces its values, 3 appends the given values, and 4 deletes them.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutEx([In] int lnControlCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vProp);
        /// <summary>
        /// vProperties is a VARIANT holding the attribute names to load, so a caller can refresh
        /// just those entries in the cache.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfoEx([In][MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
        public virtual extern int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The custom marshaler wraps the COM object's IEnumVARIANT as an IEnumerator, which is
        /// what lets foreach walk the children. FRestricted hides this member from scripting
        /// clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// A VARIANT of class names that limits which children the enumerator returns.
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
        /// ClassName and RelativeName identify a child. It is returned as IDispatch so callers can
        /// use it late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In][MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CopyHere([In][MarshalAs(UnmanagedType.BStr)] string SourceName, [In][MarshalAs(UnmanagedType.BStr)] string NewName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MoveHere([In][MarshalAs(UnmanagedType.BStr)] string SourceName, [In][MarshalAs(UnmanagedType.BStr)] string NewName);
        public virtual extern int PropertyCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Next, Skip and Reset share one cursor over the property list. For example, after Reset
        /// then Skip(2), Next returns the third entry and leaves the cursor on the fourth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Next();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int cElements);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// varIndex is a VARIANT, so it can carry either a property name or a numeric position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);
        /// <summary>
        /// lnADsType selects the value type in which the named property's entry is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([In][MarshalAs(UnmanagedType.Struct)] object varEntry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        /// <summary>
        /// riid names the interface being asked about. The answer is the call's HRESULT, which this
        /// void signature leaves to the runtime to handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// TypeToTypeInfoMarshaler turns the returned ITypeInfo into a managed Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out][MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TypeToTypeInfoMarshaler))] out Type ppTI);
        /// <summary>
        /// Under IProvideClassInfo2, a dwGuidKind of 1 asks for the IID of the default outgoing
        /// dispatch interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// COM calls GetUnmarshalClass and GetMarshalSizeMax before MarshalInterface writes into
        /// pStm. The receiving side reads that stream with UnmarshalInterface, and
        /// ReleaseMarshalData frees marshaled data that was never unmarshaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm, [In] ref Guid riid, out IntPtr ppv);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([In][MarshalAs(UnmanagedType.Interface)] SolviTo.Security.Interop.IStream pStm);
        /// <summary>
        /// dwReserved is passed unchanged to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
    }
}
