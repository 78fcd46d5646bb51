using System;

namespace SolviTo.Configuration.Utility.ClassLib
{
    /// <summary>
    /// Enumerated status values for configuration
    /// </summary>
    internal enum FtdConfigurationStatus
    {
        enStart,                    //Pfoccessing has  started
        enSwitchToLocalDone,        //Switch to LocalMachine completed
        enUpgradeNotDone,           //Verification of templates version detected, that it should be upgraded
        enAdminUserNotAdded,        //Admin FTD user is not added ?
        enUserNotExists,            //User not existed before LoginExistingFTDUser has been called
        enComputerNotAdded,         //Computer is not added
        enEnd,                      //End of configuration sequence
        
    }

    /// <summary>
    /// SolviTo Directory Configuration Errors
    /// </summary>
    public enum FtdConfigurationErrors
    {
        /// <summary>
        /// These codes are negative, and -2 is not defined.
        /// </summary>
        enUserNotInAdminGroup = -1, //User is not in Admin group
        enResourcesNotInitialized = -3, //LoadString failed
        enTemplatesVersionIsNotCompatible = -4, //Version of configuration is not compatable with FTD
        enGeneralInternalError=-5, //wrong internal code
        enDirectoryReadError = -6, //unable to open From DS
    }


    /// <summary>
    /// Verify user credentials results
    /// </summary>
    internal enum VerifyUserResult
    {
        enOK,
        enCancel,
        enPaaswordsInfoNotMatched,
        enPasswordSymbolsErrors,
        enShortUserName,
        enEmptyPassword,
        enEmptyLogin,
        enEmptyConfirmPsw,
        
    }

    /// <summary>
    ///  Scope initialization status
    /// </summary>
    internal enum ConfigScopeStatus
    {
        enInitialized, enUninitialized
    }

    /// <summary>
    /// SolviTo Directory Configuration Errors
    /// </summary>
    public enum FTDConfigErrors
    {
        /// <summary>
        /// enOK is zero and every other value is negative. Boolean answers come back as enTRUE or
        /// enFALSE, not as a bool.
        /// </summary>
        enOK = 0,                       // Successful completion
        enTRUE = -1,                    //returned true
        enFALSE = -2,                   //returned False
        enCriticalError = -3,           //Critical Error (exception?)
        enCriticalCOMError = -4,        //Critical COM (RPC most cases) Error
        enPasswordExpired = -5,         //Password has expired
    }

    /// <summary>
    /// User Status Enum during configutaion
    /// </summary>
    public enum FTDAddLoginUserStatus
    {
        enNewUser, enExistingUser
    }

    /// <summary>
    /// SolviTo Authorization Service Actions
    /// </summary>
    public enum FTS_Action
    {
        /// <summary>
        /// The members after Generic count up from zero, so Read=1 through SignOff=8.
        /// </summary>
        enFTS_Action_Generic = 0,
        enFTS_Action_Generic_Read,
        enFTS_Action_Generic_Write,
        enFTS_Action_Generic_Delete,
        enFTS_Action_Generic_Configure_Security,
        enFTS_Action_Generic_CreateChildren,
        enFTS_Action_Generic_ListChildren,
        enFTS_Action_Generic_Execute,
        enFTS_Action_Generic_SignOff,
    }
    /// <summary>
    /// Security Manipulation VariousErrors
    /// </summary>
    internal enum SecurityErrors
    {
        /// <summary>
        /// These values are implicit and count up from zero, so reordering the members changes
        /// their numbers.
        /// </summary>
        enOK,                   //OK
        enTRUE,                 //returned TRUE
        enFALSE,                //returned FALSE
        enNoAdminGroup,         //FTD Admin Group does not exisit
        enNoUserinAdminGroup,   //User is not in FTD Admin Group
        enCriticalError,        //Critical error (exceptions)
        enCriticlaCOMError      //critical COM error
    }

    /// <summary>
    /// SolviTo Directory Security State
    /// </summary>
    public enum FTDSettingsStatus
    {
        /// <summary>
        /// Only the "not required" state is zero, and the other states are negative.
        /// </summary>
        enOpenUpNotRequered = 0,            //Security initialization is completed without changes.
        enOpenUpRequered = -1,              //Open up is requred but not done.
        enOpenedUp = -2,                    //Open up has been executed succesfully
        enLockedDown = -3,                  //Locked down has been executed succesfully
        enUndefined = -4                    //Invalid state
    }

    /// <summary>
    /// SolviTo Directory Computer Status after InitializeFTDComputer is called
    /// </summary>
    public enum FTDComputerStatus 
    {
        /// <summary>
        /// Zero means the computer has not been initialized yet, so a default-constructed value
        /// reads as undefined.
        /// </summary>
        enUndefined = 0,                    //InitializeFTDComputer has not been called
        enNewComputer = -1,                 //Local machine is new computer in Directory
        enExistingComputer = -2             //Local machine exists in the Directory
    }

    /// <summary>
    /// Application enumerated versioning multipliers
    /// </summary>
    internal enum VersionInfoMultipliers
    {
        /// <summary>
        /// A version is packed into one int as the sum of each part times its multiplier. For
        /// example, 2.1.3 build 4 gives 2*10000000 + 1*100000 + 3*1000 + 4 = 20103004. Minor must
        /// stay below 100, patch below 100 and build below 1000, or the parts overlap.
        /// </summary>
        eMajor = 10000000,
        eMinor = 100000,
        ePatch = 1000,
        eBuild = 1
    };

    /// <summary>
    /// Configuration Scope Information used to facilitate
    /// unique identification of a directory scope.
    /// 
    /// </summary>
    public struct FTD_SCOPE_INFO
    {
        /// <summary>
        /// This is a struct, so assigning it copies its three string references.
        /// </summary>
        public string m_strGUID;
        public string m_strADsPath;
        public string m_strDisplayName;
    }
}
