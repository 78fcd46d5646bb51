#pragma warning disable CS1591

namespace SolviTo.Directory.Interop
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using SolviTo.ActiveDS.Interop;
    using SolviTo.Security.Interop;
    
    
    /// <summary>
    /// The CoClass RnaGenericContainerClass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("866D9E4E-98CF-4FCB-A01E-FEDC0F4467B0")]
    [ComSourceInterfaces("SolviTo.Directory.Interop.IRnaNamespaceEvents, SolviTo.Directory.Interop, Version=2.30.0.23, Culture=neutral, PublicKeyToken=55624f8ac7c20aa6\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class RnaGenericContainerClass : IADs, RnaGenericContainer, IRnaNamespaceEvents_Event, IRnaGenericContainer, IADsContainer, IADsPropertyList, ISupportErrorInfo, IProvideClassInfo2, IMarshal
    {
        
        /// <summary>
        /// Returns a string that represents the name of this object. Read-only.
        /// </summary>
        public virtual extern string Name
        {
            // The runtime forwards every InternalCall member of this ComImport class to the native
            // object. DispId 2 must match the dispatch id in the type library, because late-bound
            // callers resolve the property by that number. Renumbering it would send IDispatch
            // calls to a different member.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the path for the class of this object, as a string. Contains the name of the
        /// schema for this object. Read-only.
        /// </summary>
        public virtual extern string Class
        {
            // The BStr return is converted to a managed string. The native side allocates the
            // string and the marshaler frees it after copying.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns a string that contains the GUID for this object. Read-only.
        /// </summary>
        public virtual extern string GUID
        {
            // GUID is returned as a string, not a System.Guid. Callers that need a Guid must parse
            // it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the complete ADsPath of this object, as a string. Read-only.
        /// </summary>
        public virtual extern string ADsPath
        {
            // ADsPath is the full provider path. Parent on the next property returns the parent's
            // path in the same form, so the two can be compared as strings.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the complete ADsPath of the parent of this object, as a string. Read-only.
        /// </summary>
        public virtual extern string Parent
        {
            // Parent returns the parent's ADsPath as a string, not an object. Binding to the
            // parent needs a separate call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the complete ADsPath of the schema of this object, as a string. Read-only.
        /// </summary>
        public virtual extern string Schema
        {
            // Schema returns a path to the class definition, not the definition itself.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Retrieves the property and object information for this object from the directory
        /// service and caches it in the property cache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetInfo();
        
        /// <summary>
        /// Synchronizes values in the property cache with values in the directory service for
        /// this object. The property cache values are sent to the directory service, where
        /// they are written in the directory store.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetInfo();
        
        /// <summary>
        /// Gets the value of a specified property in the property cache.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern object Get([MarshalAs(UnmanagedType.BStr), In()] string bstrName);
        
        /// <summary>
        /// Sets the value of a specified property in the property cache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Put([MarshalAs(UnmanagedType.BStr), In()] string bstrName, [MarshalAs(UnmanagedType.Struct), In()] object vProp);
        
        /// <summary>
        /// Retrieves the specified properties and objects for this object from the directory
        /// service and caches the results in the property cache.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern object GetEx([MarshalAs(UnmanagedType.BStr), In()] string bstrName);
        
        /// <summary>
        /// Sets the specified property of a class or object in the property cache without overwriting
        /// the attributes of the immediate parent object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PutEx([In()] int lnControlCode, [MarshalAs(UnmanagedType.BStr), In()] string bstrName, [MarshalAs(UnmanagedType.Struct), In()] object vProp);
        
        /// <summary>
        /// Retrieves the specified properties, schema definitions, and child objects for this
        /// object from the directory service and caches the results in the property cache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetInfoEx([MarshalAs(UnmanagedType.Struct), In()] object vProperties, [In()] int lnReserved);
        
        /// <summary>
        /// Returns the number of objects in the container. Read-only.
        /// </summary>
        public virtual extern int Count
        {
            // Count carries no DispId, so its dispatch id comes from the interface declaration. It
            // is the container's child count, not the property count; PropertyCount covers
            // properties.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns an enumerator, IEnumVARIANT, that you can use to iterate through the container.
        /// Read-only.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// An array of strings that identify the types of objects to be retrieved during enumeration.
        /// </summary>
        public virtual extern object Filter
        {
            // Filter travels as a VARIANT (UnmanagedType.Struct). A managed string array is passed
            // as a SAFEARRAY of VARIANTs, and the getter hands back whatever the provider stored,
            // so callers must cast the result.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // The set accessor takes its value by VARIANT with In only. The provider keeps its own
            // copy, so changing the managed array afterwards does not change the filter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In()]
            set;
        }
        
        /// <summary>
        /// Optional hints that a client can provide to an ADSI provider to improve performance.
        /// </summary>
        public virtual extern object Hints
        {
            // Hints follows the same VARIANT rules as Filter. A provider may ignore them, so
            // results must not depend on them.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // Hints takes its value the same way as Filter, passed in by VARIANT.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In()]
            set;
        }
        
        /// <summary>
        /// Retrieves a directory service object from a container.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetObject([MarshalAs(UnmanagedType.BStr), In()] string ClassName, [MarshalAs(UnmanagedType.BStr), In()] string RelativeName);
        
        /// <summary>
        /// Creates a new directory service object in a container.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Create([MarshalAs(UnmanagedType.BStr), In()] string ClassName, [MarshalAs(UnmanagedType.BStr), In()] string RelativeName);
        
        /// <summary>
        /// Deletes an object from the container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.BStr), In()] string bstrClassName, [MarshalAs(UnmanagedType.BStr), In()] string bstrRelativeName);
        
        /// <summary>
        /// Copies an object into the container.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object CopyHere([MarshalAs(UnmanagedType.BStr), In()] string SourceName, [MarshalAs(UnmanagedType.BStr), In()] string NewName);
        
        /// <summary>
        /// Moves an object into this directory service container.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object MoveHere([MarshalAs(UnmanagedType.BStr), In()] string SourceName, [MarshalAs(UnmanagedType.BStr), In()] string NewName);
        
        /// <summary>
        /// Returns the number of objects in the property list. Read-only.
        /// </summary>
        public virtual extern int PropertyCount
        {
            // PropertyCount reflects the property cache. It counts the properties loaded by
            // GetInfo or GetInfoEx, not what is stored in the directory.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Retrieves the next element in the collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Next();
        
        /// <summary>
        /// Positions the current element pointer in the collection at a specified point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int cElements);
        
        /// <summary>
        /// Resets the current element pointer in the collection to the beginning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Retrieves a specified element from the collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Item([MarshalAs(UnmanagedType.Struct), In()] object varIndex);
        
        /// <summary>
        /// Retrieves a property and its values from the property list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetPropertyItem([MarshalAs(UnmanagedType.BStr), In()] string bstrName, [In()] int lnADsType);
        
        /// <summary>
        /// Sets specified values for the property of an object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutPropertyItem([MarshalAs(UnmanagedType.Struct), In()] object varData);
        
        /// <summary>
        /// Removes a property from the property list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetPropertyItem([MarshalAs(UnmanagedType.Struct), In()] object varEntry);
        
        /// <summary>
        /// Clears the property list of the object and frees the memory that it occupies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PurgePropertyList();
        
        /// <summary>
        /// The HRESULT from the native call is turned into an exception only for failure codes. A
        /// success code that says error info is unsupported returns normally, so a normal return
        /// does not prove support.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
        
        /// <summary>
        /// The custom marshaler turns the native ITypeInfo into a managed Type. This needs the
        /// CustomMarshalers assembly at the listed version to be loadable at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomM" +
            "arshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind selects which GUID the object reports. The accepted values come from the
        /// IProvideClassInfo2 contract and are passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// The methods from here to DisconnectObject expose the object's own IMarshal. Calling them
        /// directly bypasses the COM runtime's bookkeeping. Each MarshalInterface must be paired
        /// with either UnmarshalInterface or ReleaseMarshalData on the same stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetUnmarshalClass([In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out System.Guid pCid);
        
        /// <summary>
        /// pSize is an upper bound for the marshaled data. The stream passed later to
        /// MarshalInterface must have room for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMarshalSizeMax([In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags, out uint pSize);
        
        /// <summary>
        /// pv and pvDestContext are raw pointers passed through as IntPtr. The caller keeps them
        /// valid for the whole call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MarshalInterface([MarshalAs(UnmanagedType.Interface), In()] IStream pStm, [In()] ref System.Guid riid, [In()] System.IntPtr pv, [In()] uint dwDestContext, [In()] System.IntPtr pvDestContext, [In()] uint mshlflags);
        
        /// <summary>
        /// ppv comes back as a raw interface pointer with a reference the caller owns. It must be
        /// wrapped or released, or it leaks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnmarshalInterface([MarshalAs(UnmanagedType.Interface), In()] IStream pStm, [In()] ref System.Guid riid, out System.IntPtr ppv);
        
        /// <summary>
        /// This frees marshaled data that will never be unmarshaled. Without it, references held by
        /// the stream stay alive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseMarshalData([MarshalAs(UnmanagedType.Interface), In()] IStream pStm);
        
        /// <summary>
        /// dwReserved is passed through unchanged to the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectObject([In()] uint dwReserved);
    }
}
