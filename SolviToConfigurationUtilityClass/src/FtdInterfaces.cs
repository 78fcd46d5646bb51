using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;


//here are interfaces for configuration classes located in not-CLR binaries (RnaDirConfigService)
//while most of interfaces are straight forward, same are wrappers for original interfaces

namespace SolviTo.Configuration.Utility.ClassLib
{
    /// <summary>
    /// Interface that suppports enumerating scopes replicated in system 
    /// </summary>
    public interface IEnumFTDScopesCLSID
    {
        /// <summary>
        /// ScopesEnumerator Property
        /// </summary>
        System.Collections.IEnumerator ScopeCLSIDEnumerator { get; }
    }

    /// <summary>
    /// Interface for SolviTo Directory initialization
    /// </summary>
    public interface IConfigure
    {
        /// <summary>
        /// Performs Directory configuration initialization.
        /// </summary>
        /// <param name="strScopeClsid">scope clsid</param>
        /// <returns>completion code</returns>
        FTDConfigErrors MiscInitialization(string strScopeClsid);

        /// <summary>
        /// Checks if new configurartion has to be created
        /// </summary>
        /// <param name="strScopeClsid">scope clsid</param>
        /// <returns>true if new configurartion</returns>
        bool IsNewConfiguration(string strScopeClsid);

        /// <summary>
        /// Adds localmachine using Authorization Token. Must be called after InitializeFTDComputer
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors AddComputerWithToken();

        /// <summary>
        /// Maps  COM error qgainst Authorization Token to return more specific error code
        /// </summary>
        /// <param name="exCOM">Caught exception</param>
        /// <param name="strScope">Scope Clsid, given under exception</param>
        /// <returns>Description of an error</returns>
        string MapCOMError(COMException exCOM, string strScope);

        /// <summary>
        /// Back up directory using current Authorization Token.
        /// </summary>
        /// <param name="strScope">Current scope (to be backed up)</param>
        /// <param name="strDescription">Description</param>
        /// <param name="strLocation">File location that is created during backup process</param>
        void Backup(string strScope, string strDescription, out string strLocation);

        /// <summary>
        /// Gets status of security settings
        /// </summary>
        /// <param name="bIsWindowsAdminMember">True if Windows Administrator is member in FTD Admin group</param>
        /// <param name="bFTUserMembers">True if FT user is member in Admin group</param>
        /// <param name="bWindowsUserMembers">True if at least one user (Local System) is a member in FT Admin group</param>
        /// <param name="bFTGroupMembers">True if FT group(s) are members in Admin group</param>
        /// <param name="bWindowsGroupMembers">True if at lease one Windows group is member in Admin group</param>
        /// <returns>Completion code</returns>
        FTDConfigErrors AdminGroupContents(out bool bIsWindowsAdminMember, out bool bFTUserMembers,
                                            out bool bWindowsUserMembers, out bool bFTGroupMembers,
                                            out bool bWindowsGroupMembers);
        /// <summary>
        /// Enables/disables displaying errors
        /// </summary>
        /// <param name="bDisplay">Enable/disable display mode</param>
        void SetErrorDisplayMode(bool bDisplay);

        /// <summary>
        /// Initiates logging
        /// </summary>
        void LoggingInitialize();
        /// <summary>
        /// Finishes logging
        /// </summary>
        void LoggingFinalize();
        /// <summary>
        /// Adds message to the log file.
        /// </summary>
        /// <param name="bError">If true, the message will have [ERROR] prefix</param>
        /// <param name="strMessage">Message to be logged</param>
        void LogMessage(bool bError, string strMessage);
        /// <summary>
        /// Whether utility was started with "force" 
        /// </summary>
        /// <returns>true/false</returns>
        bool Forced();
        /// <summary>
        /// Runs with different options
        /// </summary>
        void ForcedClear();
        /// <summary>
        /// Check installed version
        /// </summary>
        bool CheckForMSXML();        
    }

    /// <summary>
    /// FTD Configuration status about local Computer 
    /// InitializeFTDComputer() has to be called first, thereafter RenameComputer(), AddComputer()
    /// </summary>
    public interface IFTDComputer
    {
        /// <summary>
        /// Interface function
        /// </summary>
        /// <param name="strScopeCLSID">scope clsid</param>
        /// <returns>completion code</returns>
        FTDConfigErrors InitializeFTDComputer(string strScopeCLSID);
        
        /// <summary>
        /// Exists computer status
        /// </summary>
        FTDComputerStatus ComputerStatus {get;}

        /// <summary>
        /// Checks if Local machine computer (under local)
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors IsLocalMachineInSystem();
        /// <summary>
        /// Adds local machine under Local Scope
        /// </summary>
        FTDConfigErrors AddComputer();
        /// <summary>
        /// Checks if there is a non-Local machine inside the local scope
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors IsNonLocalComputerInLocalScope();
        /// <summary>
        /// Renames Local Computer (e.g, in case if name in Directory is different from local machine name)
        /// </summary>
        FTDConfigErrors RenameComputer();
    }

