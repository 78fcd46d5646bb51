/*
 * Declares shared compile-time constants for a directory layer that talks to COM. They cover scope
 * names and IDs, file, share and registry names, schema and XML serializer tag and attribute
 * names, policy names with integer defaults, event and service-parameter names, and HRESULT error
 * codes in three numeric blocks. The class is abstract and has only const members, so nothing
 * creates an instance and callers read values as FTDConstants.Name. Const values are copied into
 * each referencing assembly when it is compiled, so a changed value reaches other assemblies only
 * after they are rebuilt. String members carry MarshalAs BStr and error codes carry MarshalAs
 * Error, which records the COM form each value takes. There is no state and no call order;
 * constants are linked only by convention, such as a policy name paired with a default or a query
 * string that embeds a CLSID.
 */
using System;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
	/// <summary>
	/// FTDConstants.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses" )]
	public abstract class FTDConstants
	{
		#region RNAScope constants

		/// <summary>
		/// Count of directory scopes. It matches the two scope names defined next, $Global and
		/// $Local, so an array sized by it has indexes 0 and 1, one slot per scope.
		/// </summary>
		public const int							RNA_NUMBER_OF_DIRECTORY_SCOPES					= 2;


		/// <summary>
		/// BStr marks this string as a COM BSTR, the length-prefixed wide string COM uses. The
		/// global scope name is the one-character prefix "$" followed by "Global".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_GLOBAL_SCOPE_NAME							= @"$Global";


		/// <summary>
		/// Local counterpart of the global scope name. Both names begin with RNA_SCOPE_STR_PREFIX,
		/// so they share their first character and differ only after it.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_LOCAL_SCOPE_NAME							= @"$Local";


		/// <summary>
		/// Human-readable text for the global scope. It is kept apart from the name, so display
		/// text can change without touching the "$Global" identifier that appears in paths.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_GLOBAL_SCOPE_DESCRIPTION					= @"Network based scope.";


		/// <summary>
		/// Description of the local scope. It pairs with RNA_LOCAL_SCOPE_NAME the way the
		/// network-based description pairs with the global name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_LOCAL_SCOPE_DESCRIPTION						= @"Machine based scope.";


		/// <summary>
		/// Class ID of the global scope as braced GUID text: 32 hex digits, four hyphens and two
		/// braces, 38 characters in all. Guid.Parse accepts it without trimming.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_GLOBAL_SCOPE_CLSID							= @"{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";


		/// <summary>
		/// Class ID of the local scope. Its text differs from the global class ID, so this string
		/// alone tells which scope class is meant.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_LOCAL_SCOPE_CLSID							= @"{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";


		/// <summary>
		/// Object ID of the global scope entry, separate from its class ID. The class ID names a
		/// kind of object and this string names one instance.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_GLOBAL_SCOPE_OBJECTID						= @"{C6D98580-B516-493A-B44B-BFA6554F26E5}";


		/// <summary>
		/// Object ID of the local scope. It is written with braces and upper-case hex, so a
		/// case-sensitive string compare with a lower-case rendering of the same GUID fails, while
		/// comparing parsed Guid values succeeds.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_LOCAL_SCOPE_OBJECTID						= @"{6FE55D78-63C4-4E50-B606-ED644C3959B2}";


		/// <summary>
		/// Path of the global scope, made of the bind string "RNA:", then "//", then the scope
		/// name: "RNA:" + "//" + "$Global" gives exactly this text.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_GLOBAL_SCOPE_ADSPATH						= @"RNA://$Global";	


		/// <summary>
		/// Local scope path, built the same way as the global one. It is a literal and is not
		/// computed from the bind string or scope name, so a change to either must be copied here
		/// by hand.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_LOCAL_SCOPE_ADSPATH							= @"RNA://$Local";


		/// <summary>
		/// Folder name of the global scope: RNA_GLOBAL_SCOPE_NAME without its "$" prefix, so
		/// "$Global" becomes "Global".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_GLOBAL_SCOPE_FOLDER_NAME					= @"Global";


		/// <summary>
		/// Same relation for the local scope: dropping the one-character prefix from "$Local"
		/// leaves "Local".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_LOCAL_SCOPE_FOLDER_NAME						= @"Local";


		/// <summary>
		/// Prefix shared by both scope names and by the $-named directories in the next region,
		/// such as "$System" and "$Users". A StartsWith test on this string matches all of them.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_SCOPE_STR_PREFIX							= @"$";


		#endregion


		#region Directoyr constants
		/// <summary>
		/// Upper limit on a directory entry's name length. With 100, a 100-character name is at the
		/// limit and a 101-character name is over it.
		/// </summary>
		public const int							MAX_DIRECTORY_ENTRY_NAME_LENGTH					= 100;


		/// <summary>
		/// Description limit, 250, two and a half times the name limit, so text accepted as a
		/// description may be too long to serve as a name.
		/// </summary>
		public const int							MAX_DIRECTORY_ENTRY_DESC_LENGTH					= 250;


		/// <summary>
		/// Limit for an entry's e-mail address text, 128, between the name and description limits.
		/// </summary>
		public const int							MAX_DIRECTORY_ENTRY_EMAIL_ADDRESS_LENGTH		= 128;


		/// <summary>
		/// Default port number, 3060, inside the 0–65535 range a port field can hold.
		/// </summary>
		public const int							RNADIRFT_DEFAULT_PORT							= 3060;


		/// <summary>
		/// Namespace bind prefix ending in a colon. Both scope path constants above start with it,
		/// so a path can be checked with StartsWith("RNA:").
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_DIRECTORY_NAMESPACE_BIND_STRING				= @"RNA:";


		/// <summary>
		/// Directory file extension including its leading dot, so it is appended straight to a base
		/// name: "Plant" + ".RnaD" gives "Plant.RnaD".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_DIRECTORY_FILE_EXTENSION					= @".RnaD";


		/// <summary>
		/// Backup extension, also with its leading dot: Path.ChangeExtension("Plant.RnaD", ".Bak")
		/// returns "Plant.Bak".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_DIRECTORY_BAK_FILE_EXTENSION				= @".Bak";


		/// <summary>
		/// Archive information file name with no folder part; Path.Combine with a folder gives its
		/// full location.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDARCHIVE_DESCRIPTION_FILE_NAME				= @"FTDArchiveInformation.xml";


		/// <summary>
		/// Temporary folder name. It holds no separators, so it is one path segment.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_TEMP_DIRECTORY_NAME							= @"RnaTemp";


		/// <summary>
		/// Share name "RNA". It is distinct from the share root folder name that follows, so the
		/// share and its folder can be named separately.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FILE_SHARE_NAME								= @"RNA";


		/// <summary>
		/// Root folder name for the file share, again a single segment with no separators.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FILE_SHARE_ROOT								= @"RnaStore";


		#endregion

		#region Available constants


		/// <summary>
		/// Name of the system directory. Like the other $-prefixed names in this region, it is
		/// followed by a global and a local object ID string.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SYSTEM_DIRECTORY_NAME						= @"$System";


		/// <summary>
		/// Object ID of $System in the global scope.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_SYSTEM_DIR_OBJID						= @"{F6D74418-F11C-4852-B1FD-52FA4BAD78B5}";


		/// <summary>
		/// Object ID of $System in the local scope. It differs from the global one, so the same
		/// directory has a different ID in each scope.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_SYSTEM_DIR_OBJID						= @"{B21976CE-C249-494F-A05D-6FB156AB4EE4}";


		/// <summary>
		/// Name of the combined users-and-groups directory. Its two scope object IDs follow.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USERS_AND_GROUPS_NAME						= @"$UsersAndGroups";


		/// <summary>
		/// Global object ID for $UsersAndGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_USERS_AND_GROUPS_DIR_OBJID			= @"{A071785A-4A94-4E5F-94CE-DFCC1D532ADC}";


		/// <summary>
		/// Local object ID for $UsersAndGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_USERS_AND_GROUPS_DIR_OBJID				= @"{C724E452-6D01-4181-B530-F7B2899281D7}";


		/// <summary>
		/// Name of the users directory. "$Users" is a prefix of "$UserGroups" only up to "$User",
		/// so the two names never match each other in an exact compare.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USERS_NAME									= @"$Users";


		/// <summary>
		/// Global object ID for $Users.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_USERS_DIR_OBJID						= @"{6581264F-BCA3-47EE-8641-CC54C128ECCB}";


		/// <summary>
		/// Local object ID for $Users.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_USERS_DIR_OBJID						= @"{C6242372-3BA8-4B68-973D-0A7813691865}";


		/// <summary>
		/// Name of the user groups directory, followed by its global and local IDs.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USER_GROUPS_NAME								= @"$UserGroups";


		/// <summary>
		/// Global object ID for $UserGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_USER_GROUPS_DIR_OBJID					= @"{D01B6C22-586C-4304-AADA-BD582BBF24BC}";


		/// <summary>
		/// Local object ID for $UserGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_USER_GROUPS_DIR_OBJID					= @"{7216D148-C775-428B-9428-817C360D0C02}";


		/// <summary>
		/// Name of the combined computers-and-groups directory, built the same way as
		/// $UsersAndGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTERS_AND_GROUPS_NAME					= @"$ComputersAndGroups";


		/// <summary>
		/// Global object ID for $ComputersAndGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_COMPUTERS_AND_GROUPS_DIR_OBJID		= @"{D4CAC5AA-620B-485F-91C1-A0B0BDDCAED0}";


		/// <summary>
		/// Local object ID for $ComputersAndGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_COMPUTERS_AND_GROUPS_DIR_OBJID			= @"{77FB7D35-5EAD-42FB-B223-E858BD7413BD}";


		/// <summary>
		/// Name of the computers directory.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTERS_NAME								= @"$Computers";


		/// <summary>
		/// Global object ID for $Computers.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_COMPUTERS_DIR_OBJID					= @"{F9E19EC7-4886-480D-80AA-D9404463E622}";


		/// <summary>
		/// Local object ID for $Computers.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_COMPUTERS_DIR_OBJID					= @"{F519CC76-76DB-4321-A4ED-C233030A1A04}";


		/// <summary>
		/// Name of the computer groups directory.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTER_GROUPS_NAME							= @"$ComputerGroups";


		/// <summary>
		/// Global object ID for $ComputerGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_COMPUTER_GROUPS_DIR_OBJID				= @"{A1AD7319-2AB5-4F98-8348-A15E576BD16F}";


		/// <summary>
		/// Local object ID for $ComputerGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_COMPUTER_GROUPS_DIR_OBJID				= @"{602C02AE-B333-4E80-B5EE-E40E16424536}";


		/// <summary>
		/// Name of the policies directory. Unlike the user and computer folders it also has a class
		/// ID, FT_POLICIES_DIR_CLSID, after its two object IDs.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_POLICIES_NAME								= @"$Policies";


		/// <summary>
		/// Global object ID for $Policies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_POLICIES_DIR_OBJID					= @"{13CCA727-5160-4F92-9B44-99717D0AFF22}";


		/// <summary>
		/// Local object ID for $Policies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_POLICIES_DIR_OBJID						= @"{A23BC64F-FF60-49C4-B3BB-0F1D08E6BA0F}";


		/// <summary>
		/// Class ID of the policies directory. There is one class ID but two object IDs, so both
		/// scope instances share this class.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_POLICIES_DIR_CLSID							= @"{5292949E-D9AA-430F-AB4B-BE3AC91046A0}";


		/// <summary>
		/// Name of the product policies directory. It has the same name, object ID pair and class
		/// ID pattern as $Policies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_PRODUCTPOLICIES_NAME							= @"$ProductPolicies";


		/// <summary>
		/// Global object ID for $ProductPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_PRODUCTPOLICIES_DIR_OBJID				= @"{0AC39E5D-5181-455D-AB82-04D0440A3D7A}";


		/// <summary>
		/// Local object ID for $ProductPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_PRODUCTPOLICIES_DIR_OBJID				= @"{116BAD33-E941-4C29-A729-AB1651101FA0}";


		/// <summary>
		/// Class ID shared by the global and local $ProductPolicies instances.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_PRODUCT_POLICIES_DIR_CLSID					= @"{CAB6B789-DA6D-4E49-A07B-77FD28AF3285}";


		/// <summary>
		/// Name of the system policies directory, again with two object IDs and one class ID.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SYSTEMPOLICIES_NAME							= @"$SystemPolicies";


		/// <summary>
		/// Global object ID for $SystemPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_SYSTEMPOLICIES_DIR_OBJID				= @"{F1872917-1267-477B-B7F3-194E66275B82}";


		/// <summary>
		/// Local object ID for $SystemPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_SYSTEMPOLICIES_DIR_OBJID				= @"{27C0FF51-BC04-48D8-9924-1EFBE76FEF6A}";


		/// <summary>
		/// Class ID of $SystemPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SYSTEMPOLICIES_DIR_CLSID						= @"{37514D93-72B0-42C4-9194-8C6967AE32BB}";


		/// <summary>
		/// Name of the security policies directory. Only object IDs follow; no class ID constant is
		/// paired with it.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SECURITYPOLICIES_NAME						= @"$SecurityPolicies";


		/// <summary>
		/// Global object ID for $SecurityPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_SECURITYPOLICIES_DIR_OBJID			= @"{D210D00A-9274-45CE-8C69-06998EFC74E8}";


		/// <summary>
		/// Local object ID for $SecurityPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_SECURITYPOLICIES_DIR_OBJID				= @"{A88F9A0F-801B-42CD-BA5D-BC3929A50762}";


		/// <summary>
		/// The directory name text here is "$ActionGroups". A lookup must use this string, not the
		/// shorter word in the constant's name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ACTIONS_NAME									= @"$ActionGroups";


		/// <summary>
		/// Global object ID for the $ActionGroups directory.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_ACTIONS_DIR_OBJID						= @"{3C241236-4645-4A8B-88B6-93245B764D32}";


		/// <summary>
		/// Local object ID for the $ActionGroups directory.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_ACTIONS_DIR_OBJID						= @"{BE937B26-8A25-441A-A5A0-AD045B42D069}";


		/// <summary>
		/// Name of the audit policies directory. Its class ID is FT_AUDIT_POLICIES_CLSID, declared
		/// after the object IDs.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_AUDITPOLICIES_NAME							= @"$AuditPolicies";


		/// <summary>
		/// Global object ID for $AuditPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_AUDITPOLICIES_DIR_OBJID				= @"{221C51AC-8625-4FE1-A4B1-150F62D8F40F}";


		/// <summary>
		/// Local object ID for $AuditPolicies.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_AUDITPOLICIES_DIR_OBJID				= @"{FD0914FB-15BA-440E-B5DC-4EE5D4DA9C8A}";


		/// <summary>
		/// Class ID paired with the audit policies directory.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_AUDIT_POLICIES_CLSID							= @"{BD15A2E1-499B-4CDA-BBCA-B2C147699775}";


		/// <summary>
		/// Class ID string for an alarming object. No name or object ID pair goes with it.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ALARMING_OBJECT_CLSID						= @"{6B75D40E-4E4F-4924-9062-C598FD88E68F}";


		/// <summary>
		/// Policy name without the "$" prefix, unlike the directory names above, so a
		/// StartsWith("$") test separates these names from the directory names.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_FEATURESECURITY_NAME							= @"FeatureSecurity";


		/// <summary>
		/// Another unprefixed policy name, "UserRightsAssignment".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USERRIGHTSPOLICIES_NAME						= @"UserRightsAssignment";


		/// <summary>
		/// Unprefixed policy name for backing up files and directories.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_BACKUPRESTOREPOLICY_NAME						= @"BackupFilesAndDirectories";


		/// <summary>
		/// Unprefixed policy name "ManualSwitch".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_MANUALSWITCHPOLICY_NAME						= @"ManualSwitch";


		/// <summary>
		/// Unprefixed name "RedundancyPolicies". This constant uses the FTS_ prefix, yet its text
		/// follows the same pattern as the FT_ ones around it.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTS_REDUNDANCYPOLICIES_NAME						= @"RedundancyPolicies";


		/// <summary>
		/// Unprefixed policy name "LiveDataPolicy".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LIVEDATA_POLICYNAME							= @"LiveDataPolicy";


		/// <summary>
		/// Name of the signature templates directory, back to the $-prefixed form with a global and
		/// local object ID.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SIGNATURE_TEMPLATES_NAME						= @"$SignatureTemplates";


		/// <summary>
		/// Global object ID for $SignatureTemplates.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_SIGNATURE_TEMPLATES_DIR_OBJID			= @"{0D619B05-CACC-4367-9F1F-E8DBA67D7325}";


		/// <summary>
		/// Local object ID for $SignatureTemplates.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_SIGNATURE_TEMPLATES_DIR_OBJID			= @"{1E85A205-1708-41D1-A5F2-8CFCAAF7C8E0}";


		/// <summary>
		/// Name of the topology namespace extension, paired with the class ID that follows.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_TOPOLOGY_NAMESPACE_EXTENSION_NAME			= @"$Topology";


		/// <summary>
		/// Class ID of the topology namespace extension, in braced GUID form.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_TOPOLOGY_NAMESPACE_EXTENSION_CLSID			= @"{4F4306AF-2981-41C5-A51B-179E03C1A206}";


		/// <summary>
		/// Internal name of the all-users group. The display text shown to people is
		/// FT_ALL_USERS_GROUP_DISPLAY_NAME, which drops the "$" and adds a space.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ALL_USERS_GROUP_NAME							= @"$AllUsers";


		/// <summary>
		/// Global object ID for the $AllUsers group.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_ALL_USERS_DIR_OBJID					= @"{D8A88210-4E44-4106-AE2D-DB5E2C48F01B}";


		/// <summary>
		/// Local object ID for the $AllUsers group.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_ALL_USERS_DIR_OBJID					= @"{D253D0EE-6432-4FB2-9596-1E0BA34AB4AD}";


		/// <summary>
		/// Display text for $AllUsers: "All Users", with a space that the internal name lacks.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ALL_USERS_GROUP_DISPLAY_NAME					= @"All Users";


		/// <summary>
		/// Internal name of the administrators group, $Administrators.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ADMINISTRATORS_USERS_GROUP_NAME				= @"$Administrators";


		/// <summary>
		/// Global object ID for $Administrators.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_ADMINISTRATORS_USERS_DIR_OBJID		= @"{3DA075F9-ACA0-456A-AF09-5117C10A227A}";


		/// <summary>
		/// Local object ID for $Administrators.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_ADMINISTRATORS_USERS_DIR_OBJID			= @"{495F2E33-FB32-4EBA-A4D1-8C6638C07179}";


		/// <summary>
		/// Display text for $Administrators; it equals the internal name with the "$" removed.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ADMINISTRATORS_USERS_GROUP_DISPLAY_NAME		= @"Administrators";


		/// <summary>
		/// Internal name of the all-computers group.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ALL_COMPUTERS_GROUP_NAME						= @"$AllComputers";


		/// <summary>
		/// Global object ID for $AllComputers.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_ALL_COMPUTERS_DIR_OBJID				= @"{026AC245-201F-46AF-A4CA-4C6BA58FC98A}";


		/// <summary>
		/// Local object ID for $AllComputers.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_ALL_COMPUTERS_DIR_OBJID				= @"{3AF664EA-1A37-4B2F-8959-B979C9A53572}";


		/// <summary>
		/// Display text "All Computers", with a space the internal name does not have.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ALL_COMPUTERS_GROUP_DISPLAY_NAME				= @"All Computers";


		/// <summary>
		/// Internal name for anonymous logon. Unlike the groups above, no object ID constants are
		/// paired with it.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ANONYMOUS_LOGON_NAME							= @"$AnonymousLogon";


		/// <summary>
		/// Display text for $AnonymousLogon.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ANONYMOUS_LOGON_DISPLAY_NAME					= @"Anonymous Logon";


		/// <summary>
		/// Property name stored as the literal "FTSAE". It and the next constant differ only in
		/// their last letter, so a slip between them is easy to miss.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTS_SERVICE_ACCOUNT_EDIT_PROPERTY_NAME			= @"FTSAE";


		/// <summary>
		/// Property name stored as the literal "FTSAP", the counterpart of the previous constant.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTS_SERVICE_ACCOUNT_PASSWORD_PROPERTY_NAME		= @"FTSAP";


		/// <summary>
		/// Group name as an ordinary rather than verbatim literal. It holds only letters and
		/// hyphens, so the two forms would give the same string.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_DIRECTORY_COORDINATION_GROUP_NAME			= "RNA-Directory-Group";


		/// <summary>
		/// Property name "DisplayName". FTDSCHEMA_CLASSDISPLAYNAME and FTD_DISPLAYNAME_ATTR_NAME
		/// hold the same text but are separate constants, so changing this one leaves them as they
		/// are.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_DISPLAY_NAME						= @"DisplayName";


		/// <summary>
		/// Filter name "Reference".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_REFERENCE_FILTER_NAME						= @"Reference";


		/// <summary>
		/// Custom property name containing a space. The full text "Security Descriptor" with its
		/// space is the key, so "SecurityDescriptor" does not match.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY			= @"Security Descriptor";


		/// <summary>
		/// Property name for group member lists.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GROUP_MEMBERS								= @"FTGroupMembers";


		/// <summary>
		/// Property name for client usage data.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_CLIENT_USAGE_PROPERTY						= @"FTDClientUsage";


		#endregion


		#region Client constants


		/// <summary>
		/// Default connection time, 10, kept as an integer constant.
		/// </summary>
		public const int							RNA_DEFAULT_CONNECTION_ESTABLISHED_TIME			= 10;


		#endregion


		#region Directory registry keys


		/// <summary>
		/// Registry subkey path with no hive prefix, to be opened under a root key. As a verbatim
		/// string its backslashes are single. M_HKLM_DIRSERVER_BASE_KEY holds the same text.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string						RNA_DIRECTORY_BASE_REGISTRY_LOCATION					= @"Software\Fenlevio Software\RNA\Directory";


		/// <summary>
		/// Registry value name for the server connect timeout. It contains spaces, which registry
		/// value names allow, so it must be passed exactly as written.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string						RNA_DIRECTORY_REGISTRY_SERVER_TIMEOUT					= "Server Connect Timeout";

		/// <summary>
		/// Registry value name for the refresh interval. Its default number is the constant that
		/// follows.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string						RNA_DIRECTORY_REGISTRY_REFRESH_TIME_INTERVAL			= "Server Refresh Interval";

		/// <summary>
		/// Default refresh interval, 1800, the integer paired with the "Server Refresh Interval"
		/// registry value name.
		/// </summary>
		public const int						RNA_DIRECTORY_DEFAULT_REFRESH_TIME_INTERVAL				= 1800;

		/// <summary>
		/// Three braced GUIDs separated by single spaces. Splitting on ' ' gives three 38-character
		/// ID strings in the order written.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string						DEFAULT_DIRECTORY_SORT_FILTER_CLSIDS					= "{5FD6FA88-F802-11D2-83B5-784A7F000000} {5FD6FA88-F801-11D2-83B5-784A7F000000} {B8AF00F5-961C-11D3-8A33-0010A4EF348F}";

		/// <summary>
		/// Category ID string for namespace extensions, in braced GUID form.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string						CATID_FT_NAMESPACE_EXTENSION								= @"{4F1867A0-B8CE-11D3-8A7B-0010A4EF348F}";


		/// <summary>
		/// Registry value name under which a namespace extension's name is kept.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string						FT_NAMESPACE_EXTENSION_KEY_NAME							= @"Namespace Extension Name";
		#endregion


		#region Policy constants
		/// <summary>
		/// Name of the policy that turns security on or off.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_SECURITYENABLED_NAME						= @"SecurityEnabled";


		/// <summary>
		/// Policy name requiring computer accounts.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_REQUIRECOMPUTERACCOUNTS_NAME				= @"RequireComputerAccounts";


		/// <summary>
		/// Policy name for using the client computer name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_USECLIENTCOMPUTERNAME_NAME					= @"UseClientComputerName";


		/// <summary>
		/// Policy name for the account lockout threshold; FTP_ACCOUNTLOCKOUTTHRESHOLD_DEF holds its
		/// default.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_ACCOUNTLOCKOUTTHRESHOLD_NAME				= @"AccountLockoutThreshold";


		/// <summary>
		/// Policy name for lockout auto-reset. The text is "AccountLockoutAutoReset", longer than
		/// the shortened spelling in the constant's name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_ACCOUNTLOCKAUTORESET_NAME					= @"AccountLockoutAutoReset";


		/// <summary>
		/// Policy name for the logon session lease; default in FTP_LOGONSESSIONLEASE_DEF.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_LOGONSESSIONLEASE_NAME						= @"LogonSessionLease";


		/// <summary>
		/// Policy name for maximum password age.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_MAXIMUMPASSWORDAGE_NAME						= @"MaximumPasswordAge";


		/// <summary>
		/// Policy name for minimum password age.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_MINIMUMPASSWORDAGE_NAME						= @"MinimumPasswordAge";


		/// <summary>
		/// Policy name "MinimumPasswordLength"; default 6 in FTP_MINIMUMPASSWORDLENGTH_DEF.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_MINIMUMPASSWORDLENGTH_NAME					= @"MinimumPasswordLength";


		/// <summary>
		/// Holds the same text as FTP_MINIMUMPASSWORDLENGTH_NAME, so a lookup by this string cannot
		/// tell the two apart. Only their default constants differ, 6 and 0.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_MINIMUMPASSWORDLENGTHLOCAL_NAME				= @"MinimumPasswordLength";


		/// <summary>
		/// Policy name for requiring strong passwords.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_USESTRONGPASSWORDS_NAME						= @"UseStrongPasswords";


		/// <summary>
		/// Policy name for keeping the history of deleted accounts.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_RETAINDELETEDACCOUNTHISTORY_NAME			= @"RetainDeletedAccountHistory";


		/// <summary>
		/// Policy name for listing deleted accounts in the user list.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_SHOWDELETEDACCOUNTSINUSERLIST_NAME			= @"ShowDeletedAccountsInUserList";


		/// <summary>
		/// Policy name under which the configured version is recorded. The next constant holds the
		/// value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_CONFIGUREDVERSION_NAME						= @"ConfiguredVersion";


		/// <summary>
		/// Version text "2.00.10". As a string it is compared character by character, so ordinal
		/// equality treats "2.00.10" and "2.0.10" as different.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_CONFIGUREDVERSION_VALUE						= @"2.00.10";


		/// <summary>
		/// Policy name for password history; FTP_PASSWORDHISTORY_DEF is its default.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_PASSWORDHISTORY_NAME						= @"PasswordHistory";


		/// <summary>
		/// Policy name for single sign-on.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_USESINGLESIGNON_NAME						= @"UseSingleSignOn";


		/// <summary>
		/// Policy name text "PasswordExpirationWarning", spelled in full although the constant's
		/// name is shortened.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_PASSWORDEXPIRATIONWARING_NAME				= @"PasswordExpirationWarning";


		/// <summary>
		/// Policy name for the maximum number of e-signatures per template.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_MAXIMUMESIGNATURESPERTEMPLATE_NAME			= @"MaximumESignaturesPerTemplate";


		/// <summary>
		/// Policy name for the maximum age of cached access checks; its default is
		/// FTP_CACHED_ACCESSCHECK_MAX_AGE_DEF.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_CACHED_ACCESSCHECK_MAX_AGE_NAME				= @"CachedAccessCheckMaxAge";


		/// <summary>
		/// Policy name whose text is "FeatureGroupSecurityDescriptor", which is longer than the
		/// constant's name suggests.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_FEATUREGROUPROOT_NAME						= @"FeatureGroupSecurityDescriptor";


		/// <summary>
		/// Class ID string for the area configurator.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_AREA_CONFIGURATOR_CLSID						= @"{F8303F8A-59D5-469B-AB31-C0ED5700BBEE}";


		/// <summary>
		/// Default for the account lockout threshold, 3.
		/// </summary>
		public const int							FTP_ACCOUNTLOCKOUTTHRESHOLD_DEF					= 3;


		/// <summary>
		/// Default for lockout auto-reset, 15.
		/// </summary>
		public const int							FTP_ACCOUNTLOCKOUTAUTORESET_DEF					= 15;


		/// <summary>
		/// Default logon session lease, 8.
		/// </summary>
		public const int							FTP_LOGONSESSIONLEASE_DEF						= 8;


		/// <summary>
		/// Default maximum password age, 42. It is larger than the minimum age default of 7, so the
		/// two defaults leave a window between them.
		/// </summary>
		public const int							FTP_MAXIMUMPASSWORDAGE_DEF						= 42;


		/// <summary>
		/// Default minimum password age, 7.
		/// </summary>
		public const int							FTP_MINIMUMPASSWORDAGE_DEF						= 7;


		/// <summary>
		/// Default minimum password length, 6.
		/// </summary>
		public const int							FTP_MINIMUMPASSWORDLENGTH_DEF					= 6;


		/// <summary>
		/// Default local minimum password length, 0, unlike the 6 used for
		/// FTP_MINIMUMPASSWORDLENGTH_DEF, even though both policies share one name string.
		/// </summary>
		public const int							FTP_MINIMUMPASSWORDLENGTHLOCAL_DEF				= 0;


		/// <summary>
		/// Default password history count, 3.
		/// </summary>
		public const int							FTP_PASSWORDHISTORY_DEF							= 3;


		/// <summary>
		/// Default password expiration warning, 14.
		/// </summary>
		public const int							FTP_PASSWORDEXPIRATIONWARING_DEF				= 14;


		/// <summary>
		/// Default maximum e-signatures per template, 5.
		/// </summary>
		public const int							FTP_MAXIMUMESIGNATURESPERTEMPLATE_DEF			= 5;


		/// <summary>
		/// Default cached access check age, 60, the same number as
		/// FTD_DEFAULT_SECURITY_TOKEN_CACHE_AGE further down.
		/// </summary>
		public const int							FTP_CACHED_ACCESSCHECK_MAX_AGE_DEF				= 60;


		/// <summary>
		/// Policy name for turning auditing on.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_AUDITINGENABLED_NAME						= @"AuditingEnabled";


		/// <summary>
		/// Audit policy name for granted access.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_AUDITACCESSGRANTED_NAME						= @"AuditAccessGranted";


		/// <summary>
		/// Audit policy name for denied access, the counterpart of AuditAccessGranted.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTP_AUDITACCESSDENIED_NAME						= @"AuditAccessDenied";




		#endregion
		#region FTDServer constants


		/// <summary>
		/// Maximum number of registered namespace extensions.
		/// </summary>
		public const int							MAX_REGISTERED_NAMESPACE_EXTENSIONS				= 64;


		/// <summary>
		/// Maximum Size of the namespace extension name
		/// </summary>
		public const int							MAX_NAMESPACE_EXTENSION_NAME_LENGTH				= 64;


		/// <summary>
		/// Maximum Size of the Backup_Name property
		/// </summary>
		public const int							MAX_BACKUP_NAME_LENGTH							= 30;


		/// <summary>
		/// Base folder text that begins and ends with a backslash, so plain concatenation adds both
		/// separators: "C:" + @"\RNAFiles\" + "x.RnaD" gives @"C:\RNAFiles\x.RnaD".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							DEF_BASE_DIR									= @"\RNAFiles\";


		/// <summary>
		/// Multi-file base folder with the same leading and trailing backslash as DEF_BASE_DIR.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							DEF_BASE_MULTI_DIR								= @"\RNAMultiFiles\";


		/// <summary>
		/// Schema file name. FTD_SCHEMA_FILE_NAME holds identical text as a separate constant.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_FILE_NAME						= @"FTDSchema.xml";


		/// <summary>
		/// Schema strings file name, with the same text as FTD_FTDSCHEMA_STR_FILE_NAME.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_STRINGS_FILE_NAME				= @"FTDSchemaStrings.xml";


		/// <summary>
		/// Schema attribute name for audit names.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_AUDIT_NAME						= @"AuditName";
		

		/// <summary>
		/// Schema attribute "Name". Several other constants here hold the same text for other uses.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_NAME_NAME						= @"Name";
		

		/// <summary>
		/// Schema attribute "Class". FTD_CONTAINMENT_CLASS_ATTR holds the same text.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CLASS_NAME						= @"Class";
		

		/// <summary>
		/// Schema attribute "CLSID". FT_NODE_VALUE_ENCODING_VT_DISPATCH_CLSID holds the same text.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CLSID_NAME						= @"CLSID";


		/// <summary>
		/// Schema attribute "Folder".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_FOLDER_NAME						= @"Folder";
		

		/// <summary>
		/// Schema attribute "Viewer".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_VIEWER_NAME						= @"Viewer";

		/// <summary>
		/// Schema attribute "ViewerNumber". It starts with "Viewer", so a prefix test for the
		/// previous name also matches this one; only an exact compare separates them.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_VIEWER_NUMBER_NAME				= @"ViewerNumber";
		

		/// <summary>
		/// Schema flag attribute "Removable".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_REMOVABLE_NAME					= @"Removable";
		

		/// <summary>
		/// Schema flag attribute "CanRefresh".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CAN_REFRESH_NAME					= @"CanRefresh";
		

		/// <summary>
		/// Schema flag attribute "Visible".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_VISIBLE_NAME						= @"Visible";
		

		/// <summary>
		/// Schema flag attribute "Securable".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_SECURABLE_NAME					= @"Securable";
		

		/// <summary>
		/// Schema flag attribute "Insertable".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_INSERTABLE_NAME					= @"Insertable";


		/// <summary>
		/// Schema attribute "Cardinality".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CARDINALITY_NAME					= @"Cardinality";


		/// <summary>
		/// Schema attribute "ClassCategory".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CLASSCATEGORY_NAME				= @"ClassCategory";


		/// <summary>
		/// Schema attribute "FeatureDisabled".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_FEATURE_DISABLED_NAME			= @"FeatureDisabled";

		
		/// <summary>
		/// Schema attribute whose text is "ConfigService", not the shorter word in the constant's
		/// name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CONFIG_NAME						= @"ConfigService";


		/// <summary>
		/// Schema attribute whose text is "CreatorService".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_CREATOR_NAME						= @"CreatorService";


		/// <summary>
		/// Schema flag "GlobalScopeOnly".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_GLOBALSCOPEONLY_NAME				= @"GlobalScopeOnly";


		/// <summary>
		/// Schema flag "SecurityRelated".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_SECURITY_RELATED_NAME			= @"SecurityRelated";


		/// <summary>
		/// Schema flag "AvailableInAdminTool".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_AVAILABLEINADMINTOOL_NAME		= @"AvailableInAdminTool";


		/// <summary>
		/// Schema flag "Optional".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_OPTIONAL_NAME					= @"Optional";


		/// <summary>
		/// Schema attribute whose text is "SupportServerStatus".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_SEVERSTATUS_NAME					= @"SupportServerStatus";


		/// <summary>
		/// Schema attribute "DisplayDeleteMsgFull".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_DELETEMSGFULL_NAME				= @"DisplayDeleteMsgFull";


		/// <summary>
		/// Menu text "New..." with three literal periods. A match against it must include them, so
		/// "New" alone does not match.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_MENU_NEW_NAME					= @"New...";


		/// <summary>
		/// Schema attribute "SubMenuNewName".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_FTD_SCHEMA_SUB_MENU_NAME					= @"SubMenuNewName";


		/// <summary>
		/// Custom property for the schema major version. Its text "SchemaVersionMajor" differs from
		/// the attribute name FTD_SCHEMA_MAJOR_VERSION ("VersionMajor").
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SCHEMA_VERSION_MAJOR_CUSTOM_PROPERTY			= @"SchemaVersionMajor";
		

		/// <summary>
		/// Custom property for the schema minor version, the counterpart of SchemaVersionMajor.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SCHEMA_VERSION_MINOR_CUSTOM_PROPERTY			= @"SchemaVersionMinor";
		

		/// <summary>
		/// Name of the create directory event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_CREATE_DIR							= @"Create Directory";
		

		/// <summary>
		/// Name of the destroy directory event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_DESTROY_DIR							= @"Destroy Directory";
		

		/// <summary>
		/// Name of the create directory item event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_CREATE_DIR_ITEM						= @"Create Dir Item";
		

		/// <summary>
		/// Name of the destroy directory item event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_DESTROY_DIR_ITEM						= @"Destroy Dir Item";
		

		/// <summary>
		/// Name of the Put standard properties event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_PUT_STD_PROP							= @"Put Standard Properties";
		

		/// <summary>
		/// Name of the Put custom properties event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_PUT_CUST_PROP							= @"Put Custom Properties";
		

		/// <summary>
		/// Name of the Put all properties event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_PUT_ALL_PROP							= @"Put Standard and Custom Properties";
		

		/// <summary>
		/// Name of the destroy custom properties event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_DESTROY_CUST_PROP						= @"Destroy Custom Properties";
		

		/// <summary>
		/// Name of the add new schema class event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_ADD_SCHEMA_CLASS						= @"Add Schema Class";


		/// <summary>
		/// Name of the rename directory event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_RENAME_DIR						    = @"Rename a directory";
	

		/// <summary>
		/// Name of the copy directory event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_COPY_DIR							    = @"Copy a directory";


		/// <summary>
		/// Name of the restore directory event.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							SVR_EVENT_RESTORE_DIR							= @"Restore a directory";

		
		#region Application related


		/// <summary>
		/// Product name text used in application strings.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_PRODUCT_NAME								= @"Fenlevio Network Application";


		/// <summary>
		/// Application name of the directory server.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_DIRECTORY_SERVER_APPLICATION_NAME			= @"SolviTo Directory Server";


		/// <summary>
		/// Application name of the directory multiplexor.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							RNA_DIRECTORY_MULTIPLEXOR_APPLICATION_NAME		= @"SolviTo Directory Multiplexor";


		/// <summary>
		/// Service parameter key. Each FTD_SERVICE_PARAM_ key begins with the literal "FTD: ",
		/// colon and space included.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_SERVICE_NAME					= @"FTD: Service Name";


		/// <summary>
		/// Service parameter key for the service CLSID.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_SERVICE_CLSID					= @"FTD: Service CLSID";


		/// <summary>
		/// Service parameter key for the scope CLSID.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_SCOPE_CLSID					= @"FTD: Scope CLSID";


		/// <summary>
		/// Service parameter key for the security token.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_SECURITY_TOKEN				= @"FTD: Security Token";


		/// <summary>
		/// Service parameter key for the service parent.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_SERVICE_PARENT				= @"FTD: Service Parent";


		/// <summary>
		/// Service parameter key for the e-signature provider.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_ESIG_PROVIDER					= @"FTD: ESig Provider";


		/// <summary>
		/// Service parameter key for the client application name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_CLI_APP_NAME					= @"FTD: Client Application Name";


		/// <summary>
		/// Service parameter key for the language switching service.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVICE_PARAM_LSS_SERVICE					= @"FTD: Language Switching Service";


		#endregion


		#region "Link" schema constants


		/// <summary>
		/// Link property "LinkDependency".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_DEPENDENCY							= @"LinkDependency";
		

		/// <summary>
		/// Link property naming the ADsPath of the target reference;
		/// FTDLINK_PROPERTY_ADSPATHFROMREFERENCE is its source-side counterpart.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_ADSPATHTOREFERENCE					= @"ADsPathToReference";
		

		/// <summary>
		/// Source-side ADsPath property of a link.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_ADSPATHFROMREFERENCE				= @"ADsPathFromReference";
		

		/// <summary>
		/// Link property for the target reference, paired with FromReference.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_TOREFERENCE						= @"ToReference";
		

		/// <summary>
		/// Link property for the source reference.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_FROMREFERENCE						= @"FromReference";
		

		/// <summary>
		/// Link property for the target's type.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_TOTYPE								= @"ToType";
		

		/// <summary>
		/// Link property for the source's type.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDLINK_PROPERTY_FROMTYPE							= @"FromType";
		

		/// <summary>
		/// Class ID of the link schema object. FTDSCHMEA_LINK_QUERY embeds this same GUID text, so
		/// changing one without the other breaks the match between them.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDSCHMEA_LINK_CLSID								= @"{C00E9384-CE63-4C97-9F34-6DA4B9543BE2}";
		

		/// <summary>
		/// XPath that selects every FTDObject element at any depth whose Base attribute equals the
		/// link CLSID. It uses a normal string, so the inner quotes are written as \".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDSCHMEA_LINK_QUERY								= "//FTDObject[@Base=\"{C00E9384-CE63-4C97-9F34-6DA4B9543BE2}\"]";
		

		/// <summary>
		/// Schema attribute "UseClassDisplayName".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDSCHEMA_USECLASSDISPLAYNAME						= @"UseClassDisplayName";
		

		/// <summary>
		/// Schema attribute "DisplayName", the same text as FT_DISPLAY_NAME.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDSCHEMA_CLASSDISPLAYNAME							= @"DisplayName";
		

		/// <summary>
		/// Object ID string for a transparent directory object.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTDSCHEMA_TRANSPARENT_OBJ_DIRID						= @"{EC717B1B-9882-4275-AB95-7626FA85EB10}";


		#endregion


		/// <summary>
		/// Property type name for integers.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_PROPERTY_INTEGER_TYPE					= @"IntegerProperty";


		/// <summary>
		/// Property type name for booleans.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_PROPERTY_BOOLEAN_TYPE					= @"BooleanProperty";


		/// <summary>
		/// Property type name for strings.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_PROPERTY_STRING_TYPE					= @"StringProperty";


		/// <summary>
		/// Property type name for security descriptors. The text is "SecurityDescriptorProperty" in
		/// full, although the constant's name is shortened.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_PROP_SECURITYDESC_TYPE					= @"SecurityDescriptorProperty";


		/// <summary>
		/// Name of the tag with holds a group of properties,
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_PROPERTIES_TAG_NAME						= @"Properties";
	

		/// <summary>
		/// Name of the tag holding the whole action definition.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ACTION_TAG_NAME							= @"Action";


		/// <summary>
		/// Name of the tag which holds the whole group of actions definition.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_GROUP_ACTION_TAG_NAME					= @"Actions";
	

		/// <summary>
		/// Name of the tag which holds the whole group of action reference definition.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_GROUP_ACT_REF_TAG_NAME					= @"ActionRef";
	

		/// <summary>
		/// Name of the attribute which defines if an Object can be created.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CONTAINMENT_CLASS_ATTR					= @"Class";
	

		/// <summary>
		/// Name of the node that holds a schema object entry.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_OBJECT_NODE_NAME						= @"FTDObject";
	

		/// <summary>
		/// Name of the node that a leaf can possess describing the icon
		/// to use when browising the Directory via the Microsoft Shell.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ICON_TAG								= @"Icon";
	

		/// <summary>
		/// Name of the node that holds a schema enumerate.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_NODE_NAME						= @"FTDSchema";
	

		/// <summary>
		/// Name of the ActionId attribute or property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ACTIONID_ATTR_NAME						= @"ActionID";
	

		/// <summary>
		/// Name of the tag holding all the Strings. This is within the String file.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_DISPLAY_STRING_TAG						= @"DisplayStrings";
	

		/// <summary>
		/// Name of the tag holding a single string. This is within the Strings string file.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STRING_REF_TAG_NAME						= @"StringRef";
	

		/// <summary>
		/// Name of the attribute for the name of an entity in the schema files.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_NAME_ATTR_NAME							= @"Name";
	

		/// <summary>
		/// Name of the attribute for the display name of an entity in the schema files.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_DISPLAYNAME_ATTR_NAME					= @"DisplayName";
	

		/// <summary>
		/// Name of the attribute that points to a entry within the strings file.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STRING_ID_ATTR_NAME						= @"StringId";
	

		/// <summary>
		/// Name of the attribute that indicates the property type
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_VALUE_TYPE_ATTR_NAME					= @"ValueType";


		/// <summary>
		/// Name of the attribute that indicates if a property/action is a read-only.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_READONLY_ATTR_NAME						= @"ReadOnly";
	

		/// <summary>
		/// Name of the attribute that indicates if a property/action is hiden.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_HIDDEN_ATTR_NAME						= @"Hidden";
	

		/// <summary>
		/// Value of the VT_UNKNOWN value types.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_VT_UNKNOWN_VALUE						= @"VT_UNKNOWN";
	

		/// <summary>
		/// True indicator
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_TRUE_VALUE								= @"TRUE";


		/// <summary>
		/// False indicator
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_FALSE_VALUE								= @"FALSE";


		/// <summary>
		/// Language
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_LANGUAGE_TAG_NAME						= @"Language";


		/// <summary>
		/// String Node
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STRING_TAG_NAME							= @"String";


		/// <summary>
		/// String Table Node
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STRING_TABLE_TAG_NAME					= @"StringTable";


		/// <summary>
		/// Containment constant.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CONTAINMENT_CONST						= @"Containment";


		/// <summary>
		/// Container Node
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CONTAINER_TAG_NAME						= @"Container";


		/// <summary>
		/// FTDSchema Strings root node.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STRINGS_TAG_NAME						= @"Strings";
	

		/// <summary>
		/// Name of the FTD schema file.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_FILE_NAME						= @"FTDSchema.xml";
	

		/// <summary>
		/// Name of the FTD Strings schema file.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_FTDSCHEMA_STR_FILE_NAME					= @"FTDSchemaStrings.xml";
	

		/// <summary>
		/// The default Id on the resources tab.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STRINGS_ID_ATTR							= @"Id";
	

		/// <summary>
		/// Name of the Action List Tag.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ACTION_LIST_TAG_NAME					= @"FTDActionList";
	

		/// <summary>
		/// Name of the schema major version attribute name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_MAJOR_VERSION					= @"VersionMajor";
	

		/// <summary>
		/// Name of the schema minor version attribute name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_MINOR_VERSION					= @"VersionMinor";


		/// <summary>
		/// Name of the policy attribute name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_POLICY_ATTR_NAME						= @"Policy";


		/// <summary>
		/// The current schema major version.
		/// </summary>
		public const int							FTD_SCHEMA_CURRENT_VERSION_MAJOR				= 2;
	

		/// <summary>
		/// The current schema minor version.
		/// </summary>
		public const int							FTD_SCHEMA_CURRENT_VERSION_MINOR				= 0;
	

		/// <summary>
		/// Name of the Extended Property Prefix.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_EXTENDEDPROPERTY_PREFIX					= @"Extended Property";

	
		/// <summary>
		/// The XPath Query to load the schema definition within the FTD schema files.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_XPATH_QUERY						= @"FTDObject | FTDActionList";
	

		/// <summary>
		/// Name of the Standard Description Property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STANDARD_PROPERTY_DESCRIPTION			= @"Description";
	

		/// <summary>
		/// Name of the Standard ObjectID Property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STANDARD_PROPERTY_OBJECT_ID				= @"ObjectID";
	

		/// <summary>
		/// Name of the Standard ClassID Property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STANDARD_PROPERTY_CLASS_ID				= @"ClassID";
	

		/// <summary>
		/// Name of the Standard Name Property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STANDARD_PROPERTY_NAME					= @"Name";
	

		/// <summary>
		/// Name of the Standard ParentID Property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STANDARD_PROPERTY_PARENT_ID				= @"ParentID";
	

		/// <summary>
		/// Name of the Standard NamespaceExtenstions Property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_STANDARD_PROPERTY_NAMESPACE_EXT			= @"NamespaceExtensions";
	

		/// <summary>
		/// Name of the archive shema major version custom property value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ARCHIVE_MAJOR_VERSION					= @"Major Version";


		/// <summary>
		/// Name of the archive shema minor version custom property value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ARCHIVE_MINOR_VERSION					= @"Minor Version";


		/// <summary>
		/// Name of the archive scope CLSID custom property value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ARCHIVE_SCOPE_CLSID						= @"Scope CLSID";
	

		/// <summary>
		/// Name of the archive type custom property value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ARCHIVE_TYPE							= @"Archive Type";


		/// <summary>
		/// Name of the archive application names custom property value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ARCHIVE_APPLICATION_NAMES				= @"Application Names";
	

		/// <summary>
		/// Name of the client major version capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_CLIENT_MAJOR_VERSION		= @"Directory Client Major Version";


		/// <summary>
		/// Name of the client minor version capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_CLIENT_MINOR_VERSION		= @"Directory Client Minor Version";


		/// <summary>
		/// Name of the server major version capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_SERVER_MAJOR_VERSION		= @"Major Version";


		/// <summary>
		/// Name of the server minor version capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_SERVER_MINOR_VERSION		= @"Minor Version";


		/// <summary>
		/// Name of the major version capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_MAJOR_VERSION				= @"Major Version";


		/// <summary>
		/// Name of the minor version capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_MINOR_VERSION				= @"Minor Version";


		/// <summary>
		/// Name of the network server capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_NETWORK_SERVER				= @"Network Server";


		/// <summary>
		/// Name of the network server configured capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_NETWORK_SERVER_CONFIGURED	= @"Network Server Configured";


		/// <summary>
		/// Name of the local server configured capability.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_LOCAL_SERVER_CONFIGURED	= @"Local Server Configured";


		/// <summary>
		/// Name of the all capabilities property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_CAPABILITIES_ALL						= @"All Server Capabilities";


		/// <summary>
		/// Default security token cache age used to determine when cached access checks need to be rechecked.
		/// </summary>
		public const int							FTD_DEFAULT_SECURITY_TOKEN_CACHE_AGE		= 60;


		/// <summary>
		/// Name of the security token default cache age key in the registry.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_REG_SECURITY_TOKEN_CACHE_AGE			= @"Security Token Cache Age";


		/// <summary>
		/// Registry location of the FTD server information.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							M_HKLM_DIRSERVER_BASE_KEY					= @"Software\Fenlevio Software\RNA\Directory";


		/// <summary>
		/// Name of the server editor.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string			                FT_RSLINX_SETUP_EDITOR_NAME					= @"RSLinxNG Shortcut Configuration";


		/// <summary>
		/// Name of the AppName attribute in the schema viewer tag.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_VIEWER_APP_NAME_ATTR				= @"AppName";


		/// <summary>
		/// Name of the component type attribute in the schema viewer tag.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SCHEMA_VIEWER_COMPONENT_TYPE_ATTR		= @"CompType";


		/// <summary>
		/// Value name "Lock Timeout", with a space. Its default number is
		/// FTD_SERVER_LOCK_DEFAULT_TIMEOUT.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVER_LOCK_TIMEOUT_VALUE				= @"Lock Timeout";

		
		/// <summary>
		/// Default lock timeout, 15.
		/// </summary>
		public const int							FTD_SERVER_LOCK_DEFAULT_TIMEOUT			= 15;


		/// <summary>
		/// Editor property name "ADsPath".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_ADS_PATH_EDITOR_PROPERY				= @"ADsPath";


		/// <summary>
		/// Container path of two segments joined by a forward slash, not a backslash.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ALARM_HISTORY_CONTAINER						= @"Connections/Databases";


		/// <summary>
		/// Custom property "Server Major Version", distinct from the plain "Major Version" used by
		/// the capability and archive constants.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVER_MAJOR_VERSION_CUSTOM_PROPERTY	= @"Server Major Version";


		/// <summary>
		/// Custom property "Server Minor Version", counterpart of the major one.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVER_MINOR_VERSION_CUSTOM_PROPERTY	= @"Server Minor Version";


		/// <summary>
		/// Property name for the server machine.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVER_MACHINE_NAME						= @"Machine";


		/// <summary>
		/// Property name for the backup machine.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVER_BACKUPMACHINE_NAME				= @"BackupMachine";


		/// <summary>
		/// Property name "FavorPrimary".
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FTD_SERVER_FAVORPRIMARY_NAME				= @"FavorPrimary";


		#endregion
		#region Serializer





		/// <summary>
		/// Namespace uri for all SolviTo serializer classes.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NAMESPACE_URI							= @"http://www.software.fenlevio.com/SolviTo/Directory";


		/// <summary>
		/// The SolviTo XML Schema version attribute on the root node.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_XML_VERSION_ATTRIBUTE					= @"FTXMLVersion";


		/// <summary>
		/// Constant indicating the version of the XML being imported or exported.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_XML_VERSION10							= @"1.0";


		/// <summary>
		/// Constant indicating the version of the XML being imported or exported.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_XML_VERSION								= @"2.0";


		/// <summary>
		/// Name of the node containing the standard properties.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_STANDARD_PROPERTIES					= @"StandardProperties";


		/// <summary>
		/// The name of the node containing the custom properties.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_CUSTOM_PROPERTIES					= @"CustomProperties";


		/// <summary>
		/// The name of the properties containing a custom property name/value pair.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_CUSTOM_PROPERTY						= @"CustomProperty";


		/// <summary>
		/// The namespace uri match value if the node is an extended property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_EXTENDEDPROPERTY					= @"ExtendedProperty";


		/// <summary>
		/// The name of the node containing the storage file names. This allows for scoping of scoped names.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_STORAGE_FILES						= @"StorageFiles";


		/// <summary>
		/// The name of the node containing the storage file name. This allows for scoping of scoped names.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_STORAGE_FILES_FILE						= @"File";

		
		/// <summary>
		/// The name of the node containing the children.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_CHILDREN							= @"Children";


		/// <summary>
		/// The name of the node containing the namespace extensions.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_NAMESPACE_EXTENSIONS				= @"NamespaceExtensions";


		/// <summary>
		/// The name of the standard property where the directory entry's name is stored.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_STANDARD_PROPERTY_NAME					= @"Name";


		/// <summary>
		/// The name of the standard property where the directory entry's description is stored.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_STANDARD_PROPERTY_DESCRIPTION			= @"Description";


		/// <summary>
		/// The name of the cutsom property where the directory entry's Object ID is stored.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_STANDARD_PROPERTY_OBJECT_ID				= @"ObjectID";


		/// <summary>
		/// The name of the cutsom property where the directory entry's Class ID is stored.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_STANDARD_PROPERTY_CLASS_ID				= @"ClassID";


		/// <summary>
		/// The name of the custom property corresponding to the name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_CUSTOM_PROPERTY_NAME						= @"Name";


		/// <summary>
		/// The name of the custom property corresponding to the value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_CUSTOM_PROPERTY_VALUE					= @"Value";


		/// <summary>
		/// The name of the custom property corresponding to the ADs type.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_CUSTOM_PROPERTY_ADSTYPE					= @"ADsType";


		/// <summary>
		/// The name of the namespace extension property corresponding to the name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NAMESPACE_EXTENSION_NAME					= @"Name";


		/// <summary>
		/// The name of the namespace extension property corresponding to the class ID.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NAMESPACE_EXTENSION_CLASS_ID				= @"ClassID";


		/// <summary>
		/// The name of the attribute indicating the encoding of the node's value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_ATTRIBUTE			= @"Encoding";


		/// <summary>
		/// This custom property is a standard ADs property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_STANDARD				= @"Standard";


		/// <summary>
		/// This custom property is a non standard ADs property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_CUSTOM				= @"Custom";


		/// <summary>
		/// This custom property is a BSTR and the data is encoded using the base 64 encoding.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_BSTR64				= @"BSTR_Base64";


		/// <summary>
		/// This custom property is a SAFEARRAY.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_SAFEARRAY			= @"SAFEARRAY";


		/// <summary>
		/// Attribute carrying a SAFEARRAY's lower bound. Together with Count it fixes the element
		/// indexes: LowerBound 1 and Count 3 give indexes 1, 2 and 3.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ENCODING_SAFEARRAY_LOWERBOUND_ATTRIBUTE	= @"LowerBound";


		/// <summary>
		/// Attribute carrying the SAFEARRAY element count. Count 0 describes an empty array
		/// whatever the lower bound is.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ENCODING_SAFEARRAY_COUNT_ATTRIBUTE		= @"Count";


		/// <summary>
		/// Attribute naming the SAFEARRAY element type.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ENCODING_SAFEARRAY_TYPE_ATTRIBUTE		= @"Type";


		/// <summary>
		/// This custom property is a SAFEARRAY value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_SAFEARRAY_VALUE		= @"SAFEARRAY_Value";


		/// <summary>
		/// This custom property is a SAFEARRAY element.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_SAFEARRAY_ELEMENT	= @"SAFEARRAY_Element";


		/// <summary>
		/// This custom property is a dispatch object.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_VT_DISPATCH			= @"DISPATCH";


		/// <summary>
		/// The CLSID of a dispatch object custom property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_VT_DISPATCH_CLSID	= @"CLSID";


		/// <summary>
		/// The stream of a dispatch object custom property.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_VT_DISPATCH_STREAM	= @"STREAM";


		/// <summary>
		/// The name of the node containing the storage files for the Local scope.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_LOCAL_SCOPE_NODE_NAME					= @"Local";


		/// <summary>
		/// The name of the node containing the storage files for the Global scope.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_GLOBAL_SCOPE_NODE_NAME					= @"Global";


		/// <summary>
		/// Encoding name for a SAFEARRAY of I4, COM's 4-byte signed integer type.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_SAFEARRAY_I4			= @"SAFEARRAY_I4";


		/// <summary>
		/// Same attribute text "LowerBound" as the general SAFEARRAY form, so both encodings read
		/// their bounds under one name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ENCODING_SAFEARRAY_I4_LOWERBOUND_ATTRIBUTE = @"LowerBound";


		/// <summary>
		/// Same "Count" text as FT_ENCODING_SAFEARRAY_COUNT_ATTRIBUTE.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ENCODING_SAFEARRAY_I4_COUNT_ATTRIBUTE	= @"Count";


		/// <summary>
		/// Node name for an I4 SAFEARRAY value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_SAFEARRAY_I4_VALUE	= @"SAFEARRAY_I4_Value";


		/// <summary>
		/// Node name for a single I4 SAFEARRAY element.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_NODE_VALUE_ENCODING_SAFEARRAY_I4_ELEMENT	= @"SAFEARRAY_I4_Element";


		/// <summary>
		/// Name of the node containing the security descriptor.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SD_TAG									= @"SecurityDescriptor";


		/// <summary>
		/// Name of the format attribute.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SD_FORMAT_ATTRIBUTE						= @"Format";


		/// <summary>
		/// Name of the text for the format of the security descriptor string.
		///
		/// %GROUP_CHAR% %TYPE_CHAR%;%SID%
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_SD_FORMATVALUE_ACE						= @"ACE";


		/// <summary>
		/// Name of the ad hoc permission type entry in the security descriptor.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ACE_TYPE_ATTRIBUTE						= @"Type";


		/// <summary>
		/// Name of the grant type attribute value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ACE_TYPEVALUE_GRANT						= @"Grant";


		/// <summary>
		/// Name of the deny type attribute value.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_ACE_TYPEVALUE_DENY						= @"Deny";


		/// <summary>
		/// Name of the user security descriptor entry.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USER_TAG									= @"User";


		/// <summary>
		/// Name of the user group attribute name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USER_GROUP_ATTRIBUTE						= @"Group";


		/// <summary>
		/// Name of the user group attribute value indicating it is a group.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USER_GROUPVALUE_TRUE						= @"True";


		/// <summary>
		/// Name of the user group attribute value indicating it is a member.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_USER_GROUPVALUE_FALSE					= @"False";


		/// <summary>
		/// Name of the computer security descriptor entry.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTER_TAG							= @"Computer";


		/// <summary>
		/// Name of the computer group attribute name.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTER_GROUP_ATTRIBUTE				= @"Group";


		/// <summary>
		/// Name of the computer group attribute value indicating it is a group.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTER_GROUPVALUE_TRUE				= @"True";


		/// <summary>
		/// Name of the computer group attribute value indicating it is a member.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							FT_COMPUTER_GROUPVALUE_FALSE				= @"False";


		/// <summary>
		/// Name of the property in a data map file being parsed.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string							DATA_VERSION							= @"DATA_VERSION";
	

		#endregion
		#region Directory client error codes


		/// <summary>
		/// First code of the client error block. 0x80043000 is larger than int.MaxValue, and
		/// constant casts are checked at compile time, so unchecked is required. It wraps to
		/// -2147209216 (2147758080 − 4294967296).
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_CUSTOM_FIRST					= unchecked((int)0x80043000);


		/// <summary>
		/// Client internal error, one above the block's first code. Each client code after it goes
		/// up by one through 0x8004303D.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INTERNAL						= unchecked((int)0x80043001);


		/// <summary>
		/// Error for exceeding the limit on property values.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_PROPERTY_VALUES_LIMIT_EXCEEDED = unchecked((int)0x80043002);


		/// <summary>
		/// Error for an invalid control code.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INVALID_CONTROL_CODE			= unchecked((int)0x80043003);


		/// <summary>
		/// Error raised when a property value object lacks the IADsPropertyValue2 interface named
		/// in the constant.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_MUST_SUPPORT_IADSPROPERTYVALUE2 = unchecked((int)0x80043004);


		/// <summary>
		/// Error for an invalid index.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INVALID_INDEX					= unchecked((int)0x80043005);


		/// <summary>
		/// Error for an empty array.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_ARRAY_EMPTY					= unchecked((int)0x80043006);


		/// <summary>
		/// Error for a failed map insert.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INSERT_INTO_MAP					= unchecked((int)0x80043007);


		/// <summary>
		/// Error for a failed map delete.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_DELETE_FROM_MAP					= unchecked((int)0x80043008);


		/// <summary>
		/// Error for a failed list insert.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INSERT_INTO_LIST					= unchecked((int)0x80043009);


		/// <summary>
		/// Error for a failed set insert.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INSERT_INTO_SET					= unchecked((int)0x8004300A);


		/// <summary>
		/// Error for a failed set delete.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_DELETE_FROM_SET					= unchecked((int)0x8004300B);


		/// <summary>
		/// Error for an element missing from a set.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_ELEMENT_NOT_IN_SET					= unchecked((int)0x8004300C);


		/// <summary>
		/// Error for an element missing from a map.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_ELEMENT_NOT_IN_MAP					= unchecked((int)0x8004300D);


		/// <summary>
		/// Error for a duplicate map element.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_ELEMENT_ALREADY_IN_MAP				= unchecked((int)0x8004300E);


		/// <summary>
		/// Its name lacks "_E_", yet the high bit of 0x8004300F is set, so it is still a failure
		/// HRESULT and compares below zero as an int.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_NO_CONNECTION_TO_MULTIPLEXOR			= unchecked((int)0x8004300F);


		/// <summary>
		/// Another code without "_E_" that is still a failure value, for when no object is found.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_NO_OBJECT_FOUND						= unchecked((int)0x80043010);


		/// <summary>
		/// Error for use before initialization.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_NOT_INITIALIZED						= unchecked((int)0x80043011);


		/// <summary>
		/// Error for deleting an item that is in use.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_CANNOT_DELETE_WHILE_IN_USE			= unchecked((int)0x80043012);


		/// <summary>
		/// Client invalid-data code. Its value differs from the server's RNA_E_INVALID_DATA
		/// (0x80042080), so the two must not be treated as one.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INVALID_DATA						= unchecked((int)0x80043013);


		/// <summary>
		/// Error for a failed global free.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_GLOBAL_FREE							= unchecked((int)0x80043014);


		/// <summary>
		/// Error for a parent not in the directory.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_PARENT_NOT_IN_DIRECTORY				= unchecked((int)0x80043015);


		/// <summary>
		/// Error for failing to read service information.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_RNA_SERVICE_INFORMATION_READ		= unchecked((int)0x80043016);


		/// <summary>
		/// Error for an unsupported service.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_RNA_SERVICE_NOT_SUPPORTED			= unchecked((int)0x80043017);


		/// <summary>
		/// Error for invalid name syntax.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INVALID_NAME_SYNTAX					= unchecked((int)0x80043018);


		/// <summary>
		/// Error for an invalid enumeration.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_ENUM_INVALID							= unchecked((int)0x80043019);


		/// <summary>
		/// Client stack overflow code, separate from the server's RNA_E_STACKOVERFLOW.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_STACK_OVERFLOW						= unchecked((int)0x8004301A);


		/// <summary>
		/// Error for an invalid sort filter.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_SORT_FILTER_INVALID					= unchecked((int)0x8004301B);


		/// <summary>
		/// Error for a thread that ended abnormally.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_GIT_THREAD_TERMINATED_ABNORMALLY	= unchecked((int)0x8004301C);


		/// <summary>
		/// Error for a request semaphore released abnormally.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_GIT_REQUEST_SEMAPHORE_RELEASED_ABNORMALLY = unchecked((int)0x8004301D);


		/// <summary>
		/// Error for a notification semaphore released abnormally.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_GIT_NOTIFICATION_SEMAPHORE_RELEASED_ABNORMALLY = unchecked((int)0x8004301E);


		/// <summary>
		/// Error for an invalid scope.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_INVALID_SCOPE						= unchecked((int)0x8004301F);


		/// <summary>
		/// Error for an unsupported operation.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_NOT_SUPPORTED									= unchecked((int)0x80043020);


		/// <summary>
		/// Has the RNA_E_ prefix used by server codes, but 0x80043021 lies in the client block. The
		/// value, not the prefix, shows which block a code belongs to.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDDISPLAYNAMEVALUE						= unchecked((int)0x80043021);


		/// <summary>
		/// Also RNA_E_-prefixed yet valued in the client block, for an invalid internal CLSID.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDINTERNALCLSID							= unchecked((int)0x80043022);


		/// <summary>
		/// Error named after MAX_REGISTERED_NAMESPACE_EXTENSIONS (64). With that limit, registering
		/// a 65th extension would be the case it names.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_EXCEEDED_MAX_REGISTERED_NAMESPACE_EXTENSIONS	= unchecked((int)0x80043023);


		/// <summary>
		/// Error named after MAX_NAMESPACE_EXTENSION_NAME_LENGTH (64), for an extension name over
		/// that length.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_EXCEEDED_MAX_NAMESPACE_EXTENSION_NAME_LENGTH	= unchecked((int)0x80043024);


		/// <summary>
		/// Error for a reference that is not set.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_REFERENCE_NOT_SET									= unchecked((int)0x80043025);
	

		/// <summary>
		/// Error for an unsupported reference version.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_FTDREFERENCE_VERSION_NOT_SUPPORTED					= unchecked((int)0x80043026);
	

		/// <summary>
		/// Error for an object outside the link category.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_NOT_FTDLINK_CATEGORY													= unchecked((int)0x80043027);


		/// <summary>
		/// Error for a backup file that already exists, valued in the client block despite its
		/// RNA_E_ prefix.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_BACKUP_FILE_ALREADY_EXISTS											= unchecked((int)0x80043028);


		/// <summary>
		/// Error for a link enumerator used before initialization.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_IENUMLINK_NOT_INITIALIZED										= unchecked((int)0x80043029);

		/// <summary>
		/// Error for objects in different scopes.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_OBJECTS_NOT_SAME_SCOPE											= unchecked((int)0x8004302A);
		
		/// <summary>
		/// Error for objects whose security descriptor counts differ.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_OBJECTS_SDS_NOT_SAME_NUM											= unchecked((int)0x8004302B);


		#region	FTDServer Startup constants


		/// <summary>
		/// Startup code for a malformed schema file. It sits in its own region but continues the
		/// client numbering at 0x8004302C.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							FTDS_POLICY_SCHEMAFILE_NOTWELLFORMEDXML				= unchecked((int)0x8004302C);
	

		/// <summary>
		/// Startup code for a malformed strings file, 0x8004302D.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							FTDS_POLICY_STRINGSFILE_NOTWELLFORMEDXML				= unchecked((int)0x8004302D);
	

		/// <summary>
		/// Startup code for schema and strings files whose counts differ, 0x8004302E.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							FTDS_POLICY_SCHEMAFILE_AND_STRINGSFILE_DIFFERENTCOUNT	= unchecked((int)0x8004302E);


		#endregion


		/// <summary>
		/// Client numbering resumes at 0x8004302F, right after the startup codes, for a display
		/// name that is not a string.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_DISPLAY_NAME_TYPE_NOT_A_STRING	= unchecked((int)0x8004302F);


		/// <summary>
		/// FTDS_-prefixed code valued in the client block, for an illegal object ID.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							FTDS_POLICY_OBJECTID_ILLEGAL				= unchecked((int)0x80043030);
	

		/// <summary>
		/// Error for an unsupported client usage version.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_CLIENTUSAGE_VERSION_NOT_SUPPORTED		= unchecked((int)0x80043031);
	

		/// <summary>
		/// Error for failing to save client usage to a stream.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_CLIENTUSAGE_SAVE_TO_STREAM_FAILED		= unchecked((int)0x80043032);


		/// <summary>
		/// Error for failing to load client usage from a stream; the counterpart of the save
		/// failure.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_CLIENTUSAGE_LOAD_FROM_STREAM_FAILED	= unchecked((int)0x80043033);


		/// <summary>
		/// Error for an invalid client usage property.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_CLIENTUSAGE_INVALID_PROPERTY			= unchecked((int)0x80043034);


		/// <summary>
		/// Error for a file system folder that already exists.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_FILESYSTEMFOLDER_ALREADYEXISTS		= unchecked((int)0x80043035);
		
		
		/// <summary>
		/// Error for an application missing from an archive.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_RESTORE_APPLICATION_NOT_IN_ARCHIVE = unchecked((int)0x80043036);


		/// <summary>
		/// Error for a restore that has no application name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_RESTORE_APPLICATION_NAME_MUST_BE_SPECIFIED = unchecked((int)0x80043037);


		/// <summary>
		/// Error for a type that cannot be restored from an archive.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_RESTORE_CANNOT_RESTORE_SPECIFIED_TYPE_FROM_ARCHIVE = unchecked((int)0x80043038);


		/// <summary>
		/// Error for failing to add server computer names during a restore.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_RESTORE_FAILED_TO_ADD_SERVER_COMPUTER_NAMES = unchecked((int)0x80043039);


		/// <summary>
		/// Error for an object that is no longer valid.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_OBJECT_NO_LONGER_VALID = unchecked((int)0x8004303A);

		
		/// <summary>
		/// Error named for a backup file name that is too long. MAX_BACKUP_NAME_LENGTH, 30, is the
		/// length limit defined above.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_BACKUP_FILE_NAME_TOO_LONG = unchecked((int)0x8004303B);


		/// <summary>
		/// Error for a null directory element.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_DIRECTORY_ELEMENT_NULL = unchecked((int)0x8004303C);

		/// <summary>
		/// Last client code, 0x8004303D, for data whose version is newer; DATA_VERSION is the
		/// property name for data versions.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_CLIENT_E_DATA_VERSION_NEWER = unchecked((int)0x8004303D);

		#endregion	
		
		
		#region Server error codes


		/// <summary>
		/// First code of the server block, 0x1000 below the client block. The low 16 bits are
		/// 0x2000 here, 0x3000 for client codes and 0x4000 for serializer codes, so (hr &amp;
		/// 0xF000) &gt;&gt; 12 gives 2, 3 or 4 for the block.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIR_SERVER_CUSTOM_FIRST					= unchecked((int)0x80042000);


		/// <summary>
		/// Server internal error, one above the server base. Server codes then go up by one through
		/// 0x80042091.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INTERNAL							= unchecked((int)0x80042001);


		/// <summary>
		/// Error for no access to a file.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FILENOACCESS							= unchecked((int)0x80042002);


		/// <summary>
		/// Error for a failed directory create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRCREATEFAILED							= unchecked((int)0x80042003);


		/// <summary>
		/// Error for a failed directory destroy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRDESTROYFAILED							= unchecked((int)0x80042004);


		/// <summary>
		/// Error for a failed directory open.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIROPENFAILED							= unchecked((int)0x80042005);


		/// <summary>
		/// Error for a directory that already exists.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRALREADYEXISTS							= unchecked((int)0x80042006);


		/// <summary>
		/// Error for a directory that does not exist.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRDOESNOTEXIST							= unchecked((int)0x80042007);


		/// <summary>
		/// Error for a directory that is not open.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRNOTOPEN								= unchecked((int)0x80042008);


		/// <summary>
		/// Error for a failed directory close.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRCLOSEFAILED							= unchecked((int)0x80042009);


		/// <summary>
		/// Error for writing to a stream.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_WRITINGTOSTREAM							= unchecked((int)0x8004200A);


		/// <summary>
		/// Error for reading from a stream.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_READINGFROMSTREAM						= unchecked((int)0x8004200B);


		/// <summary>
		/// A second not-open code, 0x8004200C, separate from RNA_E_DIRNOTOPEN (0x80042008); a check
		/// against one does not catch the other.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRECTORYNOTOPEN							= unchecked((int)0x8004200C);


		/// <summary>
		/// Error for a failed cache add.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_ADDTOCACHE								= unchecked((int)0x8004200D);


		/// <summary>
		/// Error for storage that is not open.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_STORAGENOTOPEN							= unchecked((int)0x8004200E);


		/// <summary>
		/// Error for a failed storage create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_STORAGECREATEFAILED						= unchecked((int)0x8004200F);


		/// <summary>
		/// Error for a failed storage close.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_STORAGECLOSEFAILED						= unchecked((int)0x80042010);


		/// <summary>
		/// Error for an invalid version.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDVERSION							= unchecked((int)0x80042011);


		/// <summary>
		/// Error for an entry that was not found.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_ENTRYNOTFOUND							= unchecked((int)0x80042012);


		/// <summary>
		/// Error for a duplicate child name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DUPLICATECHILDNAME						= unchecked((int)0x80042013);


		/// <summary>
		/// Error for a failed directory item create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEDIRITEMFAILED						= unchecked((int)0x80042014);


		/// <summary>
		/// Error for a failed directory item destroy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DESTROYDIRITEMFAILED						= unchecked((int)0x80042015);


		/// <summary>
		/// Error for a failed property put.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_PUTPROPERTIESFAILED						= unchecked((int)0x80042016);


		/// <summary>
		/// Error for a failed property get.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETPROPERTIESFAILED						= unchecked((int)0x80042017);


		/// <summary>
		/// Error for a failed multi-item property get.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETPROPERTIESMULTIFAILED					= unchecked((int)0x80042018);


		/// <summary>
		/// Error for a failed custom property destroy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DESTROYCUSTOMPROPFAILED					= unchecked((int)0x80042019);


		/// <summary>
		/// Error for a failed directory item get.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRITEMFAILED							= unchecked((int)0x8004201A);


		/// <summary>
		/// Error for a failed multi-item directory item get.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRITEMMULTIFAILED						= unchecked((int)0x8004201B);


		/// <summary>
		/// Error for failing to get a path for a directory item.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETPATHFORDIRITEMFAILED					= unchecked((int)0x8004201C);


		/// <summary>
		/// Error for failing to get a directory item from a path.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRITEMFROMPATHFAILED					= unchecked((int)0x8004201D);


		/// <summary>
		/// Multi-item form of the path lookup failure.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRITEMFROMPATHMULTIFAILED			= unchecked((int)0x8004201E);


		/// <summary>
		/// Error for failing to get properties from a path.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETPROPFROMPATHFAILED					= unchecked((int)0x8004201F);


		/// <summary>
		/// Multi-item form of that property lookup failure.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETPROPFROMPATHMULTIFAILED				= unchecked((int)0x80042020);


		/// <summary>
		/// Error for failing to get a directory ID from a name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRIDFROMNAMEFAILED					= unchecked((int)0x80042021);


		/// <summary>
		/// Error for a failed enumerator create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEENUMFAILED							= unchecked((int)0x80042022);


		/// <summary>
		/// Error for a failed enumerator Next call.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_ENUMNEXTFAILED							= unchecked((int)0x80042023);


		/// <summary>
		/// Error for failing to connect to the storage server.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CONNECTSTORAGESERVERFAILED				= unchecked((int)0x80042024);


		/// <summary>
		/// Error for a failed server-locate connection.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CONNECTSERVERLOCATEFAILED				= unchecked((int)0x80042025);


		/// <summary>
		/// Error for a failed server-locate initialization.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INITSERVERLOCATEFAILED					= unchecked((int)0x80042026);


		/// <summary>
		/// Error for failing to connect to the event server.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CONNECTEVENTSERVERFAILED				= unchecked((int)0x80042027);


		/// <summary>
		/// Error for failing to connect to the event manager. RNA_E_CONNECTTOEVENTMANAGERFAILED
		/// (0x80042037) is a separate code with a similar name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CONNECTEVENTMANAGERFAILED				= unchecked((int)0x80042028);


		/// <summary>
		/// Error for a failed event publish.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_PUBLISHEVENTFAILED						= unchecked((int)0x80042029);


		/// <summary>
		/// Error for a failed event subscribe.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_SUBSCRIBEEVENTFAILED						= unchecked((int)0x8004202A);


		/// <summary>
		/// Error for failing to connect to the directory server.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CONNECTDIRECTORYSERVERFAILED				= unchecked((int)0x8004202B);


		/// <summary>
		/// Error for failing to get directory modifications.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRMODFAILED							= unchecked((int)0x8004202C);


		/// <summary>
		/// Error for a failed directory transfer.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_TRANSFERDIRFAILED						= unchecked((int)0x8004202D);


		/// <summary>
		/// Error for failing to get a directory path.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETDIRPATHFAILED							= unchecked((int)0x8004202E);


		/// <summary>
		/// Error for an invalid path.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_PATHINVALID								= unchecked((int)0x8004202F);


		/// <summary>
		/// Error for an unsupported namespace.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_NAMESPACENOTSUPPORTED					= unchecked((int)0x80042030);


		/// <summary>
		/// Error for unsupported access between directories.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INTERDIRECTORYACCESSNOTSUPPORTED			= unchecked((int)0x80042031);


		/// <summary>
		/// Error for an invalid base object ID.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDBASEOBJECTID						= unchecked((int)0x80042032);


		/// <summary>
		/// Error for failing to get a security descriptor.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETSECURITYDESCRIPTORFAILED				= unchecked((int)0x80042033);


		/// <summary>
		/// Error returned while the multiplexor is in read-only mode.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_MULTIPLEXORINREADONLYMODE				= unchecked((int)0x80042034);


		/// <summary>
		/// Error for failing to get available projects.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETAVAILABLEPROJECTSFAILED				= unchecked((int)0x80042035);


		/// <summary>
		/// Error for failing to open a directory.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_OPENDIRECTORYFAILED						= unchecked((int)0x80042036);


		/// <summary>
		/// Error for failing to connect to the event manager, separate from 0x80042028.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CONNECTTOEVENTMANAGERFAILED				= unchecked((int)0x80042037);


		/// <summary>
		/// Error for a failed event source create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEEVENTSOURCEFAILED					= unchecked((int)0x80042038);


		/// <summary>
		/// Error for a failed event subscription create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEEVENTSUBSCRIPTIONFAILED			= unchecked((int)0x80042039);


		/// <summary>
		/// Error for failing to get the computer name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETCOMPUTERNAMEFAILED					= unchecked((int)0x8004203A);


		/// <summary>
		/// Error for failing to create the file store share.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATERNAFILESTORESHAREFAILED			= unchecked((int)0x8004203B);


		/// <summary>
		/// Error for failing to get the store location.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETSTORELOCATIONFAILED					= unchecked((int)0x8004203C);


		/// <summary>
		/// Error for an invalid path; the constant's name carries a doubled A that is kept as
		/// written.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDAADSPATH							= unchecked((int)0x8004203D);

		
		/// <summary>
		/// Error for a failed folder destroy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DESTROYFOLDERFAILED						= unchecked((int)0x8004203E);
		

		/// <summary>
		/// Error for an invalid folder name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FOLDERNAMEINVALID						= unchecked((int)0x8004203F);


		/// <summary>
		/// Error for incompatible versions.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_RNADIRFTVERSIONSINCOMPATIBLE				= unchecked((int)0x80042040);


		/// <summary>
		/// Error for a failed semaphore release.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_RELEASESEMAPHOREFAILED					= unchecked((int)0x80042041);


		/// <summary>
		/// Error for a failed window class registration for file transmit.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_REGISTERTRANSMITFILEWINDOW				= unchecked((int)0x80042042);


		/// <summary>
		/// Error for a failed file transmit window create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATETRANSMITFILEWINDOW					= unchecked((int)0x80042043);


		/// <summary>
		/// Error for a failed multiplexor initialization.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_MULTIPLEXORINITFAILED					= unchecked((int)0x80042044);


		/// <summary>
		/// Error for a failed init window registration.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_REGISTERINITWINDOW						= unchecked((int)0x80042045);


		/// <summary>
		/// Error for a failed init window create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEINITWINDOW							= unchecked((int)0x80042046);


		/// <summary>
		/// Error for a failed post to the init window.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_POSTINITWINDOW							= unchecked((int)0x80042047);


		/// <summary>
		/// Error for a directory item that was not found.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRECTORYITEMNOTFOUND					= unchecked((int)0x80042048);


		/// <summary>
		/// Error for incompatible client and server versions.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_RNADIRCLIENTSERVERVERSIONSINCOMPATIBLE	= unchecked((int)0x80042049);


		/// <summary>
		/// Error for an invalid scope ID.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDSCOPEID							= unchecked((int)0x8004204A);


		/// <summary>
		/// Server map insert failure, separate from the client's
		/// RNA_DIRECTORY_CLIENT_E_INSERT_INTO_MAP.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INSERTINTOMAPFAILED						= unchecked((int)0x8004204B);


		/// <summary>
		/// Error for failing to read the coordination strategy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FAILEDTOREADCOORDINATIONSTRATEGY			= unchecked((int)0x8004204C);


		/// <summary>
		/// Error for a shutdown that did not complete correctly.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FAILEDTOSHUTDOWNCORRECTLY				= unchecked((int)0x8004204D);


		/// <summary>
		/// Error for a local scope that is not initialized.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_LOCALSCOPENOTINITIALIZED					= unchecked((int)0x8004204E);


		/// <summary>
		/// Error for a failed target and deployment update.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_UPDATETARGETANDDEPLOYMENTFAILED			= unchecked((int)0x8004204F);


		/// <summary>
		/// Error for directory information that was not found.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRECTORYINFORMATIONNOTFOUND				= unchecked((int)0x80042050);


		/// <summary>
		/// Error for a failed directory copy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_COPYDIRECTORYFAILED						= unchecked((int)0x80042051);


		/// <summary>
		/// Error for a failed directory rename.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_RENAMEDIRECTORYFAILED					= unchecked((int)0x80042052);


		/// <summary>
		/// Error for a missing source directory.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_SOURCEDIRECTORYDOESNOTEXIST				= unchecked((int)0x80042053);


		/// <summary>
		/// Error for a destination directory that already exists.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DESTINATIONDIRECTORYEXISTS				= unchecked((int)0x80042054);


		/// <summary>
		/// Error for a source directory that is currently open.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_SOURCEDIRECTORYCURRENTLYOPEN				= unchecked((int)0x80042055);


		/// <summary>
		/// Error for a failed directory backup.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRBACKUPFAILED							= unchecked((int)0x80042056);


		/// <summary>
		/// Error for a failed directory restore.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRRESTOREFAILED							= unchecked((int)0x80042057);


		/// <summary>
		/// Error for creating an area in the local scope.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_AREACREATIONINLOCALSCOPENOTALLOWED		= unchecked((int)0x80042058);


		/// <summary>
		/// Error for a local-scope directory that cannot contain areas.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_LOCALSCOPEDIRECTORYCANNOTCONTAINAREAS	= unchecked((int)0x80042059);


		/// <summary>
		/// Error for a failed subtree move.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_MOVESUBTREEFAILED							= unchecked((int)0x8004205A);


		/// <summary>
		/// Error for a failed folder copy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_COPYFOLDERFAILED							= unchecked((int)0x8004205B);


		/// <summary>
		/// Error for a failed storage copy.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_COPYSTORAGEFAILED						= unchecked((int)0x8004205C);


		/// <summary>
		/// Error for a failed backup file create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEBACKUPFILEFAILED					= unchecked((int)0x8004205D);


		/// <summary>
		/// Error for a failed archive create.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CREATEFTARCHIVEFAILED					= unchecked((int)0x8004205E);


		/// <summary>
		/// Error for failing to open storage for a scope.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_OPENSTORAGEFORSCOPEFAILED				= unchecked((int)0x8004205F);


		/// <summary>
		/// Error for failing to get inherited custom property values.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETINHERITEDCUSTOMPROPERTYVALUESFAILED	= unchecked((int)0x80042060);


		/// <summary>
		/// Error for an invalid security descriptor.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDSECURITYDESCRIPTOR				= unchecked((int)0x80042061);


		/// <summary>
		/// Server access-denied code; it is 0x80042062, not the standard E_ACCESSDENIED value.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_ACCESSDENIED								= unchecked((int)0x80042062);


		/// <summary>
		/// Server stack overflow code.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_STACKOVERFLOW							= unchecked((int)0x80042063);


		/// <summary>
		/// Error for failing to get a parent object ID.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETPARENTOBJECTIDFAILED					= unchecked((int)0x80042064);


		/// <summary>
		/// Error for an invalid security descriptor value.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALIDSECURITYDESCRIPTORVALUE			= unchecked((int)0x80042065);


		/// <summary>
		/// Error for a failed access check on children.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CHILDREN_ACCESS_CHECK_FAILED				= unchecked((int)0x80042066);


		/// <summary>
		/// Error for a failed security descriptor change.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_SECURITYDESCRIPTORCHANGEDFAILED			= unchecked((int)0x80042067);


		/// <summary>
		/// Error for failing to get inherited security descriptors.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GETINHERITEDSECURITYDESCRIPTORSFAILED	= unchecked((int)0x80042068);


		/// <summary>
		/// Error for a schema missing from storage.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FTDSCHEMA_ABSENT_IN_STORAGE				= unchecked((int)0x80042069);


		/// <summary>
		/// Error for a schema that is not loaded.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FTDSCHEMA_NOT_LOADED						= unchecked((int)0x8004206A);


		/// <summary>
		/// Error for a path that is too long.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_PATH_TOO_LONG							= unchecked((int)0x8004206B);


		/// <summary>
		/// Error for a failed set insert.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INSERTINTOSETFAILED						= unchecked((int)0x8004206C);


		/// <summary>
		/// Error for failing to locate an item in a map.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_LOCATEITEMINMAPFAILED					= unchecked((int)0x8004206D);


		/// <summary>
		/// Server-block code with a RNA_DIRECTORY_SERVER_E_ prefix, for no item found in the
		/// schema.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_SERVER_E_NO_ITEM_FOUND_IN_SCHEMA	= unchecked((int)0x8004206E);


		/// <summary>
		/// Error for a schema syntax error.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIRECTORY_SERVER_E_SCHEMA_SYNTAX_ERROR		= unchecked((int)0x8004206F);


		/// <summary>
		/// Error for no resources found in the schema.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIR_SRV_E_NO_RESOURCES_FOUND_IN_SCHEMA		= unchecked((int)0x80042070);


		/// <summary>
		/// Error for too many nodes found in the schema.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_DIR_SRV_E_TOO_MANY_NODES_FOUND_IN_SCHEMA	= unchecked((int)0x80042071);


		/// <summary>
		/// Error for a directory with this ID that already exists.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRWITHTHISIDALREADYEXISTS				= unchecked((int)0x80042072);


		/// <summary>
		/// Error for failing to verify the schema version.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FAILED_TO_VERIFY_SCHEMA_VERSION			= unchecked((int)0x80042073);


		/// <summary>
		/// Error for an incompatible schema version.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INCOMPATIBLE_SCHEMA_VERSION				= unchecked((int)0x80042074);
	

		/// <summary>
		/// Error for schema and strings files whose versions differ.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_SCHEMA_STRINGS_VERSION_NOT_THE_SAME		= unchecked((int)0x80042075);

		/// <summary>
		/// Error for a failed directory startup check.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIR_STARTUPCHECK_FAILED		= unchecked((int)0x80042076);
	

		/// <summary>
		/// Error for a directory file that was not found.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIR_FILE_NOT_FOUND		= unchecked((int)0x80042077);

		/// <summary>
		/// Error for a failed change of a directory file's mode.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIR_FILE_CHMOD_FAILED		= unchecked((int)0x80042078);


		/// <summary>
		/// Error for an invalid schema version property value.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALID_SCHEMAVERSION_PROPERTYVALUE		= unchecked((int)0x80042079);


		/// <summary>
		/// Error for a directory server in read-only mode.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRSERVER_READ_ONLY						= unchecked((int)0x8004207A);


		/// <summary>
		/// Error for an object ID that is already used.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_OBJECTID_ALREADYUSED						= unchecked((int)0x8004207B);


		/// <summary>
		/// Error for a transparent container.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_TRANSPARENT_CONTAINER					= unchecked((int)0x8004207C);


		/// <summary>
		/// Error for a failed usage query.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_QUERY_USAGE_FAILED						= unchecked((int)0x8004207D);


		/// <summary>
		/// Error for a failed usage query on children.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_CHILDREN_QUERY_USAGE_FAILED				= unchecked((int)0x8004207E);


		/// <summary>
		/// Error for a failed unregister of all usage.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_UNREGISTERALLUSAGE_FAILED				= unchecked((int)0x8004207F);


		/// <summary>
		/// Server invalid-data code, distinct in value from the client one.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_INVALID_DATA								= unchecked((int)0x80042080);
	

		/// <summary>
		/// Error for failing to remove all files in a folder.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_REMOVEALLFILESINFOLDERFAILED				= unchecked((int)0x80042081);


		/// <summary>
		/// Error for a duplicate property name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DUPLICATEPROPNAME						= unchecked((int)0x80042082);


		/// <summary>
		/// Error for failing to get usage.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FAILED_TO_GET_USAGE						= unchecked((int)0x80042083);


		/// <summary>
		/// Error for a required XML component that is not registered.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_MSXML3_NOT_REGISTERED					= unchecked((int)0x80042084);


		/// <summary>
		/// Error for a directory root store that is not a folder.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_DIRECTORY_ROOT_STORE_NOT_FOLDER			= unchecked((int)0x80042085);
	

		/// <summary>
		/// Error for failing to load an entry from XML.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_LOAD_ENTRY_FROM_XML_FAILED				= unchecked((int)0x80042086);


		/// <summary>
		/// Error for a server that is not a network server.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FTDSERVER_NOT_A_NETWORK_SERVER			= unchecked((int)0x80042087);


		/// <summary>
		/// Error for a server that may not be a network server.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_FTDSERVER_MAY_NOT_BE_NETWORK_SERVER		= unchecked((int)0x80042088);


		/// <summary>
		/// Error for a scope that is not configured.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_SCOPE_NOT_CONFIGURED						= unchecked((int)0x80042089);


		/// <summary>
		/// Error for a failed lock acquire.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_ACQUIRE_LOCK_FAILED						= unchecked((int)0x8004208A);


		/// <summary>
		/// Error for a failed lock release.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_RELEASE_LOCK_FAILED						= unchecked((int)0x8004208B);


		/// <summary>
		/// Error for a lock that is currently held.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_LOCK_CURRENTLY_ACQUIRED					= unchecked((int)0x8004208C);


		/// <summary>
		/// Error for an object locked by another client.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_OBJECT_LOCKED_BY_ANOTHER_CLIENT			= unchecked((int)0x8004208D);


		/// <summary>
		/// Error for a second required XML component that is not registered, separate from
		/// 0x80042084.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_MSXML4_NOT_REGISTERED					= unchecked((int)0x8004208E);


		/// <summary>
		/// Error for an unexpected condition; it is a block-specific code and differs from the
		/// standard E_UNEXPECTED.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_UNEXPECTED								= unchecked((int)0x8004208F);


		/// <summary>
		/// Error for a failed update of server version information.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_UPDATESERVERVERSIONINFORMATIONFAILED		= unchecked((int)0x80042090);
	

		/// <summary>
		/// Last server code, 0x80042091, for a failed link usage get.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_E_GET_LINKS_USAGE_FAILED					= unchecked((int)0x80042091);


		#endregion	
		#region XML Directory Serializer error codes


		/// <summary>
		/// First code of the serializer block, 0x80044000, which wraps as an int to -2147205120
		/// under unchecked.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_CUSTOM_FIRST				= unchecked((int)0x80044000);


		/// <summary>
		/// Error for an invalid document version; FT_XML_VERSION and FT_XML_VERSION10 hold the
		/// version texts "2.0" and "1.0".
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_INVALID_DOCUMENT_VERSION	= unchecked((int)0x80044001);


		/// <summary>
		/// Error for a missing encoding, tied to the FT_NODE_VALUE_ENCODING_ATTRIBUTE "Encoding".
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_NO_ENCODING				= unchecked((int)0x80044002);


		/// <summary>
		/// Error for an XML document that cannot be loaded.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_CANNOT_LOAD_XML_DOCUMENT	= unchecked((int)0x80044003);


		/// <summary>
		/// Error for a document that does not conform to the schema.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_DOES_NOT_CONFORM_TO_SCHEMA	= unchecked((int)0x80044004);


		/// <summary>
		/// Error for an application that already exists.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_APPLICATION_ALREADY_EXISTS	= unchecked((int)0x80044005);


		/// <summary>
		/// Last serializer code, for an invalid data version read under the DATA_VERSION property
		/// name.
		/// </summary>
		[MarshalAs(UnmanagedType.Error)]
		public const int							RNA_XML_DIRECTORY_SERIALIZER_E_INVALID_DATA_VERSION			= unchecked((int)0x80044006);


		#endregion
	}
}
