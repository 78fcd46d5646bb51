/*
 * Declares managed wrappers for COM classes of a directory component: a computers object that also
 * acts as a directory object, container, property list, enumerator and custom marshaler, plus
 * classes for actions, action groups and class schema entries. Every member is extern with
 * runtime-implemented method code, so each call passes through the COM interop layer to the object
 * created from the class's Guid, and no managed body runs. Strings cross as BSTRs and loosely
 * typed values as VARIANTs, as the MarshalAs attributes direct. A failing HRESULT from any void or
 * value-returning member surfaces as an exception, because none of them uses PreserveSig.
 */
namespace SolviTo.Directory.Interop
{
    using SolviTo.ActiveDS.Interop;
    using SolviTo.Security.Interop;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// Constructing this class asks COM to create the object registered under the Guid.
    /// ComSourceInterfaces lets managed code subscribe to the IRnaNamespaceEvents callbacks as
    /// ordinary .NET events through IRnaNamespaceEvents_Event.
    /// </summary>
    [ComImport, Guid("354D775C-EAED-437A-A2CF-A6E2A512F43B"), ComSourceInterfaces(typeof(IRnaNamespaceEvents)), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FTComputersClass : IADs, FTComputers, IRnaNamespaceEvents_Event, IProvideClassInfo2, ISupportErrorInfo, IADsContainer, IADsPropertyList, IFTDComputers, IMarshal
    {
        /// <summary>
        /// DispId values identify members to late-bound IDispatch callers, so changing one routes
        /// those calls to a different member.
        /// </summary>
        [DispId(3)]
        public virtual extern string Class { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        public virtual extern string Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The computer comes back as a raw IUnknown-marshalled object, so callers must cast it to
        /// the interface they need, which triggers a QueryInterface that can fail with
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetComputer([In, MarshalAs(UnmanagedType.BStr)] string bstrComputerName, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnkFTDComputer);
        /// <summary>
        /// lnADsType is passed to COM unchanged, and the item comes back as a VARIANT converted to
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetPropertyItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);
        [DispId(7)]
        public virtual extern string Schema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Get and GetEx both take only an attribute name and return a VARIANT-converted object, so
        /// whether the caller receives a scalar or an array depends on the COM implementation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(4)]
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// PurgePropertyList, PutPropertyItem and ResetPropertyItem change the property list held
        /// inside the COM object, which later calls to Next, Item and PropertyCount read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PurgePropertyList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutPropertyItem([In, MarshalAs(UnmanagedType.Struct)] object varData);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Item([MarshalAs(UnmanagedType.Struct), In] object varIndex);
        /// <summary>
        /// This and the GetUnmarshalClass, GetMarshalSizeMax, MarshalInterface, UnmarshalInterface
        /// and ReleaseMarshalData members make up the object's IMarshal support, which COM calls
        /// when an interface pointer is passed across an apartment or process boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisconnectObject([In] uint dwReserved);
        /// <summary>
        /// GetInfo and SetInfo take no arguments, so whatever they read or write is state held
        /// inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void GetInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetInfo();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetEx([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetUnmarshalClass([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out Guid pCid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetMarshalSizeMax([In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags, out uint pSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MarshalInterface([MarshalAs(UnmanagedType.Interface), In] IStream pStm, [In] ref Guid riid, [In] IntPtr pv, [In] uint dwDestContext, [In] IntPtr pvDestContext, [In] uint mshlflags);
        /// <summary>
        /// The custom marshaler wraps the returned IEnumVARIANT as an IEnumerator, which lets a
        /// foreach loop walk the container directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(1)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// TypeToTypeInfoMarshaler turns the ITypeInfo returned by COM into a managed Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnmarshalInterface([MarshalAs(UnmanagedType.Interface), In] IStream pStm, [In] ref Guid riid, out IntPtr ppv);

        /// <summary>
        /// Filter and Hints are read-write VARIANT properties without DispIds, so they are reached
        /// through the vtable interface rather than by late-bound name.
        /// </summary>
        public virtual extern object Filter
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        public virtual extern object Hints
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The value is sent as a VARIANT, so a managed array or scalar is converted by the interop
        /// layer before COM sees it.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Put([MarshalAs(UnmanagedType.BStr), In] string bstrName, [MarshalAs(UnmanagedType.Struct), In] object vProp);
        /// <summary>
        /// Next, Skip and Reset take no position argument, so the position they use lives in the
        /// COM object and is shared by every user of this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int cElements);
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// CopyHere, MoveHere, GetObject and Create return the resulting object as IDispatch, which
        /// callers cast to a more specific interface before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object CopyHere([MarshalAs(UnmanagedType.BStr), In] string SourceName, [MarshalAs(UnmanagedType.BStr), In] string NewName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseMarshalData([MarshalAs(UnmanagedType.Interface), In] IStream pStm);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Next();
        /// <summary>
        /// Delete names its target by class name plus relative name, the same pair that Create and
        /// GetObject take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelativeName);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInfoEx([In, MarshalAs(UnmanagedType.Struct)] object vProperties, [In] int lnReserved);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObject([MarshalAs(UnmanagedType.BStr), In] string ClassName, [MarshalAs(UnmanagedType.BStr), In] string RelativeName);
        /// <summary>
        /// dwGuidKind is passed through unchanged and selects which GUID the COM object writes to
        /// pGUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// With no PreserveSig, a success code such as S_FALSE is discarded and only a failing
        /// HRESULT raises, so callers cannot tell S_OK from S_FALSE here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Create([In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string RelativeName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object MoveHere([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        public virtual extern int PropertyCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutEx([In] int lnControlCode, [MarshalAs(UnmanagedType.BStr), In] string bstrName, [MarshalAs(UnmanagedType.Struct), In] object vProp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetPropertyItem([MarshalAs(UnmanagedType.Struct), In] object varEntry);
        [DispId(5)]
        public virtual extern string ADsPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Wraps a COM action object whose two members look up strings by name.
    /// </summary>
    [ComImport, Guid("5D1CC52E-0E24-4BB6-80F8-6D4E9BFF7BE7"), ClassInterface(ClassInterfaceType.None)]
    public class FTDActionClass : IFTDAction, FTDAction
    {
        /// <summary>
        /// SpecialName marks this as the accessor of an indexed property, exposed as a method
        /// because C# cannot declare or call indexed properties with arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(3)]
        public virtual extern string get_ResourceStringExt([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(2)]
        public virtual extern string get_Attribute([MarshalAs(UnmanagedType.BStr), In] string bstrStringName);
    }

    /// <summary>
    /// Wraps a COM class schema entry that yields per-property objects, attribute values and
    /// queries over child nodes.
    /// </summary>
    [Guid("DE80A51F-A9D7-42E9-B6AB-6531B3E0E9B9"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class FTDClassSchemaClass : IFTDClassSchema, FTDClassSchema, IFTDClassSchemaDOM
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(8)]
        public virtual extern string get_ResourceStringExt([MarshalAs(UnmanagedType.BStr), In] string bstrStringName);
        /// <summary>
        /// Returns the schema's property object for the given name as the FTDProperty interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FTDProperty get_FTDProperty([MarshalAs(UnmanagedType.BStr), In] string bstrPropame);
        /// <summary>
        /// Unlike the string-returning get_Attribute of the action classes, this one returns a
        /// VARIANT-converted object, so callers must check its runtime type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// The attribute value comes back through the out BSTR rather than as a return value, after
        /// the query string selects the child node.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetChildNodeAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string bstrQuery, [MarshalAs(UnmanagedType.BStr), In] string bstrAttributeName, [MarshalAs(UnmanagedType.BStr)] out string pbstrAttrValue);
        /// <summary>
        /// The enumerator is exposed only as IUnknown, so it must be cast to an enumeration
        /// interface before it can be walked.
        /// </summary>
        public virtual extern object _NewEnumFTDProperties { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// Wraps a COM action group with the same by-name string lookups as the action class, under
    /// different DispIds.
    /// </summary>
    [Guid("FDC5F3D1-15C4-478D-9307-BBC7CEE7FB6B"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class FTDActionGroupClass : IFTDActionGroup, FTDActionGroup
    {
        /// <summary>
        /// The DispId here is 2 while the matching resource string accessor below uses 4, so
        /// late-bound callers must use each class's own numbers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_ResourceStringExt([In, MarshalAs(UnmanagedType.BStr)] string bstrStringName);
    }
}