    /// <summary>
    /// Interface for FT Directory security configuration (Lock or Open)
    /// </summary>
    public interface IFTDConfigureFTDSecuritySettings
    {
        /// <summary>
        /// Interface function
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors InitializeFTDSecuritySettings();
        /// <summary>
        /// New Install Property
        /// </summary>
        bool IsNewInstall { get;}

        /// <summary>
        /// Settings status; Initialize should be called first
        /// </summary>
        FTDSettingsStatus SettingsStatus{get;}


        /// <summary>
        /// Opens up State
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors OpenUpSecurity();

        /// <summary>
        /// Locks Down State
        /// </summary>
        /// <returns>completion code</returns>        
        FTDConfigErrors LockDownSecurity();

        /// <summary>
        /// Installs DS policies from file defined by InitializeFTDSecuritySettings
        /// </summary>
        /// <param name="bLockedDown">Log Down if true</param>
        /// <returns>completion code</returns>
        FTDConfigErrors InstallPolicy(bool bLockedDown);

        /// <summary>
        /// Configures ACL for app-specific policy configiration
        /// </summary>
        void ConfigurePolicySD();
        /// <summary>
        /// Configures ACL for name-specific policy configiration
        /// </summary>
        void ConfigureTopologySD();

        /// <summary>
        /// Clean up selections
        /// </summary>
        void Clean();
    }

    /// <summary>
    /// Interface to search and add FTD users
    /// </summary>
    public interface IFTDLoginUser
    {
        /// <summary>
        /// Initiates internal variables
        /// </summary>
        /// <param name="strScopeCLSID">scope clsid</param>
        /// <returns>Completion code</returns>
        FTDConfigErrors InitializeIFTDLoginUser(string strScopeCLSID);

        /// <summary>
        /// User Status
        /// </summary>
        FTDAddLoginUserStatus Status{get;}

        /// <summary>
        /// FTD User Name
        /// </summary>
        string FtdUserName { set;}
        /// <summary>
        /// FTD (current) user password
        /// </summary>
        string FtdPassword { set;}        

        /// <summary>
        /// Change password text
        /// </summary>
        string ChangePasswordText{get;}
        /// <summary>
        /// Creates new FTD user. Has to be called after InitializeIFTDLoginUser, and supply credentials using
        /// FtdUserName and FtdPassword properties
        /// </summary>
        /// <returns>using documented codes</returns>
        FTDConfigErrors AddFTDUser();
        /// <summary>
        /// Adds existing FTD user to Admin group
        /// </summary>
        /// <returns>using documented codes. FTDConfigErrors.enFALSE means no such user</returns>
        FTDConfigErrors AddUserToAdminGroup();
        /// <summary>
        /// Returns minimal password strength
        /// </summary>
        int GetMinPasswordLength();

        /// <summary>
        /// Logins existing ftd user using supplied (previously) credentials
        /// </summary>
        FTDConfigErrors LoginExistingFTDUser();
        /// <summary>
        /// Verifies ftd user credentials
        /// </summary>
        FTDConfigErrors VerifyForValidCredentials();

        /// <summary>
        /// Grants Fenlevio Software Administrator group  all existing permissions (used for FTD AS 1.0 upgrade)
        /// </summary>

        FTDConfigErrors BuildNewAceToGrantAdministratorsAllGrants(string strScopeCLSID);


        /// <summary>
        /// Creates (adds to DF DB) Anonymous Account srvice.
        /// Needed to be called only after initial install of FTD (not on a regular basis)
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors CreateAnonymousLogonServiceAccount();
        /// <summary>
        /// Change password to a new one
        /// </summary>
        FTDConfigErrors ChangePassword(string strNewPassword);
    }

    /// <summary>
    /// Interface for version verification and upgrade
    /// </summary>
    public interface IFTDVersionVerification
    {
        /// <summary>
        /// Run verification if fenlevio software 1.0 design time has been installed.
        /// Tags found under DesignTimeData (tagroot) containing string "The AssetDB" are converted
        /// to DomainControllers. 
        /// </summary>
        /// <param name="strScope">Scope Clsid</param>
        /// <returns>Result of the upgrade</returns>
        FTDConfigErrors RunVerification(string strScope);
        /// <summary>
        /// Updates design time data from python 1.0 version to FTD version 2.0
        /// </summary>
        /// <returns>Number of converted tags</returns>
        int UpgradeToCurrentVersion();
    }

    /// <summary>
    /// Switching configuration from any directory server to localmachine 
    /// Only one instance should be created from this interface 
    /// in order to preserve original selection of Server
    /// </summary>
    public interface ISwitchDirectoryServer
    {
        /// <summary>
        /// Switches configuration to local machine
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors SwitchToLocalMachine();

        /// <summary>
        /// Switches configuration from Local to Old (non local) machine
        /// </summary>
        /// <returns>completion code</returns>
        FTDConfigErrors SwitchFromLocalToOriginalMachine();
        /// <summary>
        /// Returns current directory server name
        /// </summary>
        string FTDServerMachineName{get;}
    }
}
