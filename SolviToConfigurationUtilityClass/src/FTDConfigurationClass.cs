/*
 * Configures the security of a SolviTo directory scope on behalf of the configuration utility's
 * UI. It logs a privileged service into the chosen scope, checks or creates the login user, the
 * computer account and the members of the administrators group, and writes security descriptors on
 * the scope and on its policy and topology containers. InitializeForCurrentScope must run first,
 * because it fills m_FTOpenDSServiceWrapper and m_oServiceSecurityInterfaces, which the later
 * steps read. InitializeIFTDLoginUser then sets m_strCurrentScopeCLSID and a fresh user record,
 * and a user login or MiscInitialization fills m_oCurrentUserSecurityInterfaces, which the
 * descriptor methods need. Many methods catch their own exceptions, log them, show them through
 * m_oGUIWrapper, store the text in m_strLastErrorDesc and return an FTDConfigErrors code. Scopes
 * are looked up by CLSID through a lazily built m_oScopesInfo, and the diagnostic log lives in
 * static fields that every instance shares.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using System.DirectoryServices;

using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Security.Principal;
using System.Threading;

using System.Resources;
using System.IO;

using System.Collections.Generic;
using StringBuilder = System.Text.StringBuilder;
using System.Security;

using Microsoft.Win32;

using WelraRix.SolviTo.Diagnostics.PIA;
using SolviTo.Security.Interop;
using SolviTo.Directory.Interop;
using SolviTo.ActiveDS.Interop;
using IFTSecurityGroupManagement = SolviTo.Security.Interop.IFTSecurityGroupManagement;
using IPropertyBag = SolviTo.Security.Interop.IPropertyBag;
using IErrorLog = SolviTo.Security.Interop.IErrorLog;

using FTTraceHelper;
using ConfigurationResClass = DirConfigUtilityUI.ConfigurationResClass;

using DirConfigUtilityUI;

namespace SolviTo.Configuration.Utility.ClassLib
{
	using Directory = System.IO.Directory;	// System.IO, not the namespace SolviTo.Directory

	/// <summary>
	/// Summary description for FTDConfigurationClass.
	/// </summary>
	public class FTDConfigurationClass:IFTDVersionVerification,IEnumFTDScopesCLSID,IFTDLoginUser,IFTDComputer,IFTDConfigureFTDSecuritySettings,ISwitchDirectoryServer,IConfigure
	{
		#region ConstantDeclarations
		// Set it to the privedged login service name
		private static string	m_strLoginService							= "$FTDInstallClient";
		/// <summary>
		/// Name of the scope's administrators group. It receives the all-actions ACE when the first
		/// descriptor is built, new users and linked Windows groups are added to it, and the login
		/// checks look for this name.
		/// </summary>
		private static string	FTD_ADMINISTRATORS_GROUP_NAME				= "$Administrators";
		// Security Descriptor properties of ScopeObject
		private static string   FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY		= "Security Descriptor";
		/// <summary>
		/// Policy property that GetMinPasswordLength reads from the $SecurityPolicies policy; when
		/// that read fails the method returns FT_PSW_MIN_LENG_DEFAULT instead.
		/// </summary>
		private static string   FT_MIN_PASSWORD_LENGTH_PROPERTY				= "MinimumPasswordLength";
		// Built-in CLSIDs and Provider names 
		private static string   FTS_ALLCOMPUTERS							= "All Computers";
		/// <summary>
		/// Resource CLSID for ACEs that cover every action: the administrators ACE built for a new
		/// configuration and the All Users ACE that OpenUpSecurity adds.
		/// </summary>
		private static string   FTS_SOLVITO_ALLACTIONS_CLSID			= "{23407FF4-BFB7-401C-8B1F-9AD430B77DA4}";
		/// <summary>
		/// Action provider CLSID; every ACE this class builds carries it in both of its
		/// action-provider fields.
		/// </summary>
		private static string   FTS_SOLVITO_ACTION_PROV_CLSID			= "{C83467EB-B9F9-4C87-9FEA-57062FA21F05}";
		/// <summary>
		/// Authentication provider CLSID. It goes into each ACE's bstrAuthProvCLSID and is also
		/// used to fetch the SolviTo provider when computer accounts are listed.
		/// </summary>
		private static string   FTS_SOLVITO_AUTHENTICATION_PROV_CLSID	= "{C30CA8AB-3E1C-4ACE-9F03-459D0EEB5D03}";
		/// <summary>
		/// Used to fetch the Windows authentication provider, whose GetComputerName supplies the
		/// local computer name to the computer-account methods.
		/// </summary>
		private static string   FTS_WINDOWS_AUTHENTICATION_PROV_CLSID		= "{B05142B7-60C0-469C-AD72-C8237DA73CC8}";
		/// <summary>
		/// Resource CLSID of the container ACEs that ConfigureFTDContainerSD adds for All Users.
		/// </summary>
		private static string	FTS_SOLVITO_GENERIC_CLSID				= "{A95FC169-F51B-41C5-8032-26EA32A75056}";
		/// <summary>
		/// Principal name matched against ACEs. InitializeFTDSecuritySettings treats any ACE for
		/// this account as an opened-up scope, and LockDownSecurity removes the first such ACE
		/// whose machine is also FTS_ALLCOMPUTERS.
		/// </summary>
		private static string   FTS_ALLUSERS								= "All Users";
		/// <summary>
		/// The three container names below are joined into paths such as &lt;scope ADs
		/// path&gt;/$System/$Policies by ConfigurePolicySD and ConfigureTopologySD.
		/// </summary>
		private static string   FTS_SYSTEM_CONTAINER_NAME					= "$System";
		private static string   FTS_POLICY_CONTAINER_NAME					= "$Policies";
		private static string   FTS_TOPOLOGY_CONTAINER_NAME					= "$Topology";
		
		/// <summary>
		/// Returned by GetMinPasswordLength whenever reading the policy throws or yields a value
		/// that is not a short.
		/// </summary>
		private static int		FT_PSW_MIN_LENG_DEFAULT						= 6;

		//Custom Properties Names
		private static string	FTDU_VERSIONPROPERTY_NAME					= "DataUpdateVersion";

		/*
		================================================================================
		Name: Authentication data (parameters names goes below)
		
		Purpose:
		Every Authentication data consist of UserName and Password
		Each authenitcation provider aware of the following parameters:
		================================================================================
		*/
		static string FTS_AUTH_USE_CRED_USER		= "FTS: Credential Username";
		/// <summary>
		/// Together with FTS_AUTH_USE_CRED_USER, these property-bag keys carry the stored login
		/// user's name and password into the provider calls that create or rename accounts:
		/// AddComputer, RenameComputer and CreateUserAccountForCurrentScope.
		/// </summary>
		static string FTS_AUTH_USE_CRED_PASSWORD	= "FTS: Credential Password";
		/*
		================================================================================
		Name: Account information data (parameters names goes below)
		
		Purpose:
		Account in a directory may be locked, disabled or deactivated.
		Each authenitcation provider aware of the following parameters:
		================================================================================
		*/
		static string FTS_AUTH_PARAM_ACCOUNT_LOCKED			= "FTS: Account Locked";
		/// <summary>
		/// Account flag keys in provider property bags. EnableAccount writes the locked and
		/// disabled flags, IsAccountDisabled reads them, and the admin-member checks read
		/// deactivated first and disabled second.
		/// </summary>
		static string FTS_AUTH_PARAM_ACCOUNT_DISABLED		= "FTS: Account Disabled";
		static string FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED	= "FTS: Account Deactivated";
		/*
		================================================================================
		Name: Account type (parameters names goes below)
		
		Purpose:
		SolviTo Security Model allow to have the following account types:
		- User;
		- Windows Integrated account;
		- Windows Group account (SolviTo group can contain Windows grou
		Each authenitcation provider aware of the following parameters:
		================================================================================
		*/
		static string FTS_AUTH_PARAM_ACCOUNT_TYPE	= "FTS: Account Type";
		/*
		================================================================================
		Name: Account informational properties (parameters names goes below)
		
		Purpose:
		Accounts may have the following informational properties:
		- Display Name - name which used in displaying on UI level
		Each authenitcation provider aware of the following parameters:
		================================================================================
		*/
		static string FTS_AUTH_PARAM_DISPLAY_NAME	= "FTS: Display Name";
		/// <summary>
		/// Display name given to the Windows-integrated group account that OpenUpSecurity creates
		/// in the local scope.
		/// </summary>
		static string FTS_AUTH_PARAM_AUTH_GROUP_NAME		= "Authenticated Users";
		/*
		================================================================================
		Name: Account informational properties (parameters names goes below)
		
		Purpose:
		Account naming properties are the following:
		- Account SID
		================================================================================
		*/
		static string FTS_AUTH_PARAM_SID					= "FTS: SID";
		/// <summary>
		/// SID string written into that group account. FTS_AUTH_PARAM_AUTH_USERS_GROUP_NAME is the
		/// account name it is created under.
		/// </summary>
		static string FTS_AUTH_PARAM_SID_VALUE				= "S-1-5-11";
		static string FTS_AUTH_PARAM_AUTH_USERS_GROUP_NAME	= "NT AUTHORITY\\Authenticated Users";

		/// <summary>
		/// Property-bag keys that WindowsLinkedGroupAdd fills before it calls AddMemberToGroup.
		/// </summary>
		static string FTS_AUTH_PARAM_MEMBER_TYPE	= "FTS: Member Type";
		static string FTS_AUTH_PARAM_GROUP_TYPE		= "FTS: Group Type";


		/// <summary>
		/// Directory paths of the user-group and user containers. An account's address is this path
		/// plus '/' and the account's object ID. The $Local variants are chosen only when the scope
		/// is RNA_LOCAL_SCOPE_CLSID.
		/// </summary>
		static string FTS_SOLVITO_GLOBAL_USERGROUPS    	= "RNA://$Global/$System/$UsersAndGroups/$UserGroups";
		static string FTS_SOLVITO_LOCAL_USERGROUPS     	= "RNA://$Local/$System/$UsersAndGroups/$UserGroups";

		static string FTS_SOLVITO_GLOBAL_USERS			= "RNA://$Global/$System/$UsersAndGroups/$Users";
		static string FTS_SOLVITO_LOCAL_USERS			= "RNA://$Local/$System/$UsersAndGroups/$Users";

		/// <summary>
		/// Directory property that holds an account's SID string, which SIDDefined then tries to
		/// resolve.
		/// </summary>
		static string FTS_OBJECT_PROPERTY_SID				= "SID";

		/// <summary>
		/// SID and names passed to WindowsLinkedGroupAdd when the first descriptor is built. In
		/// AdminGroupContents, a linked group whose SID equals this value sets
		/// bIsWindowsAdminMember.
		/// </summary>
		public static string FTS_ADMIN_PARAM_SID_VALUE			= "S-1-5-32-544";
		public static string WINDOWS_ADMINISTRATORS_GROUP_NAME	= "Windows Administrators";
		public static string FTS_ADMIN_PARAM_AUTH_GROUP_NAME	= "Windows Administrators";

		/// <summary>
		/// HRESULTs compared with COMException.ErrorCode. Call sites cast the uint to int, which in
		/// the default unchecked context keeps the bits, so 0x80049006 becomes the same negative
		/// int that ErrorCode holds. SwitchToLocalMachine is the exception: it casts ErrorCode to
		/// uint instead.
		/// </summary>
		private static	uint	FTSECURITY_E_ACCOUNT_DOESNT_EXIST			= 0x80049006;
		private static  uint	FTSECURITY_E_COMPUTER_ALREADY_EXISTS		= 0x80049022;
		private static	uint	FTSECURITY_E_PASSWORD_EXPIRED				= 0x8004900F;
		private static	uint	FTSECURITY_E_MUST_CHANGE_PASSWORD			= 0x8004902F;
		private static  uint    FTSECURITY_E_ACCOUNT_LOCKED					= 0x80049046;
		private static	uint	FTSECURITY_E_ACCOUNT_DISABLED_OR_DEACTIVATED= 0x80049010;
		private static	uint	FTSECURITY_E_INVALID_PASSWORD				= 0x8004900E;
		private static  uint	FTSECURITY_E_ACCOUNT_ALREADY_EXISTS			= 0x80049005;
		private static  uint	FTSECURITY_E_GROUP_ALREADY_EXISTS			= 0x80049020;
		/// <summary>
		/// Holds the same value as E_ADS_PROPERTY_NOT_FOUND. ConfigureFTDContainerSD tests this
		/// name and IsNewConfiguration tests the other.
		/// </summary>
		private static uint	FTS_NO_DIRECTORY_OBJ_PROPERTY_FOUND				= 0x8000500D;
		/// <summary>
		/// ConfigurePolicySD and ConfigureTopologySD swallow this code and the next one.
		/// FTS_CLASS_NOT_REGISTERED, two lines down, is the code that makes ConfigureFTDContainerSD
		/// return without changes.
		/// </summary>
		private static  uint	RNA_E_GETDIRITEMFROMPATHFAILED				= 0x8004201D;
		private static uint	FTS_CFU_NO_SPECIFIED_FILE_FOUND					= 0x80070002;
		private static uint	FTS_CLASS_NOT_REGISTERED						= 0x80040154;
		/// <summary>
		/// SwitchToLocalMachine checks this code to show the read-only message box and the mapped
		/// read-only text.
		/// </summary>
		private static uint	FTS_DIRECTORY_IN_READ_ONLY_MODE					= 0x80042034;

		private static uint	E_ADS_PROPERTY_NOT_FOUND						= 0x8000500D;

		/// <summary>
		/// InstallPolicy turns a DataUpdate failure with this code into an
		/// enTemplatesVersionIsNotCompatible exception that carries the DataUpdateVersion value.
		/// </summary>
		private static uint RNA_DIRECTORY_CLIENT_E_DATA_VERSION_NEWER	= 0x8004303D;

		/// <summary>
		/// Uniquie CLSID of the Configuration scope. 
		/// </summary>
		public static string	RNA_GLOBAL_SCOPE_CLSID								= "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";

		/// <summary>
		/// Uniquie CLSID of the SolviTo Directory Applications scope. 
		/// </summary>
		public static string	RNA_LOCAL_SCOPE_CLSID								= "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";


		/// <summary>
		/// Exception text that the message builders leave out, so a bare unspecified error is not
		/// appended after the localized text.
		/// </summary>
		private static string	C_UNSPECIFIED_ERROR						= "Unspecified error";

		#endregion ConstantDeclarations
		#region  LoggingGlobals
			/// <summary>
			/// The logging COM objects are static, so all instances share one diagnostic log.
			/// LoggingInitializeStatic fills them and LoggingFinalizeStatic releases them.
			/// </summary>
			private static WelraRix.SolviTo.Diagnostics.PIA.IRNADiagnosticLog	m_oLog						= null;
			private static WelraRix.SolviTo.Diagnostics.PIA.RNADiagnosticLogMgr	m_oLogMgr					= null;
			private static WelraRix.SolviTo.Diagnostics.PIA.IRNADiagnosticLogEx	m_oLogClass					= null; 
			/// <summary>
			/// Captured in LoggingInitializeStatic and stamped on each log item that
			/// LogMessageStatic builds.
			/// </summary>
			private static  string													m_strUserName				= "";
			private static  string													m_strComputerName			= "";
		#endregion
		/// <summary>
		/// Current state of the security settings.
		/// </summary>
		private FTDSettingsStatus	m_nSettingsStatus;

		/// <summary>
		/// Set to enInitialized only when InitializeForCurrentScope completes, and reset to
		/// enUninitialized by UnInitializeCurrentScope.
		/// </summary>
		private ConfigScopeStatus		m_nScopeStatus						= ConfigScopeStatus.enUninitialized;
		/// <summary>
		/// Open-DS wrapper that holds security tokens per scope. The switch methods read the
		/// service token from it, and the login methods store a new token for the scope.
		/// </summary>
		private FTOpenDSObjectWrapper	m_FTOpenDSServiceWrapper			= null;
		/// <summary>
		/// Scope list built on the first use of ScopeCLSIDEnumerator. The CLSID lookups for display
		/// names and ADs paths walk this list.
		/// </summary>
		private FTDScopesInformation	m_oScopesInfo						= null;
		/// <summary>
		/// enExistingUser when InitializeIFTDLoginUser finds a usable administrator in the scope,
		/// otherwise enNewUser.
		/// </summary>
		private FTDAddLoginUserStatus	m_nUserStatus						= FTDAddLoginUserStatus.enNewUser;
		/// <summary>
		/// Security interfaces of the privileged service login. Account, group, computer and
		/// password calls go through its providers.
		/// </summary>
		private FTDSecurityInterfaces	m_oServiceSecurityInterfaces		= null;
		/// <summary>
		/// Security interfaces created after a user login or by MiscInitialization.
		/// InitializeFTDSecuritySettings, LockDownSecurity, OpenUpSecurity and the container
		/// methods take the scope CLSID and the security object from here.
		/// </summary>
		private FTDSecurityInterfaces	m_oCurrentUserSecurityInterfaces	= null;
		/// <summary>
		/// Set by InitializeIFTDLoginUser; used as the scope for the account, group, computer and
		/// login calls that follow.
		/// </summary>
		private string					m_strCurrentScopeCLSID				= null;
		/// <summary>
		/// Updated by IsLocalMachineInSystem and the add-computer methods. InitializeFTDComputer
		/// and UnInitializeCurrentScope reset it to enUndefined.
		/// </summary>
		private FTDComputerStatus		m_nComputerStatus					= FTDComputerStatus.enUndefined;
		/// <summary>
		/// Login name and password, set through FtdUserName and FtdPassword.
		/// InitializeIFTDLoginUser replaces the whole object.
		/// </summary>
		private FTDUserInfo				m_oUserInfo							= null;
		/// <summary>
		/// UI wrapper for messages and dialogs. UnInitializeCurrentScope sets it to null, and later
		/// calls re-create it on demand.
		/// </summary>
		private FTDConfigUtilUI			m_oGUIWrapper						= null;
		/// <summary>
		/// Server and backup computer names recorded while switching to localhost, so that the
		/// switch back can restore them.
		/// </summary>
		private string					m_strOldServerComputer				= null;
		private string					m_strOldBackupComputer				= null;
		/// <summary>
		/// Text of the most recent failure, exposed through LastErrorMessage.
		/// </summary>
		private string					m_strLastErrorDesc					= null;
		/// <summary>
		/// COM message of a login that failed with an expired or must-change password, exposed as
		/// ChangePasswordText.
		/// </summary>
		private string					m_strChangePasswordText				= null;
		/// <summary>
		/// True only after BuildNewAceToGrantAdministratorsAllGrants creates the scope descriptor
		/// in this run. It suppresses the ACE scan in InitializeFTDSecuritySettings and is sent as
		/// PreviouslyConfigured by InstallPolicy.
		/// </summary>
		private bool					m_bNewConfiguration					= false;
		/// <summary>
		/// Parsed from the two public scope CLSID strings each time an instance is built.
		/// </summary>
		private Guid					m_clsidNetwork						= new Guid(RNA_GLOBAL_SCOPE_CLSID);
		private Guid					m_clsidLocal						= new Guid(RNA_LOCAL_SCOPE_CLSID);

		#region ConstructionDestruction
		/// <summary>
		/// Constructor.
		/// </summary>
		public FTDConfigurationClass()
		{
			FTTrace.TRACEENTRY();

			m_nUserStatus		= FTDAddLoginUserStatus.enNewUser;

			// Created here so that errors can be shown before InitializeForCurrentScope supplies
			// an owner window.
			m_oGUIWrapper		= new FTDConfigUtilUI();
		}

		/// <summary>
		/// Import for ISSecure verification
		/// </summary>
		[DllImport("advapi32.dll",SetLastError = true,CharSet = CharSet.Auto)]
		private static extern bool LookupAccountSid
			(
				[In,MarshalAs(UnmanagedType.LPTStr)]string systemName,
				IntPtr sid,
				[Out,MarshalAs(UnmanagedType.LPTStr)]StringBuilder name,
				ref int cbName,
				StringBuilder referencedDomainName,
				ref int cbReferencedDomainName, out int use
			);

		/// <summary>
		/// Import for ISSecure verification
		/// </summary>
		[DllImport("advapi32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		internal static extern bool ConvertStringSidToSid(
           [In, MarshalAs(UnmanagedType.LPTStr)] string pStringSid, 
			   ref IntPtr sid);

		[DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
		static extern int NetUserGetInfo
		(
			[MarshalAs(UnmanagedType.LPWStr)] string servername,
			[MarshalAs(UnmanagedType.LPWStr)] string username,
			int level,
			out IntPtr bufptr
		);

		/// <summary>
		/// Logs the privileged service account into the scope and prepares its security interfaces.
		/// The order matters: InitializeScopeInfoObject must succeed before LoginServiceForScope,
		/// and the interfaces are initialized only after the login. A failure at any step returns
		/// that step's code and leaves m_nScopeStatus unchanged. Login errors are shown with the
		/// login service's own text and stored, while interface setup errors are only stored.
		/// </summary>
		public FTDConfigErrors InitializeForCurrentScope(string strScopeCLSID,IWin32Window iOwnerWinHandler)
		{
			FTTrace.TRACEENTRY();

			FTLoginService			oLoginService;
			FTDConfigErrors			oInitializeScopesResult;

			try
			{
				// The wrapper can be null here after UnInitializeCurrentScope, so it is rebuilt
				// before any error needs showing. The same guard opens many of the methods below.
				if(null == m_oGUIWrapper)
				{
					m_oGUIWrapper		= new FTDConfigUtilUI();
					if(null == m_oGUIWrapper)
						throw new NullReferenceException();
				}
				// An owner window set earlier is kept; the argument only fills an empty slot.
				if(null == m_oGUIWrapper.OwnerWindow)
				{
					m_oGUIWrapper.OwnerWindow = iOwnerWinHandler;
				}

				// Each call builds a fresh wrapper and interface set. The login service writes its
				// token into this wrapper.
				m_FTOpenDSServiceWrapper	= new FTOpenDSObjectWrapper();
				m_oServiceSecurityInterfaces	= new FTDSecurityInterfaces();

				// login service
				oLoginService				= new FTLoginService(m_strLoginService,m_FTOpenDSServiceWrapper);

				oInitializeScopesResult = oLoginService.InitializeScopeInfoObject();

				if(FTDConfigErrors.enOK != oInitializeScopesResult)
					return oInitializeScopesResult;

				FTDConfigErrors oSetServiceLoginError = oLoginService.LoginServiceForScope(strScopeCLSID);

				if(FTDConfigErrors.enOK != oSetServiceLoginError) 
				{
					if (null != m_oGUIWrapper) 
						m_oGUIWrapper.DisplayErrorMessage(oLoginService.Errormessage);
					
					m_strLastErrorDesc = oLoginService.Errormessage;

					return oSetServiceLoginError;
				}

				FTDConfigErrors oInitError = m_oServiceSecurityInterfaces.Initialize(strScopeCLSID);
				if (oInitError != FTDConfigErrors.enOK)
				{
					// Interface setup errors are stored for LastErrorMessage but not shown.
					m_strLastErrorDesc = m_oServiceSecurityInterfaces.ErrorMessage;
					return oInitError;
				}

				m_nScopeStatus = ConfigScopeStatus.enInitialized;

				return FTDConfigErrors.enOK;
			}
			catch(Exception oException)
			{
				// Any exception ends as enCriticalError after it is written to the diagnostic log
				// and the trace, shown when a GUI wrapper exists, and stored for LastErrorMessage.
				// Most catch blocks further down follow this pattern, differing only in the code
				// they return.
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);

				m_strLastErrorDesc = oException.Message;

				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Last failure text written by the methods of this class; callers can also overwrite it.
		/// </summary>
		public string LastErrorMessage
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_strLastErrorDesc;
			}
			set
			{
				m_strLastErrorDesc = value;
			}

		}

		/// <summary>
		/// Releases both security interface sets and the open-DS wrapper, and resets the scope and
		/// computer status. The user record is marked uninitialized but kept, and the GUI wrapper
		/// is dropped; later calls rebuild it when they need to show something.
		/// </summary>
		public FTDConfigErrors UnInitializeCurrentScope()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				if (null != m_oServiceSecurityInterfaces)
				{
					m_oServiceSecurityInterfaces.Dispose();
					m_oServiceSecurityInterfaces = null;
				}

				if (null != m_oCurrentUserSecurityInterfaces)
				{
					m_oCurrentUserSecurityInterfaces.Dispose();
					m_oCurrentUserSecurityInterfaces = null;
				}

				if (null != m_FTOpenDSServiceWrapper)
				{
					m_FTOpenDSServiceWrapper.Dispose();
					m_FTOpenDSServiceWrapper = null;
				}

				m_nComputerStatus = FTDComputerStatus.enUndefined;

				m_nScopeStatus = ConfigScopeStatus.enUninitialized;	
				if (null != m_oUserInfo)
					m_oUserInfo.IsInitialized = false;

				m_oGUIWrapper = null;

				return FTDConfigErrors.enOK;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);

				m_strLastErrorDesc = oException.Message;

				return FTDConfigErrors.enCriticalError;
			}
		}
		/// <summary>
		/// Switch the SolviTo Security connection to the machine the configuration utility is running on.
		/// </summary>
		public FTDConfigErrors SwitchToLocalMachine()
		{
			FTTrace.TRACEENTRY();

			try
			{
				// There is nothing to switch when the service is already logged into the local
				// scope. In that case the saved server names stay as they were and
				// FTDServerMachineName does not change.
				string strLocalScopeCLSID = m_oServiceSecurityInterfaces.LocalScopeCLSID;
				string strWorkingScopeCLSID = m_oServiceSecurityInterfaces.FTScopeCLSID;
				if (strLocalScopeCLSID == strWorkingScopeCLSID)
					return FTDConfigErrors.enOK; // we are working with local scope - no need to switch.

				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				FTServerRegistrationInternalClass oiFTServerRegistrationInternal = new FTServerRegistrationInternalClass();

				IFTServerRegistrationInternal iServerRegistrationInternal = oiFTServerRegistrationInternal;
				if (null == iServerRegistrationInternal) 
					throw new NullReferenceException();

				Guid oScopeCLSID						= new Guid(m_oServiceSecurityInterfaces.FTScopeCLSID);
				string strToken						= null;
				// The service token kept by the open-DS wrapper is turned back into a token
				// object. Its IUnknown is then re-wrapped so that it can be passed to
				// RegisterServerComputersEx as a plain object. The AddRef from
				// GetIUnknownForObject is paired with the Release in the finally block below.
				m_FTOpenDSServiceWrapper.GetSecurityToken(oScopeCLSID, out strToken);
				IRNASecurity iRNASecurity				= m_oServiceSecurityInterfaces.RNASecurity;
				IRNASecurityToken iRNASecurityToken		= iRNASecurity.TokenFromString(strToken);

				object oSecurityToken					= iRNASecurityToken;
				if (null == oSecurityToken)
					throw new NullReferenceException();

				IntPtr pUnk								= Marshal.GetIUnknownForObject(oSecurityToken);
				Object Unk								= Marshal.GetObjectForIUnknown(pUnk);

				// Registers localhost as the only server. The previous server list comes back in
				// aPreviousServers so that SwitchFromLocalToOriginalMachine can restore it.
				string[] strArguments	= new string[1];
				strArguments[0]			= "localhost";
				iServerRegistrationInternal.RegisterServerComputersEx
																	(
																		Unk,
																		ref strArguments, 
																		out string[] aPreviousServers,
																		1
																	);
				try
				{
					// Item 0 is the old server and item 1, when present, the old backup. A first
					// item that is not a string falls back to localhost, and any failure here,
					// including a null array, also sets the old server to localhost. Example:
					// {"SRV1","SRV2"} records SRV1 and backup SRV2, while {"SRV1"} records SRV1
					// and leaves the backup field with its previous value.
					int nPropertiesCount						= aPreviousServers.Length;
					if(0 != nPropertiesCount)
					{
						Object oValue							= aPreviousServers.GetValue(0);
						m_strOldServerComputer					= oValue as string;

						if (null == m_strOldServerComputer)
						{
							m_strOldServerComputer				=  "localhost";
						}
					
						if(nPropertiesCount >= 2)
						{
							Object oVal							= aPreviousServers.GetValue(1);
							m_strOldBackupComputer				= oVal as string;
						}
					}
				}
				catch(Exception oExceptionFTD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oExceptionFTD, null);
					Trace.WriteLine(oExceptionFTD.Message);

					m_strOldServerComputer				= "localhost";
				}
				finally
				{
					Marshal.Release(pUnk);
				}

				return FTDConfigErrors.enOK;
			}
			catch(COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);
				StringBuilder oSB = new StringBuilder();

				// A read-only directory gets its own message box plus the MapCOMError text for the
				// Network scope. Other COM errors get the generic switch-failure text and the
				// support hint. In both cases the raw message is appended unless it is the
				// unspecified-error text.
				if(FTS_DIRECTORY_IN_READ_ONLY_MODE == (uint)oCOMException.ErrorCode)
				{
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayMessageBox("IDS_FTD_CONFIG_UTILITY_TITLE","IDS_FTD_IS_IN_READ_ONLY_MODE",(int)MessageBoxButtons.OK|(int)MessageBoxIcon.Error);
					}
					oSB.Append(MapCOMError(oCOMException,"Network"));

					if(C_UNSPECIFIED_ERROR != oCOMException.Message)
					{
						oSB.Append("\n\n");
						oSB.Append(oCOMException.Message);
					}
					m_strLastErrorDesc = oSB.ToString();
					return FTDConfigErrors.enCriticalCOMError;
				}
				ConfigurationResClass oRes =  new ConfigurationResClass();
				oSB.Append(oRes.GetString("IDS_ERROR_FAILEDTOSWITCHTOLOCALHOST"));
				oSB.Append("\n\n");
				oSB.Append(oRes.GetString("IDS_CORRECT_CONTACTSUPPORT"));

				if(C_UNSPECIFIED_ERROR != oCOMException.Message)
				{
					oSB.Append("\n\n");
					oSB.Append(oCOMException.Message);
				}
				m_strLastErrorDesc = oSB.ToString();
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(m_strLastErrorDesc);
				}
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;

				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Null until SwitchToLocalMachine has registered localhost. After that it holds the
		/// original server name, or localhost when none could be read.
		/// </summary>
		public string FTDServerMachineName
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_strOldServerComputer;
			}
		}


		/// <summary>
		/// Switch the SolviTo Security connection to original machine
		/// </summary>
		public FTDConfigErrors SwitchFromLocalToOriginalMachine()
		{
			FTTrace.TRACEENTRY();

			try
			{
				// Mirrors SwitchToLocalMachine and relies on it having run first, because it
				// re-registers the saved m_strOldServerComputer and m_strOldBackupComputer.
				string strLocalScopeCLSID	= m_oServiceSecurityInterfaces.LocalScopeCLSID;
				string strWorkingScopeCLSID	= m_oServiceSecurityInterfaces.FTScopeCLSID;
				if (strLocalScopeCLSID == strWorkingScopeCLSID) 
					return FTDConfigErrors.enOK; // we are working with local scope - no need to switch.

				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}
				

				FTServerRegistrationInternalClass oiFTServerRegistrationInternal = new FTServerRegistrationInternalClass();

				IFTServerRegistrationInternal iServerRegistrationInternal = oiFTServerRegistrationInternal;
				if (null == iServerRegistrationInternal) 
					throw new NullReferenceException();

				Guid oScopeCLSID						= new Guid(m_oServiceSecurityInterfaces.FTScopeCLSID);
				string strToken						= null;
				m_FTOpenDSServiceWrapper.GetSecurityToken(oScopeCLSID,out strToken);
				IRNASecurity iRNASecurity				= m_oServiceSecurityInterfaces.RNASecurity;
				IRNASecurityToken iRNASecurityToken		= iRNASecurity.TokenFromString(strToken);

				object oSecurityToken					= iRNASecurityToken;
				if (null == oSecurityToken)
					throw new NullReferenceException();

				IntPtr pUnk								= Marshal.GetIUnknownForObject(oSecurityToken);
				Object Unk								= Marshal.GetObjectForIUnknown(pUnk);


				// Two slots are always passed: the saved server, then either the saved backup or
				// an empty string. For example, {"SRV1", ""} is passed when no backup was
				// recorded.
				string[] strArguments					= new string[2];
				strArguments.SetValue(m_strOldServerComputer,0);
				if(null != m_strOldBackupComputer)
				{
					strArguments.SetValue(m_strOldBackupComputer,1);
				}
				else
				{
					strArguments[1]						= "";
				}

				// A failed re-registration only shows a warning box. The method still returns
				// enOK, so callers do not see it as an error.
				try
				{
					iServerRegistrationInternal.RegisterServerComputersEx
																			(
																				Unk,
																				ref strArguments, 
																				out string[] aPreviousServers,
																				0
																			);
				}
				catch(COMException oCOMExceptionFTD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMExceptionFTD, null);

					m_oGUIWrapper.DisplayMessageBox("IDS_FTD_CONFIG_UTILITY_TITLE","IDS_CANNOT_RECONNECT_WARNING_INFO",(int)MessageBoxButtons.OK|(int)MessageBoxIcon.Warning);
				}
				finally
				{
					Marshal.Release(pUnk);
				}

				return FTDConfigErrors.enOK;
			}
			catch(COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				}

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch(Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				
				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		#endregion ConstructionDestruction
		#region UtilityFunctions
		/// <summary>
		/// Returns true only when both registry keys are found. The first key must exist and have a
		/// "3.0" value, and the second key must exist. If the first key is absent, OpenSubKey
		/// returns null, and the resulting NullReferenceException is caught and turned into false.
		/// </summary>
		public bool CheckForMSXML()
		{
			try
			{
				using(RegistryKey oMsXmlKey		= Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{2933BF90-7B36-11d2-B20E-00C04F983E60}\\VersionList"))
				{
					Object		oVesionKey		= oMsXmlKey.GetValue("3.0");

					if(null == oVesionKey) 
						return false; //new xml not present

					using(RegistryKey oRegKey	= Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{88d969c1-f192-11d4-a65f-0040963251e5}"))
					{
						if(null != oRegKey)
							return true; //this key only present when .net framework is present
						else
							return false;
					}
				}
			}
			catch(Exception)
			{
				return false;
			}

		}
		/// <summary>
		///	Method maps the COMException to the localized text for displaying by GUI.
		/// </summary>
		/// <param name="exCOM">COMException catched by GUI instance.</param>
		/// <param name="strScopeText">Text naming the scope, filled into the read-only directory message</param>
		/// <returns>Localized text corresponding to ErrorCoode within the COMException</returns>
		public string MapCOMError(COMException exCOM,string strScopeText)
		{
			ConfigurationResClass	oRes		= new ConfigurationResClass();
			StringBuilder			oSB			= new StringBuilder();
		
			// Codes without a case produce an empty string. Callers test its length:
			// ChangePassword then falls back to the raw COM message, and InstallPolicy leaves out
			// the blank-line separator.
			switch(exCOM.ErrorCode)
			{
				// directory is in read-only mode
				case FTDConstants.RNA_E_MULTIPLEXORINREADONLYMODE:
					// strScopeText fills the placeholder in the read-only text, for example
					// 'Network' from SwitchToLocalMachine, or 'Local' or 'Network' from
					// InstallPolicy.
					oSB.Append(String.Format(oRes.GetString("IDS_ERROR_DIRREADONLY"),strScopeText));
					oSB.Append("\n\n");
					oSB.Append(oRes.GetString("IDS_CORRECTION_DIRREADONLY"));
					break;
				// insufficient disk space
				case -2147286928:
					oSB.Append(oRes.GetString("IDS_ERROR_INSUFFICIENTDISKSPACE"));
					oSB.Append("\n\n");
					oSB.Append(oRes.GetString("IDS_CORRECT_INSUFFICIENTDISKSPACE"));
					break;
			
				// Both policy XML codes and the serializer load failure below share one resource
				// message.
				case FTDConstants.FTDS_POLICY_SCHEMAFILE_NOTWELLFORMEDXML:
				case FTDConstants.FTDS_POLICY_STRINGSFILE_NOTWELLFORMEDXML:
					oSB.Append(oRes.GetString("IDS_ERROR_POLICYFILEERROR"));
					break;
			
				case FTDConstants.RNA_XML_DIRECTORY_SERIALIZER_E_CANNOT_LOAD_XML_DOCUMENT:
					oSB.Append(oRes.GetString("IDS_ERROR_POLICYFILEERROR"));
					break;

				case -2147184610:
					oSB.Append(oRes.GetString("IDS_ERROR_PASSWORD_WEAK"));
					break;

				default:
					break;

			}
			return oSB.ToString();
		}

		/// <summary>
		///	Method backs up a scope.
		/// </summary>
		/// <param name="strScopeClsid">Scope clsid</param>
		/// <param name="strDescription">Non localized string that is applied to the backup file
		/// before the ".bak" file extension.</param>
		/// <param name="strLocation">out String to receive the full file path of the backup file.</param>
		public void Backup(string strScopeClsid,string strDescription,out string strLocation)
		{
			FTTrace.TRACEENTRY();

			ConfigurationResClass oRes			= new ConfigurationResClass();

			// Cleared first, so the out value is null when path selection fails.
			strLocation = null;
			// The root name is 'Network' for the global scope and 'Local' for any other CLSID,
			// followed by the caller's description. For example, the global CLSID with
			// '_PreUpdate' gives 'Network_PreUpdate'.
			string strScopeIdDescriptionString	= "Local";
			if(RNA_GLOBAL_SCOPE_CLSID == strScopeClsid)
			{
				strScopeIdDescriptionString		= "Network";
			}

			strScopeIdDescriptionString			+= strDescription;

			// Path selection and the scope lookup run outside the try. Their exceptions therefore
			// reach the caller unwrapped and without the error dialog, and an unknown scope CLSID
			// surfaces as NullReferenceException.
			this.GetBackupDestination(strScopeIdDescriptionString,out strLocation);

			string strScopeADsPath			= GetScopeAddressByScopeID(strScopeClsid);
			if(null == strScopeADsPath)	throw new NullReferenceException();
			DirectoryEntry oDE				= new DirectoryEntry(strScopeADsPath);
			try
			{
				IRnaScope oDS					= (IRnaScope)oDE.NativeObject;
				// IRnaScope.Backup writes the scope archive to strLocation. Success is then
				// recorded in the diagnostic log as an informational item.
				oDS.Backup(tagFTDirectoryBackupRestoreArchiveType.RNA_BACKUP_SCOPE, strLocation, null);
				oDS								= null;

				String strMessageToLog		= null;

				if(RNA_GLOBAL_SCOPE_CLSID == strScopeClsid)
				{
					strMessageToLog		= String.Format(oRes.GetString("IDS_SUCCESS_BACKEDUP"),"Network",strLocation);
				}
				else
				{
					strMessageToLog		= String.Format(oRes.GetString("IDS_SUCCESS_BACKEDUP"),"Local",strLocation);
				}

				Debug.Assert(null != strMessageToLog);
				LogMessage(false,strMessageToLog);
			}
			catch(Exception ex)
			{
				Debug.Assert(null != strScopeIdDescriptionString);
				StringBuilder			oSB			= new StringBuilder();

				// build exceptions string from optional information + exception information
				if(null != strLocation)
				{
					// The message names the backup file when a path was chosen, and otherwise only
					// the scope root. The original exception becomes the inner exception, and the
					// text returned by the GUI wrapper is kept as the last error before the new
					// exception is thrown.
					oSB.Append(String.Format(oRes.GetString("IDES_BACKUPLOCATION_ERROR"),strScopeIdDescriptionString,strLocation));
				}
				else
				{
					oSB.Append(String.Format(oRes.GetString("IDES_BACKUP_ERROR"),strScopeIdDescriptionString));
				}

			
				Exception oEx				= new Exception(oSB.ToString(),ex);
				if (null != m_oGUIWrapper)
				{
					m_strLastErrorDesc = m_oGUIWrapper.DisplayErrorMessage(oEx);
				}
				throw oEx;
			}
			finally
			{
				oDE.Dispose();
			}
		}
		/// <summary>
		/// Picks a backup file path that does not exist yet, inside a Backups folder that it
		/// creates when needed. The base folder comes from the 'Base Directory' registry value.
		/// When that value is absent or empty, a fixed subfolder of the common application data
		/// folder is used instead.
		/// </summary>
		private void GetBackupDestination(string strRoot,out string strFull)
		{
			FTTrace.TRACEENTRY();
			Debug.Assert(null != strRoot);
			strFull					= null;
			StringBuilder strName	= new StringBuilder();
			try
			{
				RegistryKey		oRNARegKey		= Registry.LocalMachine.OpenSubKey(FTDConstants.RNA_DIRECTORY_BASE_REGISTRY_LOCATION); 
				if(null != oRNARegKey)
				{
					object regVal				= oRNARegKey.GetValue ("Base Directory");

					if (null != regVal)
					{
						strName.Append(regVal.ToString());
					}
				}

				if(0 == strName.Length)
				{
					strName.Append(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
					if(!strName.ToString().EndsWith("\\"))
					{
						strName.Append("\\");
					}
					strName.Append("Rockwell\\RNAServer");
				}
				// Separators are added only when missing, so a base of C:\Data and a base of
				// C:\Data\ both lead to C:\Data\Backups\.
				if(!strName.ToString().EndsWith("\\"))
				{
					strName.Append("\\");
				}
				strName.Append("Backups\\");
				
				// create directory if it doesn't already exist
				if(!Directory.Exists(strName.ToString()))
				{
					Directory.CreateDirectory(strName.ToString());
				}

				Debug.Assert(Directory.Exists(strName.ToString()));

				// Each pass appends strRoot, the random number modulo 10000 and '.bak' to the
				// builder, then tests whether that path exists. Example: root 'Local_x' and a draw
				// of 123456789 give ...\Backups\Local_x6789.bak.
				Random oR					= new Random();
				int nFirst					= oR.Next();
				do
				{
					int nSecond				= oR.Next();
					String strSecond		= (nSecond % 10000).ToString();
					Debug.Assert(nFirst != nSecond);
					strName.Append(strRoot);
					strName.Append(strSecond);
					strName.Append(".bak");
				}while(File.Exists(strName.ToString()));

				strFull						= strName.ToString();

				Debug.Assert(!File.Exists(strFull));
			}
			catch(Exception e)
			{
				// Failures are rethrown as a new exception whose message contains the path built
				// so far and whose inner exception is the original one.
				String strFinalMsg			= null;
				if(null != strName)
				{
					ConfigurationResClass	oRes	= new ConfigurationResClass();

					strFinalMsg	= oRes.GetString("IDES_FORMATINGNEWLOCATION_ERROR") + "'" + strName.ToString() + "'." ;
					Exception	eFinal = new Exception(strFinalMsg,e);
					throw eFinal;
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Verify if there is a SD custom property 
		/// </summary>
		/// <param name="strScopeClsid">Scope clsid.</param>
		/// <returns>True - if new configuration false - otherwise</returns>
		public bool IsNewConfiguration(string strScopeClsid)
		{
			FTTrace.TRACEENTRY();
			bool bRes							= true;

			// A CLSID that is not in the scope list has no address and raises
			// NullReferenceException before any directory access.
			string strScopeADsPath				= GetScopeAddressByScopeID(strScopeClsid);
			if(null == strScopeADsPath)	throw new NullReferenceException();

			DirectoryEntry oDE					= new DirectoryEntry(strScopeADsPath);

			// check if we work with new setup or update setup:
			IADs oADs							= (IADs)oDE.NativeObject;

			try
			{
				// Reading the scope's Security Descriptor property decides the result. A
				// successful read means an existing configuration, so the result is false.
				// E_ADS_PROPERTY_NOT_FOUND keeps the default of true. Any other COM error is
				// logged and rethrown, and the finally block still disposes the entry.
				try
				{
					oADs.Get(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY);
					bRes						= false; // it is found - so it is update setup
				}
				catch(COMException comE)
				{
					if((int)E_ADS_PROPERTY_NOT_FOUND != comE.ErrorCode)
					{
						FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(comE, null);
						throw;
					}
				}
			}
			finally
			{
				oADs							= null;
				oDE.Dispose();
			}

			

			return bRes;
		}

		#endregion UtilityFunctions
		#region ComputerInterfaces

		/// <summary>
		/// Creates this machine's computer account in the current scope without writing credentials
		/// into the property bag, unlike AddComputer. The computer name comes from the Windows
		/// authentication provider. FTSECURITY_E_COMPUTER_ALREADY_EXISTS counts as success. Other
		/// COM errors, and any other exception, build a localized 'unable to add computer' text
		/// naming the Local or Network scope and return enCriticalCOMError.
		/// </summary>
		public FTDConfigErrors AddComputerWithToken()
		{
			FTTrace.TRACEENTRY();
			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				// Returns enCriticalError without storing a message when the service interfaces
				// were never initialized.
				if (false == m_oServiceSecurityInterfaces.Initialized) 
					return FTDConfigErrors.enCriticalError;

				IRNASecurityProviders oiRNASecurityProviders	= m_oServiceSecurityInterfaces.RNASecurityProviders;
				Guid oProvWinGuid								= new Guid(FTS_WINDOWS_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider	= oiRNASecurityProviders.GetAuthenticationProviderFromClassID(oProvWinGuid);
				IRNASecurityWindowsAuthenticationProvider oiRNASecurityWindowsAuthenticationProvider = oiRNASecurityAuthenticationProvider as IRNASecurityWindowsAuthenticationProvider;
				string strComputerName	= null;
				oiRNASecurityWindowsAuthenticationProvider.GetComputerName(out strComputerName);

				ISolviToAuthenticationProvider	oiFTProvider		= m_oServiceSecurityInterfaces.FTAuthenticationProvider;

				FTServiceParamsClass oFTServiceParams					= new FTServiceParamsClass();
				IPropertyBag		oiPropertyBag						= oFTServiceParams;
				oiFTProvider.CreateComputerAccount(m_strCurrentScopeCLSID,strComputerName,oiPropertyBag);
				m_nComputerStatus = FTDComputerStatus.enExistingComputer;
				return FTDConfigErrors.enOK;
			}
			catch(COMException oCOMExceptionFTD)
			{
				if((int)FTSECURITY_E_COMPUTER_ALREADY_EXISTS != oCOMExceptionFTD.ErrorCode)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMExceptionFTD, null);

					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(oCOMExceptionFTD.Message);
					}

					ConfigurationResClass	oRes = new ConfigurationResClass();
					String strScopeText = "Local";
					if (RNA_GLOBAL_SCOPE_CLSID == m_strCurrentScopeCLSID)
					{
						strScopeText = "Network";
					}
					StringBuilder oStrBldr	= new StringBuilder();
					oStrBldr.Append(String.Format(oRes.GetString("IDS_ERROR_UNABLETOADDCOMPUTER"),strScopeText));
					
					if(C_UNSPECIFIED_ERROR != oCOMExceptionFTD.Message)
					{
						oStrBldr.Append("\n\n");
						oStrBldr.Append(oCOMExceptionFTD.Message);
					}
					m_strLastErrorDesc = oStrBldr.ToString();
					return FTDConfigErrors.enCriticalCOMError;
				}
				// On the already-exists code the method returns enOK and leaves m_nComputerStatus
				// as it was.
				return FTDConfigErrors.enOK;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				ConfigurationResClass	oRes		= new ConfigurationResClass();
				string strScopeText					= "Local";
				if(RNA_GLOBAL_SCOPE_CLSID == m_strCurrentScopeCLSID)
				{
					strScopeText					= "Network";
				}
				StringBuilder oStrBldr				= new StringBuilder();
				oStrBldr.Append(String.Format(oRes.GetString("IDS_ERROR_UNABLETOADDCOMPUTER"),strScopeText));
				
				oStrBldr.Append("\n\n");
				oStrBldr.Append(oException.Message);

				m_strLastErrorDesc					= oStrBldr.ToString();
				return FTDConfigErrors.enCriticalCOMError;
			}
		}

		/// <summary>
		/// Builds the current-user security interfaces for a scope without a user login, so that
		/// the descriptor methods can run afterwards. A failed Initialize returns its code, and
		/// exceptions end as enCriticalCOMError or enCriticalError.
		/// </summary>
		public FTDConfigErrors MiscInitialization(string strScopeClsid)
		{
			FTTrace.TRACEENTRY();
			try
			{
				m_oCurrentUserSecurityInterfaces					= new FTDSecurityInterfaces();
				FTDConfigErrors	oInitErr							= m_oCurrentUserSecurityInterfaces.Initialize(strScopeClsid);
				if (oInitErr != FTDConfigErrors.enOK) 
				{ 
					m_strLastErrorDesc = m_oServiceSecurityInterfaces.ErrorMessage;
					return oInitErr;
				}
				return FTDConfigErrors.enOK;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Sorts the members of the current scope's $Administrators group into five flags. It does
		/// not stop at the first hit, so different members can set different flags. It needs
		/// m_oServiceSecurityInterfaces and m_strCurrentScopeCLSID from the earlier initialization
		/// steps. The method has no outer catch: a member that no longer exists is skipped, but any
		/// other COM error, failed cast or null value reaches the caller.
		/// </summary>
		public FTDConfigErrors AdminGroupContents(
										out bool bIsWindowsAdminMember,
										out bool bFTUserMembers,
										out bool bWindowsUserMembers,
										out bool bFTGroupMembers,
										out bool bWindowsGroupMembers
										)
		{
			bIsWindowsAdminMember	= false;
			bFTUserMembers			= false;
			bWindowsUserMembers		= false;
			bFTGroupMembers			= false;
			bWindowsGroupMembers	= false;

			IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider = m_oServiceSecurityInterfaces.RNASecurityAuthenticationProvider;

			Debug.Assert(null != oiRNASecurityAuthenticationProvider);
			// The authentication provider is cast to the group-management interface; a provider
			// without that interface makes this cast throw InvalidCastException.
			IFTSecurityGroupManagement oiFTSecurityGroupManagement = (IFTSecurityGroupManagement)oiRNASecurityAuthenticationProvider;
			Debug.Assert(null != oiFTSecurityGroupManagement);

			oiFTSecurityGroupManagement.GetGroupsMembers
				(
					m_strCurrentScopeCLSID,
					FTD_ADMINISTRATORS_GROUP_NAME,
					out RNASecurityAccountInfo[] aAccounts
				);

			if(0 != aAccounts.Length)
			{
				ISolviToAuthenticationProvider oiFTAuthenticationProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;

				// The global container paths are used unless the current scope is the local scope
				// CLSID.
				string strUserGroupsFullAddress		= FTS_SOLVITO_GLOBAL_USERGROUPS;
				string strUsersFullAddress			= FTS_SOLVITO_GLOBAL_USERS;
				if(RNA_LOCAL_SCOPE_CLSID == m_strCurrentScopeCLSID)
				{
					strUserGroupsFullAddress		= FTS_SOLVITO_LOCAL_USERGROUPS;
					strUsersFullAddress				= FTS_SOLVITO_LOCAL_USERS;
				}
				
				// Each member is classified into exactly one out flag. Groups whose SID resolves
				// locally set the Windows flags, Windows-integrated users with a resolvable SID
				// set bWindowsUserMembers, and active SolviTo users set bFTUserMembers.
				foreach(RNASecurityAccountInfo oAccount in aAccounts)
				{
					IPropertyBag oiPropertyBag = null;
					try
					{
						if(0 != oAccount.bAccountIsGroup)
						{
							// A group member is read from its directory object at <user-groups
							// path>/<object ID>. Its SID is resolved on this machine by
							// SIDDefined, and a SID that does not resolve sets no flag.
							string strSpecificGroupAddress		= strUserGroupsFullAddress + "/" + oAccount.bstrObjectID;
							DirectoryEntry oDEGroup				= new DirectoryEntry(strSpecificGroupAddress);

							IADs oiADs							= (IADs)oDEGroup.NativeObject;

							Object oSid = oiADs.Get(FTS_OBJECT_PROPERTY_SID);
							Debug.Assert(null != oSid);
							if(null != oSid)
							{			
								if(SIDDefined((string)oSid))
								{
									oiADs							= null;
									oDEGroup.Dispose();

									// Only the Windows administrators SID sets
									// bIsWindowsAdminMember; any other resolvable group SID sets
									// bWindowsGroupMembers.
									if( FTS_ADMIN_PARAM_SID_VALUE == (string)oSid)
									{
										bIsWindowsAdminMember		= true;
									}
									else
									{
										bWindowsGroupMembers		= true;
									}
								}
							}
							else
							{
								// A group without a SID value is taken to be a SolviTo group.
								bFTGroupMembers						= true;
							}
							oiADs								= null;
							oDEGroup.Dispose();
						}
						else
						{
							// A user member is read through the SolviTo provider's property bag.
							// Its account type decides between the Windows branch, which resolves
							// the SID from the user's directory object, and the SolviTo branch,
							// which checks the account flags.
							oiFTAuthenticationProvider.GetUserAccountProperties(
								m_strCurrentScopeCLSID,
								oAccount.bstrAccountName,
								out oiPropertyBag
								);

							Object oAccountType							=  null;
							IErrorLog oiErrorLog						= null;
							Object strOwner								= null;
							oiPropertyBag.RemoteRead(
								FTS_AUTH_PARAM_ACCOUNT_TYPE,
								out oAccountType,
								oiErrorLog,
								0,
								strOwner
								);
							Debug.Assert(null != oAccountType);
							// The account type is unboxed directly to FTSecurityAccountTypes, so a
							// null type throws NullReferenceException. That is not a COMException,
							// so it leaves the method.
							if(FTSecurityAccountTypes.faAccountTypeWindowsIntegrated == (FTSecurityAccountTypes)oAccountType)
							{
								string strSpecificUserAddress		= strUsersFullAddress + "/" + oAccount.bstrObjectID;
								DirectoryEntry oDEUser				= new DirectoryEntry(strSpecificUserAddress);

								IADs oiADs							= (IADs)oDEUser.NativeObject;

								Object oSid = oiADs.Get(FTS_OBJECT_PROPERTY_SID);
								oiADs								= null;
								oDEUser.Dispose();
								Debug.Assert(null != oSid);
								if(null != oSid)
								{			
									if(SIDDefined((string)oSid))
									{
										bWindowsUserMembers		= true;
									}
								}
							}
							else
							{
								// SolviTo account
								Object oDeactivated					= null;
								oiPropertyBag.RemoteRead(FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED,
									out oDeactivated,
									oiErrorLog,
									0,
									strOwner
									);

								// A missing flag counts as false. For example, deactivated null
								// and disabled false sets bFTUserMembers, while deactivated true
								// skips the disabled read entirely.
								if(
									(null == oDeactivated) ||
									(false == (bool)oDeactivated)
								)
								{
									Object oDisabled					= null;
									oiPropertyBag.RemoteRead(FTS_AUTH_PARAM_ACCOUNT_DISABLED,
										out oDisabled,
										oiErrorLog,
										0,
										strOwner
										);

									if(
										(null == oDisabled) ||
										(false == (bool)oDisabled)
									)
									{
										bFTUserMembers			= true;
									}
								}
							}
						}
					}
					catch(COMException oCOMException)
					{
						// ignore only FTS_ACCOUNT_DOESNT_EXIST COMException
						if((int)FTSECURITY_E_ACCOUNT_DOESNT_EXIST != oCOMException.ErrorCode)
						{
							throw;
						}
						//ignore it
					}
				}
			}
			return FTDConfigErrors.enOK;
		}

		/// <summary>
		/// Passes the display switch to the GUI wrapper. The call has no effect while the wrapper
		/// is null after UnInitializeCurrentScope.
		/// </summary>
		public void SetErrorDisplayMode(bool bDisplay)
		{
			if (null != m_oGUIWrapper)
			{
				m_oGUIWrapper.SetErrorDisplayMode(bDisplay);
			}
		}
		public void LoggingInitialize()
		{
			LoggingInitializeStatic();
		}

		/// <summary>
		/// Captures the Windows user and computer names for log items and creates the diagnostic
		/// log once. Later calls only refresh the names, because m_oLogMgr is already set. Failures
		/// are logged and swallowed, so m_oLogClass can remain null, and LogMessageStatic then
		/// skips writing.
		/// </summary>
		public static void LoggingInitializeStatic()
		{
			try
			{
				AppDomain	oAppDomain				= System.Threading.Thread.GetDomain();
				//Set the principal policy for the domain of the permission set.
				oAppDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

				// The principal policy set on the domain just above is what makes
				// Thread.CurrentPrincipal a WindowsPrincipal for this cast.
				WindowsPrincipal oWindowsPrincipal	=(WindowsPrincipal)Thread.CurrentPrincipal;
				m_strUserName						= oWindowsPrincipal.Identity.Name;
				m_strComputerName					= SystemInformation.ComputerName;

				if (null == m_oLogMgr)
				{
					// Create a RNA Logging Manager object to create the log file
					m_oLogMgr						= new WelraRix.SolviTo.Diagnostics.PIA.RNADiagnosticLogMgrClass();
					m_oLogMgr.CreateRNADiagnosticLog(m_strComputerName, 
						"SolviTo Directory Configuration", 
						ref m_oLog);
	                  
					// The extended interface is the one LogMessageStatic uses to build and write
					// items.
					m_oLogClass						= (WelraRix.SolviTo.Diagnostics.PIA.IRNADiagnosticLogEx)m_oLog;
				}
			}
			catch(Exception oException)
			{
				Debug.Assert(false,"Unable to initialize FTDiagnostics COM interfaces");
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);
			}

			Debug.Assert(null != m_oLogMgr);
			Debug.Assert(null != m_oLog);
			Debug.Assert(null != m_oLogClass);
		}

		public void LoggingFinalize()
		{
			LoggingFinalizeStatic();
		}

		/// <summary>
		/// Releases the three static COM references in the reverse order of their creation and
		/// nulls them, so that a later LogMessageStatic call creates the log again.
		/// </summary>
		public void LoggingFinalizeStatic()
		{
			try
			{
				if (null != m_oLogClass) 
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oLogClass);
				m_oLogClass =null;


				if (null != m_oLog) 
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oLog);
				m_oLog = null;

				if (null != m_oLogMgr) 
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oLogMgr);
				m_oLogMgr = null;
			}
			catch(Exception oException)
			{
				Debug.Assert(false,"Unable to release FTDiagnostics COM interfaces");
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);
			}
			Debug.Assert(null == m_oLogMgr);
			Debug.Assert(null == m_oLog);
			Debug.Assert(null == m_oLogClass);
		}

		public void LogMessage(System.Boolean bError, System.String strMessage)
		{
			LogMessageStatic(bError, strMessage);
		}

		/// <summary>
		/// Writes one item to the shared diagnostic log, creating the log first if needed. bError
		/// chooses error severity over informational. The audience is support, the time is UTC now,
		/// and the message is passed as the item parameter. If the log could not be created, only
		/// the debug asserts react. Failures while writing are logged elsewhere and swallowed.
		/// </summary>
		public static void LogMessageStatic(System.Boolean bError, System.String strMessage)
		{
			if(null == m_oLogClass)
			{
				LoggingInitializeStatic();
			}

			Debug.Assert(null != m_oLogClass);
			Debug.Assert(null != strMessage);

			try
			{
				if (null != m_oLogClass)
				{
					WelraRix.SolviTo.Diagnostics.PIA.RNADiagAudience enDiagAudience = WelraRix.SolviTo.Diagnostics.PIA.RNADiagAudience.raSupport;
					WelraRix.SolviTo.Diagnostics.PIA.RNADiagSeverity enDiagSeverity = WelraRix.SolviTo.Diagnostics.PIA.RNADiagSeverity.rsInformational;

					if (true == bError)
					{
						enDiagSeverity = WelraRix.SolviTo.Diagnostics.PIA.RNADiagSeverity.rsError;
					}
                 
					DateTime						oCurrentTime	= System.DateTime.UtcNow;
					Object[]						a_vArgs			= null;
					object							l_vParam		= strMessage;
					WelraRix.SolviTo.Diagnostics.PIA.RNADiagnosticLogItem l_Item = default(WelraRix.SolviTo.Diagnostics.PIA.RNADiagnosticLogItem);

					m_oLogClass.BuildItemEx(ref oCurrentTime,
						m_strUserName,
						enDiagSeverity, 
						enDiagAudience,
						0,
						l_vParam, 
						ref a_vArgs,
						m_strComputerName,
						null, 
						ref l_Item);
					m_oLogClass.LogThisItem(l_Item);
				}
			}
			catch(Exception oException)
			{
				Debug.Assert(false,"Unable to log the message ", strMessage);
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);
			}
		}

		#endregion ComputerInterfaces
		#region VerificationInterface
		/// <summary>
		/// The verification members return fixed values: Forced is false, ForcedClear does nothing,
		/// RunVerification returns enOK and UpgradeToCurrentVersion returns 0.
		/// </summary>
		public bool Forced()
		{
			return false;
		}

		public void ForcedClear()
		{
		}

		public FTDConfigErrors RunVerification(string strScope)
		{
			FTTrace.TRACEENTRY();

			return FTDConfigErrors.enOK;
		}

		public int UpgradeToCurrentVersion()
		{
			FTTrace.TRACEENTRY();
			return 0;
		}
		#endregion VerificationInterface
		#region IEnumFTDScopesCLSID

		/// <summary>
		/// Builds the scope list on first use. InitializeScopeInfoClass swallows its errors, so
		/// when it fails m_oScopesInfo stays null and the GetEnumerator call throws
		/// NullReferenceException to the caller.
		/// </summary>
		public IEnumerator ScopeCLSIDEnumerator
		{
			get
			{
				FTTrace.TRACEENTRY();

				if (null == m_oScopesInfo)
				{ 
					this.InitializeScopeInfoClass();
				}

				return(m_oScopesInfo.GetEnumerator());
			}
		}
		#endregion
		#region IUserMembership
		/// <summary>
		/// Creates the user record on first use. InitializeIFTDLoginUser replaces m_oUserInfo with
		/// a new object, so the name and password only take effect if they are set after that call.
		/// </summary>
		public string FtdUserName
		{
			set
			{
				FTTrace.TRACEENTRY();
				if (null == m_oUserInfo)
				{
					m_oUserInfo = new FTDUserInfo();
				}
				m_oUserInfo.UserName = value;
			}
		}
		#endregion IUserMembership	
		#region IFTDLoginUser
		/// <summary>
		/// Uses the same lazy creation as FtdUserName; the password is kept as given until
		/// ChangePassword replaces it.
		/// </summary>
		public string FtdPassword
		{
			set
			{
				FTTrace.TRACEENTRY();
				if (null == m_oUserInfo)
				{
					m_oUserInfo = new FTDUserInfo();
				}
				m_oUserInfo.Password = value;
			}
		}

		
		/// <summary>
		/// Set by VerifyForValidCredentials and LoginExistingFTDUser when they return
		/// enPasswordExpired; otherwise it keeps its earlier value or null.
		/// </summary>
		public string ChangePasswordText
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_strChangePasswordText;
			}
		}

		/// <summary>
		/// Decides whether the login step creates a new user or logs in an existing one. The status
		/// becomes enExistingUser when IsAnyExistingAdminAccountInScope finds a usable admin
		/// member, and enNewUser otherwise. The method then records the scope CLSID and starts a
		/// fresh user record. If the admin check throws, which it does after logging, the result is
		/// enCriticalError and neither the scope nor the user record changes.
		/// </summary>
		public FTDConfigErrors InitializeIFTDLoginUser(string strScopeCLSID)
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				bool bIsAdmin = IsAnyExistingAdminAccountInScope(strScopeCLSID);
				if (true == bIsAdmin)
				{
					m_nUserStatus = FTDAddLoginUserStatus.enExistingUser;
				}
				else
				{
					m_nUserStatus = FTDAddLoginUserStatus.enNewUser;
				}

				m_strCurrentScopeCLSID	= strScopeCLSID;
				m_oUserInfo				= new FTDUserInfo();
				return FTDConfigErrors.enOK;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}

		}

		public FTDAddLoginUserStatus Status
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_nUserStatus;
			}
		}

		/// <summary>
		/// Creates the SolviTo user in the current scope from the stored name and password, after
		/// switching the GUI wrapper into create mode. An enFALSE result from
		/// CreateUserAccountForCurrentScope, which it returns when the provider rejects the
		/// account, is passed back to the caller.
		/// </summary>
		public FTDConfigErrors AddFTDUser()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				m_oGUIWrapper.Create			= true;
				FTDConfigErrors oCreateResult	= CreateUserAccountForCurrentScope(m_oUserInfo.UserName,m_oUserInfo.Password);
				if(FTDConfigErrors.enFALSE == oCreateResult)
				{
					return oCreateResult;
				}

				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMExceptionFTD)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMExceptionFTD, null);

				Trace.WriteLine(oCOMExceptionFTD.Message + " hr = " + oCOMExceptionFTD.ErrorCode);

				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMExceptionFTD.Message);
				}

				m_strLastErrorDesc = oCOMExceptionFTD.Message; 
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}


		/// <summary>
		/// Returns enOK without creating any account.
		/// </summary>
		public FTDConfigErrors CreateAnonymousLogonServiceAccount()
		{
			FTTrace.TRACEENTRY();

			return FTDConfigErrors.enOK;
		}

		/// <summary>
		/// Adds the stored user to $Administrators in the current scope. It needs initialized
		/// service interfaces and an initialized user record; if either is missing, an
		/// internal-error FTDConfigurationException is raised and the result is enCriticalError. A
		/// COM failure from AddUserToGroup itself returns enFALSE, while COM errors before that
		/// call return enCriticalCOMError.
		/// </summary>
		public FTDConfigErrors AddUserToAdminGroup()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				if (false == m_oServiceSecurityInterfaces.Initialized) 
				{
					throw new FTDConfigurationException(FtdConfigurationErrors.enGeneralInternalError);
				}

				ISolviToAuthenticationProvider oiFTAuthenticationProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;

				if(null == oiFTAuthenticationProvider) 
					throw new NullReferenceException();

				if (false == m_oUserInfo.IsInitialized) 
				{
					throw new FTDConfigurationException(FtdConfigurationErrors.enGeneralInternalError);
				}

				try
				{
					oiFTAuthenticationProvider.AddUserToGroup(m_strCurrentScopeCLSID,
						m_oUserInfo.UserName,
						FTD_ADMINISTRATORS_GROUP_NAME);
				}
				catch (COMException ocomExceptionAddToGroup)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionAddToGroup, null);

					Trace.WriteLine(ocomExceptionAddToGroup.Message + " hr = " + ocomExceptionAddToGroup.ErrorCode);

					// check if the specified error verbosity is allowed.
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionAddToGroup.Message);
					}
					m_strLastErrorDesc = ocomExceptionAddToGroup.Message;
					return FTDConfigErrors.enFALSE;
				}

				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				}

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException oFtdConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFtdConfigurationException, null);

				Trace.WriteLine(oFtdConfigurationException.Message);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oFtdConfigurationException.Message);
				}

				m_strLastErrorDesc = oFtdConfigurationException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}


		/// <summary>
		/// Checks that the stored user can log in to the current scope and belongs to
		/// $Administrators. A successful login whose group list lacks that group ends as
		/// enCriticalError, through an enUserNotInAdminGroup exception that the outer handler
		/// catches. A failed login is sorted by code: an expired or must-change password returns
		/// enPasswordExpired, a missing account is treated as a non-member, a locked account
		/// returns the result of EnableAccount, and other codes return enCriticalCOMError.
		/// </summary>
		public FTDConfigErrors VerifyForValidCredentials()
		{
			FTTrace.TRACEENTRY();

			try
			{
				// login service
				ISolviToAuthenticationProvider	oiFTProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;
				IRNASecurityAuthenticationProvider oiRNASecAuthProv = oiFTProvider as IRNASecurityAuthenticationProvider;

				try
				{
					oiRNASecAuthProv.LoginUser(
						m_oUserInfo.UserName,
						m_oUserInfo.Password,
						m_strCurrentScopeCLSID,
						out AccountLoginInfo pLoginInfo);

					// The login info holds nUsersGroupsCnt structures laid out back to back from
					// pUsersGroups. The pointer advances by Marshal.SizeOf per item, so with 3
					// items of size S they are read at p, p+S and p+2S. The scan stops at the
					// first exact, case-sensitive match of the group name.
					RNASecurityAccountInfo[] oParsedAccountInfo = new RNASecurityAccountInfo[pLoginInfo.nUsersGroupsCnt];

					IntPtr pTemp = pLoginInfo.pUsersGroups;
					bool bFTDAdminGroupFound = false;
					for (int i =0; i< pLoginInfo.nUsersGroupsCnt; i++)
					{
						oParsedAccountInfo[i] = (RNASecurityAccountInfo)Marshal.PtrToStructure(pTemp, typeof(RNASecurityAccountInfo));

						if(FTD_ADMINISTRATORS_GROUP_NAME == oParsedAccountInfo[i].bstrAccountName)
						{
							bFTDAdminGroupFound = true;
							break;
						}
						pTemp = (IntPtr)((long)pTemp + Marshal.SizeOf(oParsedAccountInfo[i]));
					}
					if (false == bFTDAdminGroupFound)
						throw new FTDConfigurationException(FtdConfigurationErrors.enUserNotInAdminGroup, m_oUserInfo.UserName);

				}
				catch (COMException ocomException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

					Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

					// For a disabled, wrong-password, expired or must-change login, membership is
					// checked from the group side instead. The admin group's users are listed
					// under the scope display name and compared with the login name after ToLower
					// on both sides, so 'Admin1' matches 'ADMIN1'. A non-member throws
					// enUserNotInAdminGroup before the code-specific handling below runs.
					if (
						((int)FTSECURITY_E_ACCOUNT_DISABLED_OR_DEACTIVATED == ocomException.ErrorCode) ||
						((int)FTSECURITY_E_INVALID_PASSWORD == ocomException.ErrorCode) ||
						((int)FTSECURITY_E_PASSWORD_EXPIRED == ocomException.ErrorCode) ||
						((int)FTSECURITY_E_MUST_CHANGE_PASSWORD == ocomException.ErrorCode)
						)
					{
						Debug.Assert(null != m_oServiceSecurityInterfaces);
						IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider = m_oServiceSecurityInterfaces.RNASecurityAuthenticationProvider;
						Debug.Assert(null != oiRNASecurityAuthenticationProvider);
						if(null != oiRNASecurityAuthenticationProvider)
						{
							string strScopeName = GetScopeDisplayNameByScopeCLSID(m_strCurrentScopeCLSID);
							int nGroupsCount = 0;
							oiRNASecurityAuthenticationProvider.GetGroupsUsers
								(
								strScopeName,
								FTD_ADMINISTRATORS_GROUP_NAME,
								ref nGroupsCount,
								out RNASecurityAccountInfo[] aoGroups
								);
							bool bFTDAdminGroupFound = false;
							for (int i =0; i< aoGroups.Length; i++)
							{
								if(aoGroups[i].bstrAccountName.ToLower() == (m_oUserInfo.UserName.ToLower()))
								{
									bFTDAdminGroupFound = true;
									break;
								}
							}
							if(false == bFTDAdminGroupFound)
							{
								throw new FTDConfigurationException(FtdConfigurationErrors.enUserNotInAdminGroup, m_oUserInfo.UserName);
							}
						}
					}

					// Only expired or must-change logins that passed the membership check above
					// reach this point; the COM message is kept for the password change that
					// follows.
					if ((int)FTSECURITY_E_PASSWORD_EXPIRED == ocomException.ErrorCode || (int)FTSECURITY_E_MUST_CHANGE_PASSWORD == ocomException.ErrorCode)
					{
						oiFTProvider = null;
						oiRNASecAuthProv = null;
						m_strChangePasswordText = null;
						m_strChangePasswordText = ocomException.Message;
						return FTDConfigErrors.enPasswordExpired;
					}

					// user account doesn't exist
					if ((int)FTSECURITY_E_ACCOUNT_DOESNT_EXIST == ocomException.ErrorCode)
					{
						throw new FTDConfigurationException(FtdConfigurationErrors.enUserNotInAdminGroup, m_oUserInfo.UserName);
					}

					// account is locked
					if ((int)FTSECURITY_E_ACCOUNT_LOCKED == ocomException.ErrorCode)
					{
						return EnableAccount(m_oUserInfo.UserName, true);
					}

					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
					}
					m_strLastErrorDesc = ocomException.Message;
					return FTDConfigErrors.enCriticalCOMError;
				}

				oiFTProvider = null;
				oiRNASecAuthProv = null;
				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				}

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Minimum password length taken from the security policy of the scope.
		/// </summary>
		/// <returns>Minimum password length, or the default one if the policy can't be read</returns>
		public int GetMinPasswordLength()
		{
			FTTrace.TRACEENTRY();
			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				object oVal							= null;
				FTPolicyClass	oFTPolicy			= new FTPolicyClass();
				oFTPolicy.GetSystemPolicy(
					m_oServiceSecurityInterfaces.FTScopeCLSID,
					"$SecurityPolicies",
					FT_MIN_PASSWORD_LENGTH_PROPERTY,
					out oVal
					);
				// The policy value must be a boxed short. Any other type throws
				// InvalidCastException and, like a failed read, yields the default of 6.
				return (short)oVal;
			}
			catch (COMException oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message + " Exception will be ignored.");
				return FT_PSW_MIN_LENG_DEFAULT;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message + " Exception will be ignored.");
				return FT_PSW_MIN_LENG_DEFAULT;
			}
		}

		/// <summary>
		/// Logs the stored user into the current scope, stores the resulting token in the open-DS
		/// wrapper, rebuilds the current-user security interfaces and finally requires membership
		/// in $Administrators. A login that fails while the account is locked or disabled is
		/// retried once, after EnableAccount(false) clears both flags.
		/// </summary>
		public FTDConfigErrors LoginExistingFTDUser()
		{
			FTTrace.TRACEENTRY();

			IRNASecurityToken	oiRNASecurityToken;		
			RNASecurityLoginClass	oRNASecurityLoginClass;
			IRNASecurityLogin	oiRNASecurityLogin;

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				if (false == m_oServiceSecurityInterfaces.Initialized) 
					throw new FTDConfigurationException(FtdConfigurationErrors.enGeneralInternalError);

				oiRNASecurityToken		= null;

				oRNASecurityLoginClass	= new RNASecurityLoginClass();
				oiRNASecurityLogin		= oRNASecurityLoginClass;

				// Loop trace: on the first failure with a locked or disabled account, the flags
				// are cleared and this flag turns false, so the loop runs again. A second failure
				// reaches the else branch and returns enCriticalCOMError. A failure on an account
				// that is neither locked nor disabled, or whose flags cannot be read, returns at
				// once.
				bool bProcessAccountDisabled		= true;
				bool bInLogin						= false;

				// if the password had expired, prompt again
				// the other error we log in and send them on their way
				while (false == bInLogin)
				{
					// try to login and checking the group specified

					try
					{
						oiRNASecurityToken	= oiRNASecurityLogin.LoginSpecificUser(m_strCurrentScopeCLSID, m_oUserInfo.UserName, m_oUserInfo.Password);
						Guid oScopeCLSID						= new Guid(m_strCurrentScopeCLSID);
						// The token is stored per scope in the wrapper; the switch methods later
						// read it back with GetSecurityToken.
						m_FTOpenDSServiceWrapper.SetSecurityToken(oScopeCLSID,oiRNASecurityToken.ToString());
						bInLogin							= true;
					}
					catch (COMException oCOMExceptionLogin)
					{
						FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMExceptionLogin, null);

						Trace.WriteLine(oCOMExceptionLogin.Message + " hr = " + oCOMExceptionLogin.ErrorCode);

						// Expired or must-change passwords return enPasswordExpired at once,
						// without looking at the account flags.
						if ((int)FTSECURITY_E_PASSWORD_EXPIRED == oCOMExceptionLogin.ErrorCode || (int)FTSECURITY_E_MUST_CHANGE_PASSWORD == oCOMExceptionLogin.ErrorCode)
						{
							// no sense to track these down further, we're resigning the task to the caller
							oiRNASecurityLogin = null;
							oRNASecurityLoginClass = null;
							m_strChangePasswordText = null;
							m_strChangePasswordText = oCOMExceptionLogin.Message;
							return FTDConfigErrors.enPasswordExpired;
						}

						FTDConfigErrors oRetVal		= IsAccountDisabled(m_oUserInfo.UserName);

						if (oRetVal == FTDConfigErrors.enTRUE && (true == bProcessAccountDisabled))
						{
							FTDConfigErrors oRE		= EnableAccount(m_oUserInfo.UserName, false);
							if (FTDConfigErrors.enOK != oRE)
							{
								oiRNASecurityLogin = null;
								oRNASecurityLoginClass = null;
								return oRE;
							}
							bProcessAccountDisabled	= false; // we need to escape from while loop in the case of exception next time we try to login
						}
						else
						{
							if (null != m_oGUIWrapper)
							{
								m_oGUIWrapper.DisplayErrorMessage(oCOMExceptionLogin.Message);
							}
							m_strLastErrorDesc			= oCOMExceptionLogin.Message;
							oiRNASecurityLogin			= null;
							oRNASecurityLoginClass		= null;
							return FTDConfigErrors.enCriticalCOMError;
						}
					}
				}

				oiRNASecurityLogin						= null;
				oRNASecurityLoginClass					= null;

				// The descriptor methods run under these interfaces after a successful login.
				m_oCurrentUserSecurityInterfaces		= new FTDSecurityInterfaces();
				FTDConfigErrors oInitErr				= m_oCurrentUserSecurityInterfaces.Initialize(m_strCurrentScopeCLSID);
				if (oInitErr != FTDConfigErrors.enOK) 
				{ 
					m_strLastErrorDesc = m_oServiceSecurityInterfaces.ErrorMessage;
					return oInitErr;
				}

				string strGroup							= FTD_ADMINISTRATORS_GROUP_NAME;		
				//only authenticate users in the Adminstrator role
 				bool bInGroup							= true;
				if (null == oiRNASecurityToken)	return FTDConfigErrors.enFALSE;
				// Membership is tested here on the bare group name, while IsFTUserFromAdminGroup
				// prefixes the group with the scope display name.
				bInGroup								= oiRNASecurityToken.IsUserInGroup(strGroup);
                    
				if (false == bInGroup)
					throw new FTDConfigurationException(FtdConfigurationErrors.enUserNotInAdminGroup, m_oUserInfo.UserName);

				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				}

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Sets a new password for the stored user, first clearing the locked and disabled flags
		/// when either is set. SetUserPassword gets the old password from m_oUserInfo. The stored
		/// password is replaced only after that call succeeds, so a failure keeps the old password
		/// for a retry. COM failures use MapCOMError's text when it has one, and the raw message
		/// otherwise.
		/// </summary>
		public FTDConfigErrors ChangePassword(string strNewPassword)
		{
			FTTrace.TRACEENTRY();


			try
			{
				FTDConfigErrors oRetVal		= IsAccountDisabled(m_oUserInfo.UserName);

				if (FTDConfigErrors.enTRUE == oRetVal)
				{
					// enableaccount user
					FTDConfigErrors oErrInt		= EnableAccount(m_oUserInfo.UserName, false);
					if (FTDConfigErrors.enOK != oErrInt)
					{
						return oErrInt;
					}
				}

				m_oServiceSecurityInterfaces.FTAuthenticationProvider.SetUserPassword
					(
						m_strCurrentScopeCLSID,
						m_oUserInfo.UserName,
						m_oUserInfo.Password,
						strNewPassword
					);
				m_oUserInfo.Password = strNewPassword;
				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				m_strLastErrorDesc = MapCOMError(oCOMException,"");
				if (0 == m_strLastErrorDesc.Length)
					m_strLastErrorDesc = oCOMException.Message; 

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(m_strLastErrorDesc);
				}

				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}
		#endregion IFTDLoginUser
		#region IFTDComputer

		/// <summary>
		/// Only resets the computer status and returns enOK.
		/// </summary>
		public FTDConfigErrors InitializeFTDComputer(string strScopeCLSID)
		{
			FTTrace.TRACEENTRY();

			m_nComputerStatus		= FTDComputerStatus.enUndefined;
			return FTDConfigErrors.enOK;
		}

		/// <summary>
		/// Searches the scope's computer accounts for one whose display name contains the local
		/// computer name. It returns enFALSE when the scope has no computer accounts, enOK when a
		/// match is found, and enTRUE when accounts exist but none contains the name. The test is a
		/// case-sensitive IndexOf: with local name HOST01, an account 'Local\HOST01' matches and
		/// 'Local\host01' does not.
		/// </summary>
		public FTDConfigErrors IsNonLocalComputerInLocalScope()
		{
			FTTrace.TRACEENTRY();
			try
			{
				IRNASecurityProviders oiRNASecurityProviders	= m_oServiceSecurityInterfaces.RNASecurityProviders;
				string strScopeDisplayName						= GetScopeDisplayNameByScopeCLSID(m_strCurrentScopeCLSID);
				Guid oProvWinGuid								= new Guid(FTS_WINDOWS_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider	= oiRNASecurityProviders.GetAuthenticationProviderFromClassID(oProvWinGuid);
				IRNASecurityWindowsAuthenticationProvider oiRNASecurityWindowsAuthenticationProvider = oiRNASecurityAuthenticationProvider as IRNASecurityWindowsAuthenticationProvider;
				string strComputerName							= null;
				oiRNASecurityWindowsAuthenticationProvider.GetComputerName(out strComputerName);

				Guid oProvFTGuid								= new Guid(FTS_SOLVITO_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider	oiFTProvider				= oiRNASecurityProviders.GetAuthenticationProviderFromClassID(oProvFTGuid);

				int nCount = 0;
				oiFTProvider.GetComputers
					(
						strScopeDisplayName,
						ref nCount,
						out RNASecurityAccountInfo[] oAccounts
					);

				if (null == oAccounts)
					return FTDConfigErrors.enFALSE;

				int nNumberOfAccounts = oAccounts.Length;
				if (0 == nNumberOfAccounts)
					return FTDConfigErrors.enFALSE;

				for (int i = 0; i < nNumberOfAccounts; i++)
				{
					RNASecurityAccountInfo oAccountInfo = oAccounts[i];

					string strDisplayName			= oAccountInfo.bstrAccountDisplayName;
					int nFirstSubString				= strDisplayName.IndexOf(strComputerName);

					if (-1 != nFirstSubString)
					{
						return FTDConfigErrors.enOK;
					}
				}
				return FTDConfigErrors.enTRUE;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Renames the scope's computer account from its current name to the name reported for this
		/// machine, passing the stored user's credentials in the property bag. The old name is the
		/// first computer account's display name with the scope prefix removed. Both helpers return
		/// null on failure, and that null is passed on to RenameAccount.
		/// </summary>
		public FTDConfigErrors RenameComputer()
		{
			FTTrace.TRACEENTRY();

			try
			{
				string strOldComputerDisplayName		= GetCurrentComputerAccountDisplayName();
				string strComputerDisplayName			= GetLocalMachineNameWithDomain();

				FTServiceParamsClass oFTServiceParams = new FTServiceParamsClass();
				IPropertyBag oiPropertyBag = oFTServiceParams;

				Object oVarUser			= m_oUserInfo.UserName;
				oiPropertyBag.Write(FTS_AUTH_USE_CRED_USER, ref oVarUser);
				
				Object oVarPassword		= m_oUserInfo.Password;
				oiPropertyBag.Write(FTS_AUTH_USE_CRED_PASSWORD, ref oVarPassword);

				m_oServiceSecurityInterfaces.FTAuthenticationProvider.RenameAccount(
					m_strCurrentScopeCLSID, 
					FTSecurityAccountObjectTypes.aoaoComputer,
					strOldComputerDisplayName,
					strComputerDisplayName,
					oiPropertyBag
					);

				return FTDConfigErrors.enOK;
			}
			catch (COMException ocomExceptionRename)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionRename, null);

				Trace.WriteLine(ocomExceptionRename.Message + " hr = " + ocomExceptionRename.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomExceptionRename.Message);
				}

				m_strLastErrorDesc = ocomExceptionRename.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Looks up this machine's computer account in the current scope and records the result in
		/// m_nComputerStatus. A null path suffix means enNewComputer and returns enFALSE; a found
		/// account means enExistingComputer and returns enTRUE. Uninitialized service interfaces
		/// return enFALSE without touching the status, and a failed lookup resets the status to
		/// enUndefined and returns enCriticalCOMError.
		/// </summary>
		public FTDConfigErrors IsLocalMachineInSystem()
		{
			FTTrace.TRACEENTRY();
			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				if (false == m_oServiceSecurityInterfaces.Initialized) 
					return FTDConfigErrors.enFALSE;

				IRNASecurityProviders oiRNASecurityProviders	= m_oServiceSecurityInterfaces.RNASecurityProviders;
				Guid oProvWinGuid								= new Guid(FTS_WINDOWS_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider	= oiRNASecurityProviders.GetAuthenticationProviderFromClassID(oProvWinGuid);
				IRNASecurityWindowsAuthenticationProvider oiRNASecurityWindowsAuthenticationProvider = oiRNASecurityAuthenticationProvider as IRNASecurityWindowsAuthenticationProvider;
				string strComputerName	= null;
				oiRNASecurityWindowsAuthenticationProvider.GetComputerName(out strComputerName);

				ISolviToAuthenticationProvider	oiFTProvider		= m_oServiceSecurityInterfaces.FTAuthenticationProvider;

				string strPropertyBagPathSuffix = null;
				try
				{
					oiFTProvider.GetSolviToComputer(strComputerName,out strPropertyBagPathSuffix);
				}
				catch(COMException oCOMException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

					Trace.WriteLine ("No computer account found. " + oCOMException.Message);
					m_nComputerStatus = FTDComputerStatus.enUndefined;
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
					m_strLastErrorDesc = oCOMException.Message;
					return FTDConfigErrors.enCriticalCOMError;
				}

				if (null == strPropertyBagPathSuffix)
				{
					Trace.WriteLine ("Computer account wasn't found. ");
					m_nComputerStatus = FTDComputerStatus.enNewComputer;
					return FTDConfigErrors.enFALSE;
				}

				Trace.WriteLine ("Computer account was found. ");
				m_nComputerStatus = FTDComputerStatus.enExistingComputer;

				return FTDConfigErrors.enTRUE;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Creates the computer account with the stored user's name and password in the property
		/// bag, unlike AddComputerWithToken. Any COM failure from the create call, whatever its
		/// code, returns enCriticalCOMError. Success sets m_nComputerStatus to enExistingComputer.
		/// </summary>
		public FTDConfigErrors AddComputer()
		{
			FTTrace.TRACEENTRY();
			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				if (false == m_oServiceSecurityInterfaces.Initialized) 
					return FTDConfigErrors.enCriticalError;

				IRNASecurityProviders oiRNASecurityProviders	= m_oServiceSecurityInterfaces.RNASecurityProviders;
				Guid oProvWinGuid								= new Guid(FTS_WINDOWS_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider	= oiRNASecurityProviders.GetAuthenticationProviderFromClassID(oProvWinGuid);
				IRNASecurityWindowsAuthenticationProvider oiRNASecurityWindowsAuthenticationProvider = oiRNASecurityAuthenticationProvider as IRNASecurityWindowsAuthenticationProvider;
				string strComputerName	= null;
				oiRNASecurityWindowsAuthenticationProvider.GetComputerName(out strComputerName);

				ISolviToAuthenticationProvider	oiFTProvider		= m_oServiceSecurityInterfaces.FTAuthenticationProvider;

				try
				{
						FTServiceParamsClass oFTServiceParams = new FTServiceParamsClass();
				IPropertyBag oiPropertyBag = oFTServiceParams;

				Object oVarUser			= m_oUserInfo.UserName;
				oiPropertyBag.Write(FTS_AUTH_USE_CRED_USER, ref oVarUser);
				
				Object oVarPassword		= m_oUserInfo.Password;
				oiPropertyBag.Write(FTS_AUTH_USE_CRED_PASSWORD, ref oVarPassword);

					oiFTProvider.CreateComputerAccount(m_strCurrentScopeCLSID,strComputerName,oiPropertyBag);
				}
				catch (COMException ocomExceptionCreate)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionCreate, null);

					Trace.WriteLine(ocomExceptionCreate.Message);
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionCreate.Message);
					}
					m_strLastErrorDesc = ocomExceptionCreate.Message;
					return FTDConfigErrors.enCriticalCOMError;
				}

				m_nComputerStatus = FTDComputerStatus.enExistingComputer;
				return FTDConfigErrors.enOK;
			}
			catch(COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine("No computer account information found. " + ocomException.Message);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
		}

		public FTDComputerStatus ComputerStatus
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_nComputerStatus;
			}
		}
		#endregion IFTDComputer
		#region IFTDConfigureFTDSecuritySettings

		/// <summary>
		/// Creates the scope's security descriptor on first configuration and does nothing when one
		/// already exists. m_bNewConfiguration is cleared first and set to true only after the new
		/// descriptor is saved, which is how IsNewInstall and InstallPolicy learn whether this run
		/// created it.
		/// </summary>
		public FTDConfigErrors BuildNewAceToGrantAdministratorsAllGrants(string strScopeCLSID)
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}


				m_bNewConfiguration										= false;
				string oScopeADsPath									= GetScopeAddressByScopeID(strScopeCLSID);
				if(null == oScopeADsPath)	throw new NullReferenceException();
				
				DirectoryEntry oDirectoryEntry							= new DirectoryEntry(oScopeADsPath);

				// check if we work with new setup or update setup:
				IADs oiADs												= (IADs)oDirectoryEntry.NativeObject;

				bool bDescriptorFound									= true;
				object oDesc = null;
				// Any COMException from Get counts as a missing descriptor, not only
				// property-not-found.
				try
				{
					oDesc												= oiADs.Get(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY);
				}
				catch(COMException comE)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(comE, null);

					Trace.WriteLine(comE.Message + " BuildNewAceToGrantAdministratorsAllGrants()- no SD in: '" + oScopeADsPath + "'. ");
					Trace.WriteLine(" Start creating requered SD on scope level...");

					bDescriptorFound									= false;
				}
				if(true == bDescriptorFound)
				{
					// this is not first configuration.
					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
					oiADs												= null;
					return FTDConfigErrors.enOK;
				}

				if (false == m_oServiceSecurityInterfaces.Initialized) 
				{
					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
					oiADs												= null;
					throw new FTDConfigurationException(FtdConfigurationErrors.enGeneralInternalError);
				}

				IRNASecurity oiSecurity									= m_oServiceSecurityInterfaces.RNASecurity;

				// The new descriptor gets one ACE that grants $Administrators, as a group, action
				// 0 on the all-actions resource. The Windows administrators group is then linked
				// into $Administrators. The descriptor is put on the scope only if that link
				// succeeds, so a failed link leaves the scope without a descriptor and the next
				// run starts over.
				IRNASecurityDescriptor iRnaSecurityDescriptor			= oiSecurity.CreateSecurityDescriptor();

				IntPtr pUnk												= Marshal.GetIUnknownForObject(iRnaSecurityDescriptor);
				Object Unk												= Marshal.GetObjectForIUnknown(pUnk);

				try
				{
					AceAdd(iRnaSecurityDescriptor,FTD_ADMINISTRATORS_GROUP_NAME,1,FTS_SOLVITO_ALLACTIONS_CLSID,0);
					FTDConfigErrors	oFTDRetValue						= WindowsLinkedGroupAdd(FTS_ADMIN_PARAM_SID_VALUE,strScopeCLSID,FTS_ADMIN_PARAM_AUTH_GROUP_NAME,WINDOWS_ADMINISTRATORS_GROUP_NAME);
					if(FTDConfigErrors.enOK != oFTDRetValue)
					{
						return FTDConfigErrors.enCriticalCOMError;
					}

					oiADs.Put(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY, Unk);
				}
				catch( COMException ocomExceptionPutSD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionPutSD, null);

					Trace.WriteLine(ocomExceptionPutSD.Message + ". Failed to Put() Descriptor property for '" + oScopeADsPath + "'.");
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionPutSD.Message);
					}
					m_strLastErrorDesc = ocomExceptionPutSD.Message;

					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
					oiADs												= null;
					return FTDConfigErrors.enCriticalCOMError;
				}
				
				try
				{
					// Put only stages the value; SetInfo writes it to the directory. A failure
					// here also leaves m_bNewConfiguration false.
					oiADs.SetInfo();
				}
				catch(COMException ocomExceptionSAVESD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionSAVESD, null);

					Trace.WriteLine(ocomExceptionSAVESD.Message + ". Failed to save new SD to '" + oScopeADsPath + "'.");
					if (null != m_oGUIWrapper)
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionSAVESD.Message);
					m_strLastErrorDesc = ocomExceptionSAVESD.Message;

					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
					oiADs												= null;
					return FTDConfigErrors.enCriticalCOMError;
				}

				Trace.WriteLine("New SD was created.");

				
				Marshal.Release(pUnk);
				if (Marshal.IsComObject(iRnaSecurityDescriptor)) Marshal.ReleaseComObject(iRnaSecurityDescriptor);
				if(null != oDirectoryEntry)
					oDirectoryEntry.Dispose();
				oiADs													= null;
				m_bNewConfiguration										= true; // new SD was created
				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Adds one granting, audited ACE with inheritance level 0 that applies to All Computers.
		/// strPrincipleName and nIsGroup name the account, strActions is the resource CLSID and
		/// nActionToAllow the action id. The action and authentication providers are fixed. The
		/// method returns AddACE's result widened to long.
		/// </summary>
		protected long AceAdd(IRNASecurityDescriptor pISD, string strPrincipleName, int nIsGroup, string strActions, int nActionToAllow)
		{
			FTTrace.TRACEENTRY();

			RNASecurityAceInfo aceInfo = new RNASecurityAceInfo();

			aceInfo.accountInfo.bstrPrincipleName	= strPrincipleName;
			aceInfo.accountInfo.bPrincipleIsGroup	= nIsGroup;
			aceInfo.machineInfo.bstrPrincipleName	= FTS_ALLCOMPUTERS;
			aceInfo.machineInfo.bPrincipleIsGroup	= 0;

			aceInfo.actionInfo.bstrResourceCLSID	= strActions;
			aceInfo.actionInfo.bstrActionProvCLSID	= FTS_SOLVITO_ACTION_PROV_CLSID;
			aceInfo.actionInfo.nActionId			= nActionToAllow;
			aceInfo.bstrActionProvCLSID				= FTS_SOLVITO_ACTION_PROV_CLSID;
			aceInfo.bGrant							= 1;
			aceInfo.bAudit							= 1;
			aceInfo.nInheritanceLevel				= 0;
			aceInfo.bstrAuthProvCLSID				= FTS_SOLVITO_AUTHENTICATION_PROV_CLSID;

			return pISD.AddACE(ref aceInfo);
		}

		/// <summary>
		/// Reads the scope descriptor as the current user and sets m_nSettingsStatus. The status
		/// becomes enOpenedUp if an existing configuration has any ACE for All Users, and stays
		/// enUndefined otherwise. A descriptor created in this run is not scanned. A failed read
		/// returns enCriticalCOMError without showing or storing a message, and the finally block
		/// disposes the entry on every path.
		/// </summary>
		public FTDConfigErrors InitializeFTDSecuritySettings()
		{
			FTTrace.TRACEENTRY();
			DirectoryEntry	oDirectoryEntry = null;
			IADs			oiADs			= null;

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				m_nSettingsStatus								= FTDSettingsStatus.enUndefined;

				string oScopeADsPath							= GetScopeAddressByScopeID(m_oCurrentUserSecurityInterfaces.FTScopeCLSID);
				if(null == oScopeADsPath)	throw new NullReferenceException();

				oDirectoryEntry									= new DirectoryEntry(oScopeADsPath);

				oiADs											= (IADs)oDirectoryEntry.NativeObject;

				IRNASecurityDescriptor iRnaSecurityDescriptor	= null;
				// securityDescriptor property
				Object	oSecurityDescriptorObject				= null;
				try
				{
					oSecurityDescriptorObject					= oiADs.Get(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY);
				}
				catch(COMException ocomException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

					Trace.WriteLine(ocomException.Message);
					return FTDConfigErrors.enCriticalCOMError;
				}

				iRnaSecurityDescriptor							= oSecurityDescriptorObject as IRNASecurityDescriptor;
				if(null == iRnaSecurityDescriptor)
				{
					Trace.WriteLine("LockDownSecurity(); System.InvalidCastException(); iRnaSecurityDescriptor = null");
					throw new InvalidCastException();
				}

				if(false == m_bNewConfiguration)
				{
					for(int i=0;i<iRnaSecurityDescriptor.ACECount;i++) 
					{
						IntPtr		p			= IntPtr.Zero;
						// GetACE returns an unmanaged buffer. On each pass it is copied into a
						// managed structure and then freed with FreeCoTaskMem.
						int res					= iRnaSecurityDescriptor.GetACE(i,out p);

						RNASecurityAceInfo tp	= (RNASecurityAceInfo)Marshal.PtrToStructure(p,typeof(RNASecurityAceInfo));
						if(tp.accountInfo.bstrPrincipleName == FTS_ALLUSERS)
						{
							m_nSettingsStatus		= FTDSettingsStatus.enOpenedUp;
						}
						Marshal.FreeCoTaskMem(p);
					}
				}
				
				return FTDConfigErrors.enOK;
			}
			catch (FTDConfigurationException oFTDConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFTDConfigurationException, null);

				Trace.WriteLine(oFTDConfigurationException.Message);

				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oFTDConfigurationException.Message);

				m_strLastErrorDesc = oFTDConfigurationException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			finally
			{
				if(null != oDirectoryEntry)
					oDirectoryEntry.Dispose();
				oiADs											= null;
			}
		}

		public FTDConfigErrors LockDownSecurity()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				// Uninitialized current-user interfaces raise an FTDConfigurationException without
				// an error code, which ends as enCriticalError.
				if (false == m_oCurrentUserSecurityInterfaces.Initialized) 
					throw new FTDConfigurationException();

				string oScopeADsPath						= GetScopeAddressByScopeID(m_oCurrentUserSecurityInterfaces.FTScopeCLSID);
				if(null == oScopeADsPath)	throw new NullReferenceException();

				DirectoryEntry oDirectoryEntry				= new DirectoryEntry(oScopeADsPath);

				IRnaScope oRnaDirScope						= (IRnaScope)oDirectoryEntry.NativeObject;
				IADs oiADs									= oRnaDirScope as IADs;

				// securityDescriptor property
				Object	oSecurityDescriptorObject			= null;
				try
				{
					oSecurityDescriptorObject				= oiADs.Get(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY);
				}
				catch(COMException ocomException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

					Trace.WriteLine(ocomException.Message);
					return FTDConfigErrors.enCriticalCOMError;
				}

				IRNASecurityDescriptor		iRnaSecurityDescriptor = oSecurityDescriptorObject as IRNASecurityDescriptor;
				if(null == iRnaSecurityDescriptor)
				{
					Trace.WriteLine("LockDownSecurity(); System.InvalidCastException()");
					throw new InvalidCastException();
				}

				int nSize									= iRnaSecurityDescriptor.ACECount;
				for(int i=0;i<nSize;i++) 
				{
					IntPtr		p			= IntPtr.Zero;
					int res					= iRnaSecurityDescriptor.GetACE(i,out p);

					RNASecurityAceInfo tp	= (RNASecurityAceInfo)Marshal.PtrToStructure(p,typeof(RNASecurityAceInfo));
					if(tp.accountInfo.bstrPrincipleName == FTS_ALLUSERS && tp.machineInfo.bstrPrincipleName == FTS_ALLCOMPUTERS)
					{
						Marshal.FreeCoTaskMem(p);
						// The loop position is turned into the descriptor's own index before
						// RemoveACE. Only the first matching ACE is removed, because of the break,
						// and its buffer has already been freed since only i is needed here.
						// Afterwards the status becomes enLockedDown.
						int index				= iRnaSecurityDescriptor.GetACEIndex(i);
						iRnaSecurityDescriptor.RemoveACE(index);
						break;
					}
					Marshal.FreeCoTaskMem(p);
				}

				oRnaDirScope												= null;
				oiADs														= null;

				oDirectoryEntry.Dispose();
				m_nSettingsStatus											= FTDSettingsStatus.enLockedDown;

				Trace.WriteLine("New SD was created.");
				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				}

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException oFTDConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFTDConfigurationException, null);

				Trace.WriteLine(oFTDConfigurationException.Message);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oFTDConfigurationException.Message);
				}
				m_strLastErrorDesc = oFTDConfigurationException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Method opens up access to the configuration scope.
		/// </summary>
		/// <returns></returns>
		public FTDConfigErrors OpenUpSecurity()
		{
			FTTrace.TRACEENTRY();

			IntPtr		pUnk			= IntPtr.Zero;
			DirectoryEntry oDirectoryEntry = null;
			IADs		oiADs			= null;
			IRNASecurityDescriptor iRnaSecurityDescriptor = null;
			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				// Both interface sets must be ready: the current user's for the scope path and the
				// descriptor, and the service's for creating the local group account further down.
				if (false == m_oCurrentUserSecurityInterfaces.Initialized) 
				{
					throw new FTDConfigurationException();
				}

				if (false == m_oServiceSecurityInterfaces.Initialized) 
				{
					throw new FTDConfigurationException(FtdConfigurationErrors.enGeneralInternalError);
				}

				string oScopeADsPath						= GetScopeAddressByScopeID(m_oCurrentUserSecurityInterfaces.FTScopeCLSID);
				if(null == oScopeADsPath) throw new FTDConfigurationException(FtdConfigurationErrors.enGeneralInternalError);

				oDirectoryEntry								= new DirectoryEntry(oScopeADsPath);

				oiADs										= (IADs)oDirectoryEntry.NativeObject;
				
				// securityDescriptor property
				Object	oSecurityDescriptorObject			= null;
				try
				{
					oSecurityDescriptorObject				= oiADs.Get(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY);
				}
				catch(COMException ocomException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

					Trace.WriteLine(ocomException.Message);
					throw;
				}

				iRnaSecurityDescriptor						= oSecurityDescriptorObject as IRNASecurityDescriptor;
				if(null == iRnaSecurityDescriptor)
				{
					Trace.WriteLine("OpenUpSecurity(); System.InvalidCastException(); iRnaSecurityDescriptor = null ");
					throw new InvalidCastException();
					
				}

				// This ACE has the form LockDownSecurity searches for: All Users on All Computers,
				// granting action 0 on the all-actions resource, with the account marked as not a
				// group.
				RNASecurityAceInfo sAceInfo	= new RNASecurityAceInfo();

				sAceInfo.accountInfo.bstrPrincipleName		= FTS_ALLUSERS;
				sAceInfo.accountInfo.bPrincipleIsGroup		= 0;
				sAceInfo.machineInfo.bstrPrincipleName		= FTS_ALLCOMPUTERS;
				sAceInfo.machineInfo.bPrincipleIsGroup		= 0;

				sAceInfo.actionInfo.bstrResourceCLSID		= FTS_SOLVITO_ALLACTIONS_CLSID;
				sAceInfo.actionInfo.bstrActionProvCLSID		= FTS_SOLVITO_ACTION_PROV_CLSID;
				sAceInfo.actionInfo.nActionId				= 0;
				sAceInfo.bstrActionProvCLSID				= FTS_SOLVITO_ACTION_PROV_CLSID;
				sAceInfo.bAudit								= 1;
				sAceInfo.bGrant								= 1;
				sAceInfo.nInheritanceLevel					= 0;
				sAceInfo.bstrAuthProvCLSID					= FTS_SOLVITO_AUTHENTICATION_PROV_CLSID;

				long lRetSD									= 0;
				lRetSD										= iRnaSecurityDescriptor.AddACE(ref sAceInfo);

				pUnk										= Marshal.GetIUnknownForObject(iRnaSecurityDescriptor);
				Object Unk									= Marshal.GetObjectForIUnknown(pUnk);

				oiADs.Put(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY, Unk);

				try
				{
					oiADs.SetInfo();
				}
				catch(COMException ocomExceptionSaveSD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionSaveSD, null);

					Trace.WriteLine(ocomExceptionSaveSD.Message + ". Failed to save new SD to '" + oScopeADsPath + "'.");
					if (null != m_oGUIWrapper)
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionSaveSD.Message);
					m_strLastErrorDesc = ocomExceptionSaveSD.Message;
					return FTDConfigErrors.enCriticalCOMError;
				}

				// The descriptor is already saved at this point. A failure in the local-scope step
				// below therefore returns an error with the new ACE stored and m_nSettingsStatus
				// not moved to enOpenedUp. Only the local scope gets the Windows-integrated group
				// account for FTS_AUTH_PARAM_SID_VALUE.
				if(0 == m_oCurrentUserSecurityInterfaces.FTScopeCLSID.CompareTo(RNA_LOCAL_SCOPE_CLSID))
				{
					try
					{
						ISolviToAuthenticationProvider oiFTAuthenticationProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;
						if(null == oiFTAuthenticationProvider) 
							throw new NullReferenceException();

						FTServiceParamsClass oFTServiceParams = new FTServiceParamsClass();
						IPropertyBag oiPropertyBag = oFTServiceParams;

						Object oVarAccountType					= FTSecurityAccountTypes.faAccountTypeWindowsIntegrated;
						oiPropertyBag.Write(FTS_AUTH_PARAM_ACCOUNT_TYPE,ref oVarAccountType);

						Object oVarSid							= FTS_AUTH_PARAM_SID_VALUE;
						oiPropertyBag.Write(FTS_AUTH_PARAM_SID,ref oVarSid);

						Object oVarDispName						= FTS_AUTH_PARAM_AUTH_GROUP_NAME;
						oiPropertyBag.Write(FTS_AUTH_PARAM_DISPLAY_NAME,ref oVarDispName);

						oiFTAuthenticationProvider.CreateUserGroupAccount(
							RNA_LOCAL_SCOPE_CLSID,
							FTS_AUTH_PARAM_AUTH_USERS_GROUP_NAME,
							oiPropertyBag);
					}
					catch(COMException ocomException)
					{
						// These two handlers build a localized message that names the group and
						// store it, but unlike the outer handlers they do not show it.
						ConfigurationResClass	oRes		= new ConfigurationResClass();
						StringBuilder oStrBldr    			= new StringBuilder();
						oStrBldr.Append(String.Format(oRes.GetString("IDS_ERROR_FAILEDTOADDWINOWSLINKEDGROUP"),FTS_AUTH_PARAM_AUTH_GROUP_NAME));

						if(C_UNSPECIFIED_ERROR != ocomException.Message)
						{
							oStrBldr.Append("\n\n");
							oStrBldr.Append(ocomException.Message);
						}
						m_strLastErrorDesc						= oStrBldr.ToString();
						return FTDConfigErrors.enCriticalCOMError;
					}
					catch (Exception oException)
					{
						ConfigurationResClass	oRes		= new ConfigurationResClass();
						StringBuilder oStrBldr    	= new StringBuilder();
						oStrBldr.Append(String.Format(oRes.GetString("IDS_ERROR_FAILEDTOADDWINOWSLINKEDGROUP"),FTS_AUTH_PARAM_AUTH_GROUP_NAME));

						if(C_UNSPECIFIED_ERROR != oException.Message)
						{
							oStrBldr.Append("\n\n");
							oStrBldr.Append(oException.Message);
						}
						m_strLastErrorDesc						= oStrBldr.ToString();
						return FTDConfigErrors.enCriticalError;
					}
				}

				m_nSettingsStatus								= FTDSettingsStatus.enOpenedUp;

				Trace.WriteLine("New SD was created.");
				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);


				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException oFTDConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFTDConfigurationException, null);

				Trace.WriteLine(oFTDConfigurationException.Message);

				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oFTDConfigurationException.Message);
				m_strLastErrorDesc = oFTDConfigurationException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			finally
			{
				// The finally block releases the IUnknown reference, the descriptor's COM wrapper
				// and the directory entry on every path, including the early returns above.
				if (pUnk != IntPtr.Zero)
					Marshal.Release(pUnk);

				if (null != iRnaSecurityDescriptor && Marshal.IsComObject(iRnaSecurityDescriptor))
					Marshal.ReleaseComObject(iRnaSecurityDescriptor);

				if (null != oDirectoryEntry)
					oDirectoryEntry.Dispose();

				oiADs										= null;
			}
		}

		/// <summary>
		/// Adds two All Users ACEs to the $Policies container under $System of the current user's
		/// scope, one for action 1 and one for action 6. Each ACE goes through its own read, add
		/// and save in ConfigureFTDContainerSD, so a failure on the first call skips the second.
		/// The two ignored codes end the method quietly. Other COM errors are shown, stored and
		/// rethrown as a new COMException with the same message and code, and any other exception
		/// is rethrown as a plain Exception.
		/// </summary>
		public void ConfigurePolicySD()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				string oScopeADsPath						= GetScopeAddressByScopeID(m_oCurrentUserSecurityInterfaces.FTScopeCLSID);
				if(null == oScopeADsPath)	throw new NullReferenceException();

				string oContainerFullAddress				= oScopeADsPath+"/"+FTS_SYSTEM_CONTAINER_NAME + "/" + FTS_POLICY_CONTAINER_NAME;

				ConfigureFTDContainerSD(oContainerFullAddress,1); // read

				ConfigureFTDContainerSD(oContainerFullAddress,6); // modify

			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message);
				if(
					(int)RNA_E_GETDIRITEMFROMPATHFAILED == oCOMException.ErrorCode ||
					(int)FTS_CFU_NO_SPECIFIED_FILE_FOUND == oCOMException.ErrorCode
					) 
				{
					// can happen when configurator in the offline mode or directory service isn't running- ignore it
				}
				else
				{
					if (null != m_oGUIWrapper)
						m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
					m_strLastErrorDesc = oCOMException.Message;
					throw new COMException(oCOMException.Message,oCOMException.ErrorCode);
				}
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				m_strLastErrorDesc = oException.Message;
				throw new Exception(oException.Message);
			}
		}

		/// <summary>
		/// Follows the same steps and error handling as ConfigurePolicySD, for the $Topology
		/// container under $System.
		/// </summary>
		public void ConfigureTopologySD()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				string oScopeADsPath	= GetScopeAddressByScopeID(m_oCurrentUserSecurityInterfaces.FTScopeCLSID);
				if(null == oScopeADsPath)	throw new NullReferenceException();

				string oContainerFullAddress	= oScopeADsPath+"/"+FTS_SYSTEM_CONTAINER_NAME + "/" + FTS_TOPOLOGY_CONTAINER_NAME;

				ConfigureFTDContainerSD(oContainerFullAddress,1); // read

				ConfigureFTDContainerSD(oContainerFullAddress,6); // modify

			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message);

				if(
					(int)RNA_E_GETDIRITEMFROMPATHFAILED == oCOMException.ErrorCode ||
					(int)FTS_CFU_NO_SPECIFIED_FILE_FOUND == oCOMException.ErrorCode
					) 
				{
					// can happen when configurator in the offline mode or directory service isn't running- ignore it
				}
				else
				{
					if (null != m_oGUIWrapper)
						m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
					m_strLastErrorDesc = oCOMException.Message;
					throw new COMException(oCOMException.Message,oCOMException.ErrorCode);
				}
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				if (null != m_oGUIWrapper)
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);

				m_strLastErrorDesc = oException.Message;
				throw new Exception(oException.Message);
			}
		}

		/// <summary>
		/// Adds one ACE for All Users on the generic resource, with the given action id, to a
		/// container's descriptor, creating the descriptor first when the container has none. An
		/// FTS_CLASS_NOT_REGISTERED error while binding returns without changes. Other errors are
		/// rethrown as new exceptions with the original message and, for COM errors, the same code,
		/// so callers can still test ErrorCode.
		/// </summary>
		public void ConfigureFTDContainerSD(string strContainerPath,int nActionToAllow)
		{
			FTTrace.TRACEENTRY();

			try
			{
				DirectoryEntry oDirectoryEntry		= new DirectoryEntry(strContainerPath);
				IADs oiADs							= null;
				try
				{
					oiADs							= (IADs)oDirectoryEntry.NativeObject;
				}
				catch(COMException ocomExceptionFTD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionFTD, null);

					// can happen when configurator in offline mode
					if((int)FTS_CLASS_NOT_REGISTERED == ocomExceptionFTD.ErrorCode)
					{
						oDirectoryEntry.Dispose();
						return;
					}
					else
					{
						Trace.WriteLine(ocomExceptionFTD.Message);
						if(null != oDirectoryEntry)
							oDirectoryEntry.Dispose();
						throw new COMException(ocomExceptionFTD.Message,ocomExceptionFTD.ErrorCode);
					}
				}
				catch (Exception oException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

					Trace.WriteLine(oException.Message);
					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
					m_strLastErrorDesc = oException.Message;
					throw new Exception(oException.Message);
				}

				// securityDescriptor property
				Object oSecurityDescriptorObject		= null;
				// bAddAsNew is set only for the no-such-property code. The new descriptor then
				// comes from the current user's security object rather than from the container.
				bool bAddAsNew							= false;
				try
				{
					oSecurityDescriptorObject			= oiADs.Get(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY);
				}
				catch(COMException ocomException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

					// no such property
					if((int)FTS_NO_DIRECTORY_OBJ_PROPERTY_FOUND != ocomException.ErrorCode)
					{
						Trace.WriteLine(ocomException.Message);
						if(null != oDirectoryEntry)
							oDirectoryEntry.Dispose();
						throw new COMException(ocomException.Message,ocomException.ErrorCode);
					}
					bAddAsNew							= true;
				}
				catch (Exception oException)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

					Trace.WriteLine(oException.Message);
					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
					m_strLastErrorDesc					= oException.Message;
					throw new Exception(oException.Message);
				}

				IRNASecurityDescriptor oiRnaSecurityDescriptor			= null;
				if(true == bAddAsNew)
				{
					oiRnaSecurityDescriptor												= m_oCurrentUserSecurityInterfaces.RNASecurity.CreateSecurityDescriptor();
				}
				else
				{
					oiRnaSecurityDescriptor								= oSecurityDescriptorObject as IRNASecurityDescriptor;
				}

				if(null == oiRnaSecurityDescriptor)
				{
					Trace.WriteLine("ConfigureFTDContainerSD(); System.InvalidCastException(); iRnaSecurityDescriptor = null");
					throw new InvalidCastException();
				}

				AceAdd(oiRnaSecurityDescriptor,FTS_ALLUSERS,0,FTS_SOLVITO_GENERIC_CLSID,nActionToAllow);
				
				// The finally block after SetInfo releases the IUnknown, the descriptor wrapper
				// and the entry whether or not the save worked.
				IntPtr pUnk								= Marshal.GetIUnknownForObject(oiRnaSecurityDescriptor);
				Object Unk								= Marshal.GetObjectForIUnknown(pUnk);

				oiADs.Put(FT_SECURITY_DESCRIPTOR_CUSTOM_PROPERTY, Unk);
				try
				{
					oiADs.SetInfo();
				}
				catch(COMException ocomExceptionFTD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionFTD, null);

					Trace.WriteLine(ocomExceptionFTD.Message);
					throw new COMException(ocomExceptionFTD.Message,ocomExceptionFTD.ErrorCode);
				}
				finally
				{
					if (IntPtr.Zero != pUnk) 
						Marshal.Release(pUnk);
					if (Marshal.IsComObject(oiRnaSecurityDescriptor)) Marshal.ReleaseComObject(oiRnaSecurityDescriptor);
					if(null != oDirectoryEntry)
						oDirectoryEntry.Dispose();
				}
			}
			catch(COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);
				throw new COMException(ocomException.Message,ocomException.ErrorCode);
			}
			catch(Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				throw new Exception(oException.Message);
			}
		}

		/// <summary>
		/// Resets only the settings status; the descriptors in the directory are not touched.
		/// </summary>
		public void Clean()
		{
			FTTrace.TRACEENTRY();

			m_nSettingsStatus							= FTDSettingsStatus.enUndefined;
		}

		public FTDSettingsStatus SettingsStatus
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_nSettingsStatus;
			}
		}

		public bool IsNewInstall
		{
			get
			{
				FTTrace.TRACEENTRY();
				return m_bNewConfiguration;
			}
		}
		
		/// <summary>
		/// Runs the scope's data update with options passed in a property bag: the lock-down
		/// default, the folder of this assembly as data path, whether this run created the
		/// descriptor, and transaction settings. A newer data version becomes an
		/// enTemplatesVersionIsNotCompatible exception carrying DataUpdateVersion read from the
		/// same bag, which ends as enCriticalError in the general handler. Other COM errors combine
		/// the MapCOMError text for the scope with the raw message.
		/// </summary>
		public FTDConfigErrors InstallPolicy(bool bLockedDown)
		{
			FTTrace.TRACEENTRY();
			try
			{
				FTServiceParamsClass oFTServiceParams = new FTServiceParamsClass();
				IPropertyBag oiPropertyBag = oFTServiceParams;

				Object oVarLockDown									= bLockedDown;
				oiPropertyBag.Write("DefaultSecuritySetting", ref oVarLockDown);

				// DataPath is everything before the last separator of the assembly location; for
				// example, C:\App\Config.dll gives C:\App.
				string strPath										= System.Reflection.Assembly.GetExecutingAssembly().Location;
				int nPosition										= strPath.LastIndexOf(Path.DirectorySeparatorChar);
				Object oVarDataPath									= strPath.Substring(0, nPosition);
				oiPropertyBag.Write("DataPath", ref oVarDataPath);

				Object oVarPreviousConfiguration					= m_bNewConfiguration;
				oiPropertyBag.Write("PreviouslyConfigured", ref oVarPreviousConfiguration);

				Object oVarTransaction								= true;
				oiPropertyBag.Write("TransactChanges", ref oVarTransaction);

				Object oForceRestore								= true;
				oiPropertyBag.Write("ForceRestoreEvent", ref oVarTransaction);

				string strScopeADSPath = GetScopeAddressByScopeID(m_strCurrentScopeCLSID);
				if(null == strScopeADSPath)	throw new NullReferenceException();

				using(DirectoryEntry oDE					= new DirectoryEntry(strScopeADSPath))
				{
					IFTDDataUpdateInternal	oiFTDDataUpdate	= (IFTDDataUpdateInternal)oDE.NativeObject;
					try
					{
						oiFTDDataUpdate.DataUpdate(oiPropertyBag);

						oiFTDDataUpdate						= null;
					}
					catch(COMException ocomExceptionUpdate)
					{
						if((int)RNA_DIRECTORY_CLIENT_E_DATA_VERSION_NEWER == ocomExceptionUpdate.ErrorCode)
						{
							object oBuildNumberNew						= null;
							uint nAttributeNameLen						= 0;
							oiPropertyBag.RemoteRead(FTDU_VERSIONPROPERTY_NAME,
													out oBuildNumberNew,
													null,
													nAttributeNameLen,
													null);
							throw new FTDConfigurationException(FtdConfigurationErrors.enTemplatesVersionIsNotCompatible,(string)oBuildNumberNew);
						}
						else
						{
							throw;
						}
					}
				}
			}
			catch(COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);
				string strScopeText					= "Network";
				if(RNA_LOCAL_SCOPE_CLSID == m_strCurrentScopeCLSID)
				{
					strScopeText					= "Local";
				}

				// Message examples: a read-only directory gives the mapped text, a blank line,
				// then the COM message. An unmapped code gives the COM message alone, or an empty
				// string when that message is the unspecified-error text.
				m_strLastErrorDesc					= MapCOMError(ocomException,strScopeText);
				if(0 < m_strLastErrorDesc.Length)
				{
					m_strLastErrorDesc				+= "\n\n";
				}

				if(C_UNSPECIFIED_ERROR != ocomException.Message)
				{
					m_strLastErrorDesc				+= ocomException.Message;
				}

				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(m_strLastErrorDesc);
				}
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
			return FTDConfigErrors.enOK;
		}

		/// <summary>
		/// Writes the same value to both the locked and disabled flags of a user in the scope the
		/// service interfaces were initialized for: false clears both flags and true sets both. It
		/// returns enOK, or a critical code after showing and storing the error.
		/// </summary>
		protected FTDConfigErrors EnableAccount(
			string strUserName,
			bool bLockAndDisable
			)
		{
			FTTrace.TRACEENTRY();
			try
			{
				string strScopeCLSID						= m_oServiceSecurityInterfaces.FTScopeCLSID;
			
				ISolviToAuthenticationProvider oiFTProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;
				if(null == oiFTProvider) throw new NullReferenceException();

				FTServiceParams oFTServiceParams =  new FTServiceParamsClass();
				IPropertyBag oiFTPropertyBag =  oFTServiceParams as IPropertyBag;
				if(null == oiFTPropertyBag) throw new NullReferenceException();

				Object oAccountLocked = bLockAndDisable;
				Object oAccountDisabled = bLockAndDisable;

				oiFTPropertyBag.Write(FTS_AUTH_PARAM_ACCOUNT_LOCKED,ref oAccountLocked);
				oiFTPropertyBag.Write(FTS_AUTH_PARAM_ACCOUNT_DISABLED,ref oAccountDisabled);	  

				oiFTProvider.SetUserAccountProperties(strScopeCLSID, strUserName, oiFTPropertyBag);
				return FTDConfigErrors.enOK;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Returns enTRUE when the user's locked or disabled flag is set, and enFALSE when neither
		/// is. Both values are unboxed as bool, so a missing value throws and returns
		/// enCriticalError. Callers compare the result only with enTRUE, so they handle an error
		/// the same way as an account that is not disabled.
		/// </summary>
		protected FTDConfigErrors IsAccountDisabled(
			string strUserName
			)
		{
			FTTrace.TRACEENTRY();
			try
			{
				string strScopeCLSID								= m_oServiceSecurityInterfaces.FTScopeCLSID;

				IPropertyBag oiFTPropertyBag						= null;
				m_oServiceSecurityInterfaces.FTAuthenticationProvider.GetUserAccountProperties(
					strScopeCLSID,
					strUserName,
					out oiFTPropertyBag
					);

				object oProperty									= null;
				IErrorLog oFTIErrorLog								= null;
				object lpcNullOwner									= null;

				oiFTPropertyBag.RemoteRead(FTS_AUTH_PARAM_ACCOUNT_LOCKED, out oProperty,oFTIErrorLog,0,lpcNullOwner);
				bool bLocked										= (bool)oProperty;

				oiFTPropertyBag.RemoteRead(FTS_AUTH_PARAM_ACCOUNT_DISABLED,out oProperty,oFTIErrorLog,0,lpcNullOwner);
				bool bDisabled										= (bool)oProperty;

				if (true == bLocked || true == bDisabled)
					return FTDConfigErrors.enTRUE;
				return FTDConfigErrors.enFALSE;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Tests the current login token for membership in '&lt;scope display
		/// name&gt;\$Administrators'; for example, display name 'Network' gives
		/// 'Network\$Administrators'. Failures return 6 for COM errors and 5 for any other
		/// exception. GetCurrentUser takes strScopeCLSID by reference, and the display name is
		/// looked up with the value after that call.
		/// </summary>
		protected int IsFTUserFromAdminGroup(string strScopeCLSID) // returns 1 - if user is a  member of admin group, 2 - if user isn't a member of admin group
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				RNASecurityLoginClass oRNASecurityLoginClass	= new RNASecurityLoginClass();
				IRNASecurityLogin oiRNASecurityLogin			= oRNASecurityLoginClass;

				IRNASecurityToken oiRNASecurityToken			= oiRNASecurityLogin.GetCurrentUser(ref strScopeCLSID, false);
				string strScopeDisplayName						= GetScopeDisplayNameByScopeCLSID(strScopeCLSID);
				string strAdminGroup							= strScopeDisplayName + "\\" + FTD_ADMINISTRATORS_GROUP_NAME;

                bool bIsAdmin									= oiRNASecurityToken.IsUserInGroup(strAdminGroup); 
				if (true == bIsAdmin)
					return 1;
				return 2;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return 6;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return 5;
			}
		}

		/// <summary>
		/// This method and IsUpgradeDone below return a fixed 0.
		/// </summary>
		protected int IsFTDSwitchedToLocalMachine()
		{
			FTTrace.TRACEENTRY();
			return 0;
		}

		protected int IsUpgradeDone()
		{
			FTTrace.TRACEENTRY();
			return 0;
		}

		/// <summary>
		/// Returns the computer name reported by the Windows authentication provider, or null when
		/// any step of that call fails.
		/// </summary>
		protected string GetLocalMachineNameWithDomain()
		{
			FTTrace.TRACEENTRY();
			try
			{
				Guid oProvWinGuid			= new Guid(FTS_WINDOWS_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider = m_oServiceSecurityInterfaces.RNASecurityProviders.GetAuthenticationProviderFromClassID(oProvWinGuid);

				IRNASecurityWindowsAuthenticationProvider oiRNASecurityWindowsAuthenticationProvider = oiRNASecurityAuthenticationProvider as IRNASecurityWindowsAuthenticationProvider;
				string strComputerName = null;
					oiRNASecurityWindowsAuthenticationProvider.GetComputerName(out strComputerName);
				return strComputerName;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);
				return null;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				return null;
			}

		}

		/// <summary>
		/// Takes the first computer account of the current scope and removes the scope display name
		/// plus one following character. Example: scope 'Network' and account 'Network\HOST01' give
		/// IndexOf 0 and remove 8 characters, leaving 'HOST01'. A display name without the scope
		/// name is returned unchanged; no accounts, or any failure, gives null.
		/// </summary>
		protected string GetCurrentComputerAccountDisplayName()
		{
			FTTrace.TRACEENTRY();
			try
			{
				string strScopeDisplayName							= GetScopeDisplayNameByScopeCLSID(m_strCurrentScopeCLSID);

				Guid oProvFTGuid									= new Guid(FTS_SOLVITO_AUTHENTICATION_PROV_CLSID);
				IRNASecurityAuthenticationProvider	oiFTProvider	= m_oServiceSecurityInterfaces.RNASecurityProviders.GetAuthenticationProviderFromClassID(oProvFTGuid);

				int nCount											= 0;
				oiFTProvider.GetComputers
					(
						strScopeDisplayName,
						ref nCount,
						out RNASecurityAccountInfo[] oAccounts
					);
                      
				int nNumberOfAccounts								= oAccounts.Length;
				if(0 == nNumberOfAccounts)
					return null;
				RNASecurityAccountInfo oAccountInfo					= oAccounts[0];

				string strDisplayName								= oAccountInfo.bstrAccountDisplayName;
				int nFirstSubString									= strDisplayName.IndexOf(strScopeDisplayName);

				if(-1 == nFirstSubString)
				{
					// something wrong - return account display name w/o changes
					return strDisplayName;
				}

				return strDisplayName.Remove(nFirstSubString,strScopeDisplayName.Length + 1);
			}
			catch(COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);
				return null;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				return null;
			}
		}

		/// <summary>
		/// Builds the scope list with a temporary open-DS wrapper, which the using block disposes,
		/// and keeps only the login service's ScopesInfo. Failures are shown and stored but not
		/// rethrown, so callers have to check m_oScopesInfo afterwards.
		/// </summary>
		protected void InitializeScopeInfoClass()
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				using (FTOpenDSObjectWrapper oFTOpenDSObjectWrapper = new FTOpenDSObjectWrapper())
				{
					FTLoginService			oLoginService	= new FTLoginService(m_strLoginService,oFTOpenDSObjectWrapper);
					oLoginService.InitializeScopeInfoObject();

					m_oScopesInfo							= oLoginService.ScopesInfo;
				}

				if (null == m_oScopesInfo)
					throw new FTDConfigurationException();

			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
			}
			catch (FTDConfigurationException oFTDConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFTDConfigurationException, null);

				Trace.WriteLine(oFTDConfigurationException.Message);

				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oFTDConfigurationException.Message);
				}

				m_strLastErrorDesc = oFTDConfigurationException.Message;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}
				m_strLastErrorDesc = oException.Message;
			}
		}
		

		/// <summary>
		/// Logs a given user into a scope, stores the token and rebuilds the current-user
		/// interfaces. It returns 0 on success, 5 on any failure, or the FTDConfigErrors value of a
		/// failed interface setup cast to int. Unlike the public overload, it does not retry locked
		/// accounts or check admin membership.
		/// </summary>
		protected int LoginExistingFTDUser(string strCurrentScopeCLSID,string strName,string strPassword)
		{
			FTTrace.TRACEENTRY();

			IRNASecurityToken oiRNASecurityToken;
			RNASecurityLoginClass	oRNASecurityLoginClass;
			IRNASecurityLogin	oiRNASecurityLogin;
			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				oRNASecurityLoginClass				= new RNASecurityLoginClass();
				oiRNASecurityLogin					= oRNASecurityLoginClass;

				if(null == oiRNASecurityLogin)					throw new FTDConfigurationException();

				try
				{
					oiRNASecurityToken				= oiRNASecurityLogin.LoginSpecificUser(strCurrentScopeCLSID,strName,strPassword);
					Guid oScopeCLSID				= new Guid(strCurrentScopeCLSID);
					m_FTOpenDSServiceWrapper.SetSecurityToken(oScopeCLSID,oiRNASecurityToken.ToString());
				}
				catch (COMException ocomExceptionLogin)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionLogin, null);

					Trace.WriteLine(ocomExceptionLogin.Message + " hr = " + ocomExceptionLogin.ErrorCode);

					// check if the specified error verbosity is allowed.
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionLogin.Message);
					}

					m_strLastErrorDesc				= ocomExceptionLogin.Message;
					return  5;
				}

				m_oCurrentUserSecurityInterfaces	= new FTDSecurityInterfaces();
				FTDConfigErrors oInitErr			= m_oCurrentUserSecurityInterfaces.Initialize(strCurrentScopeCLSID);
				if (oInitErr != FTDConfigErrors.enOK) 
				{ 
					m_strLastErrorDesc				= m_oServiceSecurityInterfaces.ErrorMessage;
					return (int)oInitErr;
				}
				
				return 0;
			}
			catch (COMException ocomException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomException, null);

				Trace.WriteLine(ocomException.Message + " hr = " + ocomException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(ocomException.Message);
				}

				m_strLastErrorDesc = ocomException.Message;
				return 5;
			}
			catch (FTDConfigurationException oFTDConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFTDConfigurationException, null);

				Trace.WriteLine(oFTDConfigurationException.Message);

				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oFTDConfigurationException.Message);
				}

				m_strLastErrorDesc = oFTDConfigurationException.Message;
				return 5;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}
				m_strLastErrorDesc = oException.Message;
				return 5;
			}
		}

		/// <summary>
		/// The method returns true when the administrators group has at least one member that can
		/// still log in. Such a member is a Windows group or user whose SID resolves on this
		/// machine, or a SolviTo user that is neither deactivated nor disabled.
		/// </summary>
		protected bool IsAnyExistingAdminAccountInScope(string strScopeCLSID)
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				// Returns false without checking when the service interfaces are not ready.
				// m_oScopesInfo must already be built; a null list throws here instead of being
				// created.
				if (false == m_oServiceSecurityInterfaces.Initialized) 
					return false;

				IRNASecurityAuthenticationProvider oiRNASecurityAuthenticationProvider	= m_oServiceSecurityInterfaces.RNASecurityAuthenticationProvider;
				if(null == oiRNASecurityAuthenticationProvider) 
					throw new FTDConfigurationException();

				if (null == m_oScopesInfo)
					throw new NullReferenceException();

				//to check that current account is in Admin Group
				string strScopeDisplayName											= GetScopeDisplayNameByScopeCLSID(strScopeCLSID);
				string strAdminGroup												= strScopeDisplayName + "\\" + FTD_ADMINISTRATORS_GROUP_NAME;

				// Current user belonging groups in the current scope
				int nUserGroupsCount												= 0;
				// First gate: one of the current account's groups must appear inside '<display
				// name>\$Administrators', compared in upper case. The test is whether the admin
				// string contains the group name, so with display name 'Network' both a group
				// '$administrators' and a group 'NETWORK\$Administrators' pass.
				oiRNASecurityAuthenticationProvider.GetUserGroups
					(
						strScopeDisplayName,
						ref nUserGroupsCount,
						out RNASecurityAccountInfo[] oaUserGroups
					);

				int nUserGroupsNumber												= oaUserGroups.Length;
				if(0 == nUserGroupsNumber)
					return false;
					
				bool bFTDAdminGroupFound											= false;
				for (int i = 0; i < nUserGroupsNumber; i++)
				{
					RNASecurityAccountInfo oUserGroup								= oaUserGroups[i];
					string strUserGroupName											= oaUserGroups[i].bstrAccountName;
					string strUserGroupUC											= strUserGroupName.ToUpper();
					string strAdminGroupUC											= strAdminGroup.ToUpper();
					int nFirstSubString												= strAdminGroupUC.IndexOf(strUserGroupUC);
					
					if(-1 != nFirstSubString)
					{
						bFTDAdminGroupFound											= true;
						break;
					}
				}
				if(false == bFTDAdminGroupFound)
					return false;

				// group cpntaining admins list

				IFTSecurityGroupManagement oiFTSecurityGroupManagement = (IFTSecurityGroupManagement)oiRNASecurityAuthenticationProvider;

				// Second gate: the members are classified as in AdminGroupContents, but the method
				// returns true at the first usable member and false when none qualifies.
				oiFTSecurityGroupManagement.GetGroupsMembers
					(
						strScopeCLSID,
						FTD_ADMINISTRATORS_GROUP_NAME,
						out RNASecurityAccountInfo[] aAccounts
					);

				if(0 != aAccounts.Length)
				{
					ISolviToAuthenticationProvider oiFTAuthenticationProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;

					string strUserGroupsFullAddress			= FTS_SOLVITO_GLOBAL_USERGROUPS;
					string strUsersFullAddress				= FTS_SOLVITO_GLOBAL_USERS;
					if(RNA_LOCAL_SCOPE_CLSID == strScopeCLSID)
					{
						strUserGroupsFullAddress			= FTS_SOLVITO_LOCAL_USERGROUPS;
						strUsersFullAddress					= FTS_SOLVITO_LOCAL_USERS;
					}
				
					foreach(RNASecurityAccountInfo oAccount in aAccounts)
					{
						IPropertyBag oiPropertyBag = null;
						try
						{
							if(0 != oAccount.bAccountIsGroup)
							{
								string strSpecificGroupAddress		= strUserGroupsFullAddress + "/" + oAccount.bstrObjectID;
								DirectoryEntry oDEGroup				= new DirectoryEntry(strSpecificGroupAddress);

								IADs oiADs							= (IADs)oDEGroup.NativeObject;

								Object oSid = oiADs.Get(FTS_OBJECT_PROPERTY_SID);
								Debug.Assert(null != oSid);
								if(null != oSid)
								{			
									if(SIDDefined((string)oSid))
									{
										return true;
									}
								}
								oiADs								= null;
								oDEGroup.Dispose();
							}
							else
							{
								oiFTAuthenticationProvider.GetUserAccountProperties(
									strScopeCLSID,
									oAccount.bstrAccountName,
									out oiPropertyBag				
									);

								Object			oAccountType			= null;
								IErrorLog		oiErrorLog				= null;
								Object			strOwner				= null;
								oiPropertyBag.RemoteRead(
															FTS_AUTH_PARAM_ACCOUNT_TYPE,
															out oAccountType,
															oiErrorLog,
															0,
															strOwner
														);
								Debug.Assert(null != oAccountType);
								if(FTSecurityAccountTypes.faAccountTypeWindowsIntegrated == (FTSecurityAccountTypes)oAccountType)
								{
									string strSpecificUserAddress		= strUsersFullAddress + "/" + oAccount.bstrObjectID;
									DirectoryEntry oDEUser				= new DirectoryEntry(strSpecificUserAddress);

									IADs oiADs							= (IADs)oDEUser.NativeObject;

									Object oSid = oiADs.Get(FTS_OBJECT_PROPERTY_SID);
									Debug.Assert(null != oSid);
									if(null != oSid)
									{			
										if(SIDDefined((string)oSid))
										{
											return true;
										}
									}
									oiADs								= null;
									oDEUser.Dispose();
								}
								else
								{
									// SolviTo account
									Object oDeactivated					= null;
									oiPropertyBag.RemoteRead(FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED,
																out oDeactivated,
																oiErrorLog,
																0,
																strOwner
															);

									if(
										(null == oDeactivated) ||
										(false == (bool)oDeactivated)
										)
									{
										Object oDisabled					= null;
										oiPropertyBag.RemoteRead(FTS_AUTH_PARAM_ACCOUNT_DISABLED,
																	out oDisabled,
																	oiErrorLog,
																	0,
																	strOwner
																);

										if(
											(null == oDisabled) ||
											(false == (bool)oDisabled)
										)
										{
											return true;
										}
									}
								}
							}
						}
						catch(COMException oCOMException)
						{
							// ignore only FTS_ACCOUNT_DOESNT_EXIST COMException
							if((int)FTSECURITY_E_ACCOUNT_DOESNT_EXIST != oCOMException.ErrorCode)
							{
								throw;
							}
							//ignore it
						}
					}
				}
				return false;
			}
			catch (Exception oException)
			{
				// Errors are logged and rethrown; InitializeIFTDLoginUser turns them into
				// enCriticalError.
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				throw;

			}
		}

		/// <summary>
		/// Returns true only when the SID string parses and LookupAccountSid resolves it, with null
		/// passed as the system name. A string that does not parse returns false at once.
		/// </summary>
		public static bool SIDDefined(string strSid)
		{
			bool bSuccess		= false;
			IntPtr sid			= IntPtr.Zero;
			int cbName			= 0;
			int cbDomainName	= 0;
			int use;
			StringBuilder oDomainName		= new StringBuilder();
			StringBuilder oName				= new StringBuilder();

			bSuccess	= ConvertStringSidToSid(strSid, ref sid);
			if (!bSuccess)
			{
				Marshal.FreeHGlobal(sid);
				return false;
			}

			// call LookupAccountSid to get the account name
			// and referenced domain name. 

			// This call will fail because cbName and 
			// cbDomainName are zero. 
			bSuccess = LookupAccountSid(
				null, 
				sid,
				oName, 
				ref cbName,
				oDomainName, 
				ref cbDomainName, 
				out use);

			// Allocate the buffers to receive the account name
			// and referenced domain name. The count
			// variables now contain the number of TCHARs.
			// LookupAccountSid will fail because the buffers are
			// still null, but the call returns the required
			// size of the buffers to receive the information.

			// Allocate the buffers. 
			oDomainName = new StringBuilder(cbDomainName);
			oName = new StringBuilder(cbName);

			// call LookupAccountSid again to get the account name
			// and referenced domain name.
			bSuccess = LookupAccountSid(
				null, 
				sid,
				oName, 
				ref cbName,
				oDomainName, 
				ref cbDomainName, 
				out use);

			Marshal.FreeHGlobal(sid);

			if (!bSuccess)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Creates a SolviTo user in the current scope, passing the name and password both as
		/// arguments and as credential entries in the property bag. A COM failure from
		/// CreateUserAccount returns enFALSE after showing and storing the message. A missing
		/// provider throws NullReferenceException, which returns enCriticalError.
		/// </summary>
		protected FTDConfigErrors CreateUserAccountForCurrentScope(
			string strLoginName,
			string strPassword
			)
		{
			FTTrace.TRACEENTRY();

			try
			{
				if (null == m_oGUIWrapper)
				{
					m_oGUIWrapper = new FTDConfigUtilUI();
					if (null == m_oGUIWrapper)
						throw new NullReferenceException();
				}

				ISolviToAuthenticationProvider oiFTProvider		= m_oServiceSecurityInterfaces.FTAuthenticationProvider;
				if(null == oiFTProvider) 
				{
					throw new NullReferenceException();
				}
					
				try
				{
						FTServiceParamsClass oFTServiceParams = new FTServiceParamsClass();
				IPropertyBag oiPropertyBag = oFTServiceParams;

				Object oVarUser			= strLoginName;
				oiPropertyBag.Write(FTS_AUTH_USE_CRED_USER, ref oVarUser);
				
				Object oVarPassword		= strPassword;
				oiPropertyBag.Write(FTS_AUTH_USE_CRED_PASSWORD, ref oVarPassword);

					oiFTProvider.CreateUserAccount
						(
							m_strCurrentScopeCLSID,
							strLoginName,
							strPassword,
							oiPropertyBag
						);
				}
				catch (COMException ocomExceptionFTD)
				{
					FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ocomExceptionFTD, null);

					Trace.WriteLine(ocomExceptionFTD.Message + " hr = " + ocomExceptionFTD.ErrorCode);
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(ocomExceptionFTD.Message);
					}
					m_strLastErrorDesc = ocomExceptionFTD.Message;
					return FTDConfigErrors.enFALSE;
				}

				return FTDConfigErrors.enOK;
			}
			catch (COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				Trace.WriteLine(oCOMException.Message + " hr = " + oCOMException.ErrorCode);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
				}

				m_strLastErrorDesc = oCOMException.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);

				// check if the specified error verbosity is allowed.
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				m_strLastErrorDesc = oException.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Returns enOK without creating anything.
		/// </summary>
		protected FTDConfigErrors CreateUserAccountForCurrentScope2(
			string strLoginName,
			string strDisplayName,
			string strPassword
			)
		{
			FTTrace.TRACEENTRY();
	
			return FTDConfigErrors.enOK;
		}

		/// <summary>
		/// Walks the scope list and returns the display name of the entry whose GUID string equals
		/// the argument exactly, case included, or null when no entry matches.
		/// </summary>
		protected string GetScopeDisplayNameByScopeCLSID(string strScopeCLSID)
		{
			FTTrace.TRACEENTRY();

			IEnumerator oIter = ScopeCLSIDEnumerator;
			oIter.Reset();
			bool b = true;
			while(b)
			{
				FTD_SCOPE_INFO i = (FTD_SCOPE_INFO)oIter.Current;
				if (i.m_strGUID == strScopeCLSID)
				{
					return i.m_strDisplayName;
				}
				b  = oIter.MoveNext();
			}
			return null;
		}

		/// <summary>
		/// Walks the scope list in the same way as GetScopeDisplayNameByScopeCLSID and returns the
		/// entry's ADs path; callers throw when the result is null.
		/// </summary>
		protected string GetScopeAddressByScopeID(string strScopeCLSID)
		{
			FTTrace.TRACEENTRY();

			IEnumerator oIter = ScopeCLSIDEnumerator;
			oIter.Reset();
			bool b = true;
			while(b)
			{
				FTD_SCOPE_INFO i = (FTD_SCOPE_INFO)oIter.Current;
				if (i.m_strGUID == strScopeCLSID)
				{
					return i.m_strADsPath;
				}
				b  = oIter.MoveNext();
			}
			return null;
		}

		/// <summary>
		/// Looks up a resource string. A missing string raises enResourcesNotInitialized, and every
		/// failure is shown and returns null.
		/// </summary>
		protected string GetErrorMessage(string strResourceID)
		{
			FTTrace.TRACEENTRY();

			try
			{
				ConfigurationResClass oResourceManager		= new ConfigurationResClass();

				string strMessage							= oResourceManager.GetResourceString(strResourceID);

				if (null == strMessage) 
					throw new FTDConfigurationException(FtdConfigurationErrors.enResourcesNotInitialized);

				return strMessage;
			}
			catch (FTDConfigurationException oFTDConfigurationException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oFTDConfigurationException, null);

				Trace.WriteLine(oFTDConfigurationException.Message);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oFTDConfigurationException.Message);
				}

				return null;
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}

				return null;
			}
		}
		/// <summary>
		/// Links a Windows group into $Administrators of a scope in two steps. First it creates a
		/// Windows-integrated group account named sExternalName with the given SID and display
		/// name. Then it adds that account as a member of $Administrators, with both type keys set
		/// to the group object type. An account or group that already exists is accepted at either
		/// step, so the method can run again on a scope that is already configured.
		/// </summary>
		public FTDConfigErrors WindowsLinkedGroupAdd(
													string sSid,
													string sScope,
													string sDisplayName,
													string sExternalName
													)
		{
			FTTrace.TRACEENTRY();
			// A missing provider throws before the try, so this NullReferenceException reaches the
			// caller instead of being turned into a return code.
			ISolviToAuthenticationProvider oiFTProvider = m_oServiceSecurityInterfaces.FTAuthenticationProvider;
			if(null == oiFTProvider) throw new NullReferenceException();
			FTServiceParamsClass  oFTServiceParams =  new FTServiceParamsClass();
			IPropertyBag oiFTPropertyBag				=  oFTServiceParams as IPropertyBag;

			Object oVarGroupType					= FTSecurityAccountTypes.faAccountTypeWindowsIntegrated;
			oiFTPropertyBag.Write(FTS_AUTH_PARAM_ACCOUNT_TYPE,ref oVarGroupType);

			Object oVarSid							= sSid;
			oiFTPropertyBag.Write(FTS_AUTH_PARAM_SID,ref oVarSid);

			Object oVarDispName						= sDisplayName;
			oiFTPropertyBag.Write(FTS_AUTH_PARAM_DISPLAY_NAME,ref oVarDispName);

			try
			{
				try
				{
					oiFTProvider.CreateUserGroupAccount(sScope,sExternalName, oiFTPropertyBag);
				}
				catch(COMException ocomExceptionCreate)
				{
					// an already existing account or group is not an error
					if((int)FTSECURITY_E_ACCOUNT_ALREADY_EXISTS != ocomExceptionCreate.ErrorCode && (int)FTSECURITY_E_GROUP_ALREADY_EXISTS != ocomExceptionCreate.ErrorCode) 
					{
						throw;
					}
				}

				IFTSecurityGroupManagement oiFTSecurityGroupManagement = oiFTProvider as IFTSecurityGroupManagement;
				if(null == oiFTSecurityGroupManagement) throw new NullReferenceException();

				FTServiceParamsClass  oFTServiceParams2 =  new FTServiceParamsClass();
				IPropertyBag oiFTPropertyBag2			=  oFTServiceParams2 as IPropertyBag;

				Object oVarMemberType = FTSecurityAccountObjectTypes.aoaoGroup; //during test it worked with 1
				oiFTPropertyBag2.Write(FTS_AUTH_PARAM_MEMBER_TYPE ,ref oVarMemberType);

				Object oVarMemberGroupType = FTSecurityAccountObjectTypes.aoaoGroup;
				oiFTPropertyBag2.Write(FTS_AUTH_PARAM_GROUP_TYPE ,ref oVarMemberGroupType);  //during test it worked with 1

		        oiFTSecurityGroupManagement.AddMemberToGroup
												(sScope,
		                                        sExternalName,
		                                        FTD_ADMINISTRATORS_GROUP_NAME,
		                                        oiFTPropertyBag2);
				return FTDConfigErrors.enOK;
			}
			catch(COMException oCOMException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oCOMException, null);

				// When AddMemberToGroup fails with one of the two already-exists codes, this
				// branch is skipped and the method ends at the final return with enOK.
				if((int)FTSECURITY_E_ACCOUNT_ALREADY_EXISTS != oCOMException.ErrorCode && (int)FTSECURITY_E_GROUP_ALREADY_EXISTS != oCOMException.ErrorCode) 
				{
					Trace.WriteLine(oCOMException.Message + ". Failed to add Windows Administrator group");
					if (null != m_oGUIWrapper)
					{
						m_oGUIWrapper.DisplayErrorMessage(oCOMException.Message);
					}
					ConfigurationResClass	oRes = new ConfigurationResClass();
					StringBuilder oStrBldr		= new StringBuilder();
					oStrBldr.Append(String.Format(oRes.GetString("IDS_ERROR_FAILEDTOADDWINOWSLINKEDGROUP"),sExternalName));
					
					if(C_UNSPECIFIED_ERROR != oCOMException.Message)
					{
						oStrBldr.Append("\n\n");
						oStrBldr.Append(oCOMException.Message);
					}
					m_strLastErrorDesc = oStrBldr.ToString();
					return FTDConfigErrors.enCriticalCOMError;
				}
			}
			catch (Exception oException)
			{
				FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(oException, null);

				Trace.WriteLine(oException.Message);
				if (null != m_oGUIWrapper)
				{
					m_oGUIWrapper.DisplayErrorMessage(oException.Message);
				}
				ConfigurationResClass	oRes = new ConfigurationResClass();
				StringBuilder oStrBldr		= new StringBuilder();
				oStrBldr.Append(String.Format(oRes.GetString("IDS_ERROR_FAILEDTOADDWINOWSLINKEDGROUP"),sExternalName));
				oStrBldr.Append("\n\n");
				oStrBldr.Append(oException.Message);
				m_strLastErrorDesc = oStrBldr.ToString();
				return FTDConfigErrors.enCriticalError;
			}
			return FTDConfigErrors.enOK;
		}
#endregion
	}
}
