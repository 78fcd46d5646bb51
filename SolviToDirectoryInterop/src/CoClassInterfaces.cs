/*
 * Declares the coclass interfaces of the directory's COM classes, so managed code can create those
 * classes with new and cast returned objects to a typed reference. There are two kinds. The
 * directory object interfaces all extend IADs and carry its IID. The helper interfaces (schema,
 * action, link, registration, diagnostics and the enumerators) each extend one specific interface.
 * A cast to any of them is a QueryInterface for its GUID, so interfaces that share a GUID accept
 * exactly the same objects. None declares members of its own, so each vtable is that of its base
 * interfaces.
 */
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// The coclass interfaces: each stands for its coclass (CoClass lets `new` on the interface
    /// create the class) and is its default interface, plus the event interface where the class
    /// sources IRnaNamespaceEvents. As a type library import does, each carries the IID of that
    /// default interface, so casting a COM object to it asks for the default interface.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTActionGroupsClass))]
    public interface FTActionGroups : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// FTActionGroups above and every interface down to RnaLeaf carry the IID of IADs itself.
    /// Casting an object to any of them therefore succeeds whenever it exposes IADs, and the cast
    /// says nothing about which directory class the object is.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTAuditPoliciesClass))]
    public interface FTAuditPolicies : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// Because it shares the IID with FTComputers and FTComputerGroup, an object cast to FTComputer
    /// may be any of them; only new FTComputer() fixes the class, here FTComputerClass.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTComputerClass))]
    public interface FTComputer : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTComputerGroupClass))]
    public interface FTComputerGroup : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTComputersClass))]
    public interface FTComputers : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// FTComputersAndGroups adds no members to IADs and the namespace events; the class it stands
    /// for matters only when it is created with new.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTComputersAndGroupsClass))]
    public interface FTComputersAndGroups : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTFeatureSecurityClass))]
    public interface FTFeatureSecurity : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTPoliciesClass))]
    public interface FTPolicies : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// FTPolicyGroup, FTPolicies and the other policy interfaces here differ only in the coclass
    /// new creates, not in anything a caller can call.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTPolicyGroupClass))]
    public interface FTPolicyGroup : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTProductPoliciesClass))]
    public interface FTProductPolicies : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTProductPolicyClass))]
    public interface FTProductPolicy : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTReferenceGroupClass))]
    public interface FTReferenceGroup : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTSecurityPoliciesClass))]
    public interface FTSecurityPolicies : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTSignatureTemplateClass))]
    public interface FTSignatureTemplate : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTSignatureTemplatesClass))]
    public interface FTSignatureTemplates : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTStorageGroupClass))]
    public interface FTStorageGroup : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// FTSystem, like its neighbours, lets code hook the namespace events through
    /// IRnaNamespaceEvents_Event on the same reference used for IADs calls.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTSystemClass))]
    public interface FTSystem : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTSystemPoliciesClass))]
    public interface FTSystemPolicies : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTTopologyClass))]
    public interface FTTopology : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTUserClass))]
    public interface FTUser : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTUserActionGroupClass))]
    public interface FTUserActionGroup : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTUserGroupClass))]
    public interface FTUserGroup : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTUserGroupsClass))]
    public interface FTUserGroups : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(FTUsersAndGroupsClass))]
    public interface FTUsersAndGroups : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// RnaContainer, RnaGenericContainer, RnaNamespace and RnaProject are four coclasses behind one
    /// IID. Code that must know which one it holds has to read the object's own properties, since a
    /// cast cannot tell them apart.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(RnaContainerClass))]
    public interface RnaContainer : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(RnaGenericContainerClass))]
    public interface RnaGenericContainer : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(RnaNamespaceClass))]
    public interface RnaNamespace : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(RnaProjectClass))]
    public interface RnaProject : SolviTo.ActiveDS.Interop.IADs, IRnaNamespaceEvents_Event
    {
    }

    /// <summary>
    /// RnaLeaf alone in this group leaves out IRnaNamespaceEvents_Event, so a leaf reference offers
    /// no namespace events to subscribe to. Code that hooks those events needs one of the
    /// interfaces above.
    /// </summary>
    [ComImport]
    [Guid("FD8256D0-FD15-11CE-ABC4-02608C9E7553")]
    [CoClass(typeof(RnaLeafClass))]
    public interface RnaLeaf : SolviTo.ActiveDS.Interop.IADs
    {
    }

    /// <summary>
    /// From here on each interface extends one named interface rather than IADs. The interface type
    /// itself offers no IADs members, only those of its base.
    /// </summary>
    [ComImport]
    [Guid("71EC55C8-8D0B-41D8-97B9-E058120D1030")]
    [CoClass(typeof(FTDActionClass))]
    public interface FTDAction : IFTDAction
    {
    }

    /// <summary>
    /// new FTDClassSchema() creates an FTDClassSchemaClass object, and calls on it use
    /// IFTDClassSchema's members in that interface's vtable order.
    /// </summary>
    [ComImport]
    [Guid("F3A79FEE-AAE0-4C46-8034-F4A1B965B9EA")]
    [CoClass(typeof(FTDClassSchemaClass))]
    public interface FTDClassSchema : IFTDClassSchema
    {
    }

    [ComImport]
    [Guid("92C717EC-4BCD-4659-A215-E603B0D3F5B0")]
    [CoClass(typeof(FTDActionGroupClass))]
    public interface FTDActionGroup : IFTDActionGroup
    {
    }

    [ComImport]
    [Guid("8E8F0CC3-2EE2-4F85-B8BF-A9FE5EE45164")]
    [CoClass(typeof(FTDPropertyClass))]
    public interface FTDProperty : IFTDProperty
    {
    }

    [ComImport]
    [Guid("1784E7A4-522C-4343-9AED-72C12310E6DD")]
    [CoClass(typeof(FTDReferenceClass))]
    public interface FTDReference : IFTDReference
    {
    }

    [ComImport]
    [Guid("B761C51F-2845-47F0-94D9-11B989EAA851")]
    [CoClass(typeof(FTDSchemaClass))]
    public interface FTDSchema : IFTDSchema
    {
    }

    /// <summary>
    /// FTDirectoryClientDiagnostics has a GUID no other interface here uses, so a cast to it
    /// succeeds only on objects that answer that GUID.
    /// </summary>
    [ComImport]
    [Guid("9FB52857-1D34-45A4-B490-59708D01D526")]
    [CoClass(typeof(FTDirectoryClientDiagnosticsClass))]
    public interface FTDirectoryClientDiagnostics : IFTDirectoryClientDiagnostics
    {
    }

    /// <summary>
    /// 00000100-0000-0000-C000-000000000046 is the IID of the standard IEnumUnknown.
    /// FTEnumStorageGroupUnknown below shares it, so either type accepts any IEnumUnknown
    /// enumerator, whichever class produced it.
    /// </summary>
    [ComImport]
    [Guid("00000100-0000-0000-C000-000000000046")]
    [CoClass(typeof(FTEnumReferenceGroupUnknownClass))]
    public interface FTEnumReferenceGroupUnknown : IEnumUnknown
    {
    }

    [ComImport]
    [Guid("00000100-0000-0000-C000-000000000046")]
    [CoClass(typeof(FTEnumStorageGroupUnknownClass))]
    public interface FTEnumStorageGroupUnknown : IEnumUnknown
    {
    }

    /// <summary>
    /// IFTDLinks.CreateLink returns its link as a bare IUnknown; casting that object to FTLink asks
    /// it for the GUID given here.
    /// </summary>
    [ComImport]
    [Guid("7F3D22F9-5D28-479B-B736-4E98D765A89D")]
    [CoClass(typeof(FTLinkClass))]
    public interface FTLink : IFTDLink
    {
    }

    /// <summary>
    /// FTServerRegistration and FTServerRegistrationInternal are separate coclasses with different
    /// GUIDs. new on each creates its own class, and a cast from one to the other succeeds only if
    /// the object also answers the other GUID.
    /// </summary>
    [ComImport]
    [Guid("BB99A264-3452-4AE5-B3CC-E15A5C68535D")]
    [CoClass(typeof(FTServerRegistrationClass))]
    public interface FTServerRegistration : IFTServerRegistration
    {
    }

    [ComImport]
    [Guid("601B8EDD-B0B2-4EF8-84AD-839DB671757D")]
    [CoClass(typeof(FTServerRegistrationInternalClass))]
    public interface FTServerRegistrationInternal : IFTServerRegistrationInternal
    {
    }

    [ComImport]
    [Guid("724B9B36-EEED-11D3-90FA-00C04FA363C1")]
    [CoClass(typeof(RnaNamespaceEntriesClass))]
    public interface RnaNamespaceEntries : IRnaNamespaceEntries
    {
    }

    /// <summary>
    /// 05792C8E-941F-11D0-8529-00C04FD8D503 is the IID of the ADSI IADsPropertyEntry, so this type
    /// accepts any ADSI property entry, not only an RnaPropertyEntryClass object.
    /// </summary>
    [ComImport]
    [Guid("05792C8E-941F-11D0-8529-00C04FD8D503")]
    [CoClass(typeof(RnaPropertyEntryClass))]
    public interface RnaPropertyEntry : SolviTo.ActiveDS.Interop.IADsPropertyEntry
    {
    }

    /// <summary>
    /// 306E831C-5BC7-11D1-A3B8-00C04FB950DC is the IID of the ADSI IADsPropertyValue2, so, as with
    /// RnaPropertyEntry, the cast does not check the class.
    /// </summary>
    [ComImport]
    [Guid("306E831C-5BC7-11D1-A3B8-00C04FB950DC")]
    [CoClass(typeof(RnaPropertyValueClass))]
    public interface RnaPropertyValue : SolviTo.ActiveDS.Interop.IADsPropertyValue2
    {
    }

    /// <summary>
    /// 00000101-0000-0000-C000-000000000046 is the IID of the standard IEnumString. Four interfaces
    /// here share it (EnumExtendedPropertyNames, EnumNELowerTierNames, EnumRnaBSTR and
    /// EnumRnaDirectoryNames), so a cast cannot tell their enumerators apart. Any IEnumString
    /// result, such as those IFTDExtendedProperty returns, casts to all four.
    /// </summary>
    [ComImport]
    [Guid("00000101-0000-0000-C000-000000000046")]
    [CoClass(typeof(EnumExtendedPropertyNamesClass))]
    public interface EnumExtendedPropertyNames : IEnumString
    {
    }

    /// <summary>
    /// The FTD enumerators from here to EnumFTDProperties each have a GUID of their own. A cast to
    /// one of them fails on an enumerator of another kind unless that object answers both GUIDs.
    /// </summary>
    [ComImport]
    [Guid("CEA9ED38-BE9C-4977-A64F-265B8DE18DF2")]
    [CoClass(typeof(EnumFTDActionGroupsClass))]
    public interface EnumFTDActionGroups : IEnumFTDActionGroups
    {
    }

    [ComImport]
    [Guid("B4E6E734-9CA1-4FE2-AE24-B1A91782D1E7")]
    [CoClass(typeof(EnumFTDActionsClass))]
    public interface EnumFTDActions : IEnumFTDActions
    {
    }

    [ComImport]
    [Guid("855F68B9-8DB7-4158-983D-25CCAE4CB37E")]
    [CoClass(typeof(EnumFTDClassesClass))]
    public interface EnumFTDClasses : IEnumFTDClasses
    {
    }

    [ComImport]
    [Guid("FCC2D846-004A-4690-9568-8774BD31E7E8")]
    [CoClass(typeof(EnumFTDPropertiesClass))]
    public interface EnumFTDProperties : IEnumFTDProperties
    {
    }

    /// <summary>
    /// IFTDLinks.get__NewEnumLinks returns its enumerator already typed as this interface, so link
    /// enumeration runs through IEnumLink members without a cast.
    /// </summary>
    [ComImport]
    [Guid("EF94E94F-3E76-470D-BAC0-2BDA9D660B8B")]
    [CoClass(typeof(EnumLinkClass))]
    public interface EnumLink : IEnumLink
    {
    }

    /// <summary>
    /// EnumNEItemIndex extends IEnumRnaIndex, not an enumerator named after itself.
    /// </summary>
    [ComImport]
    [Guid("E8D98721-3F3D-493E-B348-B82085ABE5AD")]
    [CoClass(typeof(EnumNEItemIndexClass))]
    public interface EnumNEItemIndex : IEnumRnaIndex
    {
    }

    [ComImport]
    [Guid("00000101-0000-0000-C000-000000000046")]
    [CoClass(typeof(EnumNELowerTierNamesClass))]
    public interface EnumNELowerTierNames : IEnumString
    {
    }

    /// <summary>
    /// IRnaServiceManagement.get__NewEnumNamespaceExtensions returns a bare IUnknown; casting it to
    /// this interface asks the object for the GUID given here.
    /// </summary>
    [ComImport]
    [Guid("EBB84693-A396-11D3-8A4E-0010A4EF348F")]
    [CoClass(typeof(EnumRegisteredNEClass))]
    public interface EnumRegisteredNE : IEnumRnaNamespaceExtensions
    {
    }

    [ComImport]
    [Guid("00000101-0000-0000-C000-000000000046")]
    [CoClass(typeof(EnumRnaBSTRClass))]
    public interface EnumRnaBSTR : IEnumString
    {
    }

    [ComImport]
    [Guid("00000101-0000-0000-C000-000000000046")]
    [CoClass(typeof(EnumRnaDirectoryNamesClass))]
    public interface EnumRnaDirectoryNames : IEnumString
    {
    }

    /// <summary>
    /// Unlike EnumRnaDirectoryNames, which yields plain strings through IEnumString, this interface
    /// extends IEnumRnaDirectoryNameInformation and has a GUID of its own.
    /// </summary>
    [ComImport]
    [Guid("38B85738-16E5-4AC0-8647-C289E2AF85DA")]
    [CoClass(typeof(EnumRnaDirectoryNamesInformationClass))]
    public interface EnumRnaDirectoryNamesInformation : IEnumRnaDirectoryNameInformation
    {
    }
}
