#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using FTTraceHelper;

using Microsoft.Win32;

#endregion


namespace UpdateActionsInSchema {
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class UpdateActionsInSchema:Form {
        #region Command Line Arguments

        // /silent
        private const string OPTION_SILENT_MODE = "/silent";

        #endregion


        #region FTD Schema

        // File names
        private const string SCHEMA_FILE_NAME = "FTDSchema.xml";
        private const string SCHEMA_STRINGS_FILE_NAME = "FTDSchemaStrings.xml";

        // Scopes
        private const string LOCAL_SCOPE = "local";
        private const string GLOBAL_SCOPE = "global";
        private const string LOCAL_SCOPE_DISPLAY_NAME = "Local directory";
        private const string GLOBAL_SCOPE_DISPLAY_NAME = "Network directory";

        // Folder below the file to use for the scope
        private const string LOCAL_SCOPE_FILE_BEHIND_FOLDER_NAME = "Local";
        private const string GLOBAL_SCOPE_FILE_BEHIND_FOLDER_NAME = "Global";
        private const string DEFAULT_SERVER_FILE_BEHIND_FOLDER_NAME = "Fenlevio\\RnaServer";
        private const string SCOPE_FILE_BEHIND_FOLDER_NAME = "RnaStore";

        // Input XML file for actions to add
        private const string INPUT_ACTION_XML_FILE = "UpdateActions.xml";

        // Input XSD for the actions XML file
        private const string INPUT_ACTION_XSD_FILE = "UpdateActions.xsd";

        #endregion


        #region Registry keys & values

        // HKLM registry key to read
        private string HKLM_PATH_TO_DIRECTORY_KEY = "Software\\Fenlevio Software\\Rna\\Directory";

        // Values in the HKLM directory key
        private string SERVER_COMPUTER_VALUE = "Server Computer";
        private string VERSION_VALUE = "Version";

        #endregion


        #region Command Line Help

        private const string OPTION_HELP1 = "/help";
        private const string OPTION_HELP2 = "/?";

        #endregion


        #region Logging Constants

        // Access to logging messages is at this folder under the Common Files folder
        private const string INSTALL_LOGS_FOLDER_UNDER_COMMON_FILES = "Fenlevio\\Install Logs";

        // Extension to append to the name of this utility and write it out to the logs folder
        private const string LOG_FILE_EXTENSION = "log";

        #endregion


        #region Other

        private const string APPLICATION_TITLE = "Update Actions In SolviTo Directory Schema";
        private const string APPLICATION_NAME = "UpdateActionsInSchema.exe";

        private const int MAX_PATH = 260;

        // FT AP CPR6 and earlier versions do not support actions so we want the output to say "schema already up to date"
        // FT AP CPR7 supports actions and this string needs to be changed to 1
        private int FTAP_CPR6_MAJOR_VERSION = 1;

        #endregion


        #region Private Enum Type Definitions

        /// <summary>
        /// Defines the return codes that this utility may return.
        /// </summary>
        private enum ReturnCodes {
            // NOTE: The div and db-add command line utilities need to all use the same return codes.

            // If this section is changed - you need to change RETURN_CODE_SUCCESS_LOWER_BOUND and RETURN_CODE_SUCCESS_UPPER_BOUND 
            Success = 0,
            Success_RebootComputerForChangesToTakeEffect = 1,
            Success_RunUtilityOnNetworkServerComputer = 2,
            Success_RebootComputerAndRunUtilityOnNetworkServerComputer = 3,
            Success_ServerComputerCannotBeDetermined = 4,

            // If this section is changed - you need to change RETURN_CODE_FAILURE_LOWER_BOUND and RETURN_CODE_FAILURE_UPPER_BOUND 
            Error_UnhandledException = 10000,
            Error_InvalidCommandLineArgument = 10001,
            Error_FailedToGetCommonApplicationDataPath = 10002,
            Error_AccessToCreateLogFolderDenied = 10003,
            Error_AccessToCreateLogFileDenied = 10004,
            Error_InputDataFilesNotFound = 10005,
            Error_FailedToValidateInputActionsXML = 10006,
        }

        /// <summary>
        /// Enum type that defines the modes that this utility can run in.
        /// </summary>
        private enum ExecutionMode {
            Interactive = 0,
            Silent = 1,
        }

        #endregion


        #region Private Constant Definitions

        // Values to use when determining the return code to return
        private int RETURN_CODE_SUCCESS_LOWER_BOUND  = (int) ReturnCodes.Success;
        private int RETURN_CODE_SUCCESS_UPPER_BOUND  = 9999;
        private int RETURN_CODE_FAILURE_LOWER_BOUND  = (int) ReturnCodes.Error_UnhandledException;
        private int RETURN_CODE_FAILURE_UPPER_BOUND  = int.MaxValue;

        #endregion


        #region Private member variables

        private ReturnCodes m_returnCode;
        private ExecutionMode m_mode;

        private System.ComponentModel.Container m_components = null;

        private System.Resources.ResourceManager m_resourceManager = null;

        // File used to log messages to
        private System.IO.StreamWriter m_streamWriter;

        // Path and name of actions file passed in the command line - defaults to 'UpdateActions.xml'
        private string m_actionsXMLFile;

        #endregion


        #region Public properties

        /// <summary>
        /// Exit code of the process; Main returns it. Values 0 to 9999 mean success, 10000 and
        /// above mean failure.
        /// </summary>
        public int ReturnCode {
            get {
                return (int) m_returnCode;
            }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// The bounds are exclusive of each other: 0 to 9999 is success and 10000 to int.MaxValue
        /// is failure. Any new ReturnCodes value must fall inside one of them.
        /// </summary>
        private bool IsSuccessCode( ReturnCodes returnCode ) {
            int returnValue = (int) returnCode;

            if ( returnValue < RETURN_CODE_SUCCESS_LOWER_BOUND || returnValue > RETURN_CODE_SUCCESS_UPPER_BOUND ) return false;

            return true;
        }

        private bool IsFailureCode( ReturnCodes returnCode ) {
            int returnValue = (int) returnCode;

            if ( returnValue < RETURN_CODE_FAILURE_LOWER_BOUND || returnValue > RETURN_CODE_FAILURE_UPPER_BOUND ) return false;

            return true;
        }

        /// <summary>
        /// The result is &lt;CommonProgramFiles&gt;\Fenlevio\Install Logs. The trailing backslash
        /// is added only when it is missing.
        /// </summary>
        private bool GetPathToLogFolder( out string strPathToLogFolder ) {
            // Initialize output
            strPathToLogFolder = null;

            // Get the path to the Common Files folder on this computer
            string strCommonFilesFolderPath = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonProgramFiles );
            // Mono gives no Common Files folder: the local application data folder stands for it
            if ( 0 == strCommonFilesFolderPath.Length ) strCommonFilesFolderPath = System.Environment.GetFolderPath( System.Environment.SpecialFolder.LocalApplicationData );

            // Append the folder path for the logging folder to the folder path we obtained above
            System.Text.StringBuilder sbLogFolderPath = new System.Text.StringBuilder( strCommonFilesFolderPath );

            // Add the Backslash character to the directory path if it isn't already present
            if ( sbLogFolderPath[sbLogFolderPath.Length-1] != '\\' ) sbLogFolderPath.Append( '\\' );

            // Provide the folder name for the folder where logs are supposed to be stored
            sbLogFolderPath.Append( INSTALL_LOGS_FOLDER_UNDER_COMMON_FILES );

            // Initialize the output
            strPathToLogFolder = sbLogFolderPath.ToString();

            // Indicate success
            return true;
        }

        private bool GetPathToLogFile( out string strPathToLogFile ) {
            // Initialize output
            strPathToLogFile = null;

            // Declare local variable to hold the path to the folder for logging
            string strLogFolderPath = null;

            // This section of code attempts to open the file for logging. If the file or logging folder does not exist, 
            // the folder and/or file are/is created.

            // First, obtain the path to the folder being used for logging
            bool bReturnValue = this.GetPathToLogFolder( out strLogFolderPath );

            if ( false == bReturnValue ) return false;

            // Create a string builder object to start making the logging file path & name
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder( strLogFolderPath );

            // Add the Backslash character to the directory path if it isn't already present
            if ( stringBuilder[stringBuilder.Length-1] != '\\' ) stringBuilder.Append( '\\' );

            // Obtain the name of this application
            string strApplicationName = this.GetApplicationName();

            // Build out the log file name & extension
            stringBuilder.Append( strApplicationName );
            stringBuilder.Append( '.' );
            stringBuilder.Append( LOG_FILE_EXTENSION );

            // Save the path & name of the log file path we built
            strPathToLogFile = stringBuilder.ToString();

            // Indicate success
            return true;
        }

        /// <summary>
        /// Creates the log folder if needed and opens &lt;app name&gt;.log for appending. When the
        /// file already exists, a separator line of 60 underscores is written first. The log is
        /// never reopened, so it is opened at most once per run.
        /// </summary>
        private bool OpenLogFile() {
            // Declare local variable to hold the path to the folder for logging
            string strLogFolderPath = null;

            // This section of code attempts to open the file for logging. If the file or logging folder does not exist, 
            // the folder and/or file are/is created.

            // First, obtain the path to the folder being used for logging
            bool bReturnValue = this.GetPathToLogFolder( out strLogFolderPath );

            if ( false == bReturnValue ) return false;

            // Check if the log folder exists already
            if ( false == Directory.Exists( strLogFolderPath ) ) {
                // The folder doesn't exist - attempt to create it
                try {
                    // The following will create the folder if it doesn't already exist
                    DirectoryInfo directoryInfo = Directory.CreateDirectory( strLogFolderPath );

                } catch ( UnauthorizedAccessException unauthorizedAccessException ) {
                    // Access to the specified folder is denied - write the exception out to the diagnostic logs

                    FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( unauthorizedAccessException, "Failed to create the log folder '" + strLogFolderPath + "' due to access being denied." );

                    // Set the return code to indicate what happened
                    m_returnCode = ReturnCodes.Error_AccessToCreateLogFolderDenied;

                    // Return indicating failure
                    return false;

                } catch ( System.Exception exception ) {
                    // An unexpected exception occurred - write the exception out to the diagnostic logs

                    FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "Failed to create the log folder '" + strLogFolderPath + "'." );

                    // Set the return code to indicate what happened
                    m_returnCode = ReturnCodes.Error_UnhandledException;

                    // Return indicating failure
                    return false;

                }
            }

            // Declare local variable to hold the path to the logging file
            string strLogFilePath = null;

            // Next, get the path & name of the log file - this should not fail (other than an unexpected exception)
            bReturnValue = this.GetPathToLogFile( out strLogFilePath );

            if ( false == bReturnValue ) return false;

            // Declare local variable for tracking when the file already exists
            bool bLogFileAlreadyExisted = false;

            // Check if the log file exists already
            if ( true == System.IO.File.Exists( strLogFilePath ) ) {
                // Remember the file already exists
                bLogFileAlreadyExisted = true;
            }

            // Setup the log file for logging - this function will create the log file if necessary
            try {
                // Create the stream writer object and setup the file name, and data appended to existing file
                m_streamWriter = new StreamWriter( strLogFilePath, true );

            } catch ( UnauthorizedAccessException unauthorizedAccessException ) {
                // Access to the specified folder is denied - write the exception out to the diagnostic logs

                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( unauthorizedAccessException, "Failed to create or open the log file '" + strLogFilePath + "' due to access being denied." );

                // Set the return code to indicate what happened
                m_returnCode = ReturnCodes.Error_AccessToCreateLogFileDenied;

                // Return indicating failure
                return false;

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs

                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "Failed to create the log file '" + strLogFolderPath + "'." );

                // Set the return code to indicate what happened
                m_returnCode = ReturnCodes.Error_UnhandledException;

                // Return indicating failure
                return false;

            }

            // If the log file already existed, put out '_' characters to separate the data in the log file
            if ( true == bLogFileAlreadyExisted ) {
                // Create the string to separate the data with
                const int STRING_SEPARATOR_LENGTH = 60;

                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                // Put out \r\n to move a line down in the message in the file
                stringBuilder.Append( "\r\n" );

                // Put out a bunch of '_' to separate the messages
                for ( int nIndex=0; nIndex<STRING_SEPARATOR_LENGTH; nIndex++ ) {
                    // Print out one character at a time to get a bunch of '_' characters in a row
                    stringBuilder.Append( '_' );
                }
                
                // Put out \r\n to move a line down in the message in the file
                stringBuilder.Append( "\r\n" );

                // Write the line out to the log file
                bReturnValue = this.LogMessage( stringBuilder.ToString() );

                if ( false == bReturnValue ) return false;
            }

            // Write the welcome message out to the logs

            // Build the message to be written out
            string strWelcomeMessage = string.Format( this.GetResourceString( "IDS_NEW_LOG_STARTED" ), System.DateTime.Now.ToString() );

            // Write the line out to the log file
            bReturnValue = this.LogMessage( strWelcomeMessage );

            if ( false == bReturnValue ) return false;

            return true;
        }

        /// <summary>
        /// The finishing message is written before Close. If that write fails, the writer stays
        /// open.
        /// </summary>
        private bool CloseLogFile() {
            // Check if the log file wasn't already open
            if ( null == m_streamWriter ) return true;

            // Write the closing message out to the logs

            // Build the message to be written out
            string strFinishedMessage = string.Format( this.GetResourceString( "IDS_NEW_LOG_FINISHED" ), System.DateTime.Now.ToString() );

            // Write the line out to the log file
            bool bReturnValue = this.LogMessage( strFinishedMessage );

            if ( false == bReturnValue ) return false;

            // Close the log file
            if ( null != m_streamWriter ) {
                m_streamWriter.Close();
                m_streamWriter = null;
            }

            return true;
        }

        /// <summary>
        /// Must only be called after OpenLogFile succeeds. A null writer throws, and that is caught
        /// here and reported as Error_UnhandledException.
        /// </summary>
        private bool LogMessage( string strMessage ) {
            // Write the message out
            try {
                m_streamWriter.WriteLine( strMessage );                

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "Failed to log the message '" + strMessage + "' to the log file." );

                // Set the return code to indicate what happened
                m_returnCode = ReturnCodes.Error_UnhandledException;

                // Return indicating failure
                return false;
            }

            // Return indicating success
            return true;
        }

        private string GetApplicationName() {
            string strApplicationName;

            try {
                // Obtain the name of this application
                strApplicationName = System.Reflection.Assembly.GetCallingAssembly().GetName().Name;
                
            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.GetApplicationName( ) - Caught exception while attempting to determine the application's name." );

                // Revert to using a default string
                strApplicationName = APPLICATION_NAME;

            }

            return strApplicationName;
        }

        private string GetApplicationNameAndPath() {
            string strApplicationNameAndPath;

            try {
                // Obtain the name of this application
                strApplicationNameAndPath = System.Reflection.Assembly.GetCallingAssembly().Location;
                
            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.GetApplicationNameAndPath( ) - Caught exception while attempting to determine the application's path and name." );

                // Revert to using a default string
                strApplicationNameAndPath = APPLICATION_NAME;

            }

            return strApplicationNameAndPath;
        }

        /// <summary>
        /// If a resource lookup throws, the string Id itself is returned, so messages never come
        /// back empty because of an exception.
        /// </summary>
        private string GetResourceString( string strStringID ) {
            string strReturnValue = null;

            try {
                // Load the string with the specified ID from the resources
                strReturnValue = m_resourceManager.GetString( strStringID );

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.GetResourceString( ) - Caught exception while attempting to load the string \""  + strStringID + "\" from the assembly resources."  );

                // Revert to using a default string - this is an unexpected condition only used when developing
                strReturnValue = strStringID;

            }

            return strReturnValue;

        }

        /// <summary>
        /// Shows a message box in interactive mode and writes to the log otherwise. The result of
        /// the log write is dropped, so a logging failure only changes the return code.
        /// </summary>
        private void DisplayMessage( string strMessage, MessageBoxIcon icon ) {
            string strApplicationTitle = null;

            try {
                // Load the application title from the string table
                strApplicationTitle = m_resourceManager.GetString( "IDS_APPLICATION_TITLE" );

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "Caught exception while attempting to load the string \"IDS_APPLICATION_TITLE\" from the assembly resources." );

                // Revert to using a default string
                strApplicationTitle = APPLICATION_TITLE;

            }

            // Check if we are in interactive mode
            if ( ExecutionMode.Interactive == m_mode ) {
                MessageBox.Show( strMessage, strApplicationTitle, MessageBoxButtons.OK, icon );
            } else {
                // Write it out to the logging file
                this.LogMessage( strMessage );

            }
        }

        private void DisplayMessageFromResource( string strStringID, MessageBoxIcon icon ) {
            string strMessage = null;

            // Load the resource string based upon the ID passed in
            try {
                strMessage = m_resourceManager.GetString( strStringID );

            } catch ( System.Exception exception ) {
                // Write the exception out to the diagnostic logs
                string strMessageOut = "Caught exception while attempting to load the string \"" + strStringID + "\" from the assembly resources. Exception: " + exception.Message;
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, strMessageOut );

                // Revert to using a default string - this is an unexpected condition only used when developing
                strMessage = strStringID;

            }

            // Display the message to the user
            this.DisplayMessage( strMessage, icon );
        }

        private void DisplayInformationalMessageFromResource( string strStringID ) {
            this.DisplayMessageFromResource( strStringID, MessageBoxIcon.Information );
        }

        private void DisplayErrorMessageFromResource( string strStringID ) {
            this.DisplayMessageFromResource( strStringID, MessageBoxIcon.Error );
        }

        /// <summary> 
        /// Displays help for how to use this utility.
        /// </summary>
        private void DisplayHelp() {
            string strApplicationName;

            // Obtain the name of this application
            strApplicationName = this.GetApplicationName();

            string strHelpMessage = string.Format( this.GetResourceString( "IDS_HELP" ), strApplicationName );
            this.DisplayMessage( strHelpMessage, MessageBoxIcon.Information );
        }

        #endregion

        public UpdateActionsInSchema() {
            //
            // Required for Windows Form Designer support
            //
            m_returnCode = ReturnCodes.Success;
            m_mode = ExecutionMode.Interactive;

            m_resourceManager = new System.Resources.ResourceManager("UpdateActionsInSchema.UpdateActionsInSchema", System.Reflection.Assembly.GetExecutingAssembly());

            m_streamWriter = null;

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool bDisposing ) {
            if ( bDisposing ) {
                if (m_components != null) {
                    m_components.Dispose();
                }
            }
            base.Dispose( bDisposing );
        }


        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(292, 261);
            this.Name = "UpdateActionsInSchema";
            this.Text = "Form1";

            this.Load += new System.EventHandler( this.UpdateActionsInSchema_Load );

        }

        #endregion


        /// <summary>
        /// Accepts no arguments, "/help" or "/?", or "/silent" optionally followed by an actions
        /// file path. More than two arguments, or any other first argument, shows help and fails. A
        /// second argument after anything but "/silent" is never checked.
        /// </summary>
        private bool ProcessCommandLineArguments( ref string[] arguments, out bool bContinueProcessing ) {
            bContinueProcessing = false;

            // Set the default name for the XML file containing the actions we want to add
            m_actionsXMLFile = INPUT_ACTION_XML_FILE;

            if ( 0 == arguments.Length ) {
                bContinueProcessing = true;

            } else if ( arguments.Length > 2 ) {
                this.DisplayHelp();
                m_returnCode = ReturnCodes.Error_InvalidCommandLineArgument;

                return true;

            } else if ( arguments.Length >= 1 ) {
                // Check if the first argument contains '/help' or '/?'
                if ( string.Compare( arguments[0], OPTION_HELP1, true ) == 0 || string.Compare( arguments[0], OPTION_HELP2, true ) == 0 ) {
                    // Display help
                    this.DisplayHelp();

                    // Update the return code
                    m_returnCode = ReturnCodes.Success;

                } else if ( string.Compare( arguments[0], OPTION_SILENT_MODE, true ) == 0 ) {
                    // Check if the second argument was also passed in
                    if ( 2 == arguments.Length ) {
                        // Only silent mode can override the default UpdateActions.xml, which is
                        // then resolved against the working directory.
                        m_actionsXMLFile = arguments[1];
                    }

                    // Update the execution mode
                    m_mode = ExecutionMode.Silent;

                    // Indicate we should process normally
                    bContinueProcessing = true;

                } else {
                    // Display help
                    this.DisplayHelp();

                    // Update the return code
                    m_returnCode = ReturnCodes.Error_InvalidCommandLineArgument;

                }
            }

            // Return success
            return true;
        }

        private bool IsVersionGreaterThanCPR6( out bool bVersionGreaterThanCPR6 ) {
            // Initialize output
            bVersionGreaterThanCPR6 = false;

            // Attempt to get the reference to the key where the information resides
            RegistryKey pathToDirectoryKey = Registry.LocalMachine.OpenSubKey( HKLM_PATH_TO_DIRECTORY_KEY );
            if ( null == pathToDirectoryKey ) {
                // Obtain the name of this application
                string strApplicationName;
                strApplicationName = this.GetApplicationNameAndPath();

                // Create the message to be displayed to tell the user the utility requires admin access to run
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_REGISTRY_KEY" ), strApplicationName );
                this.DisplayMessage( strMessage, MessageBoxIcon.Information );

                m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                // Return indicating failure
                return false;
            }

            // Get the name of the computer to check
            Object version = pathToDirectoryKey.GetValue( VERSION_VALUE );
            if ( null == version ) {
                // The key wasn't present

                // Initialize the output
                this.DisplayInformationalMessageFromResource( "IDS_FAILED_TO_READ_VERSION_VALUE" );

                m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                // Return returning success, but without the answer
                return false;
            }

            string strVersion = null;
            strVersion = version as System.String;
            if ( null == strVersion ) {
                // The key wasn't present

                // Initialize the output
                this.DisplayInformationalMessageFromResource( "IDS_FAILED_TO_READ_VERSION_VALUE" );

                m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                // Return returning success, but without the answer
                return false;
            }

            // The version string should be 'Major.Minor.Build.Revision'
            // Therefore check for the decimal point
            int nPeriodLocation = strVersion.IndexOf( "." );
            // A value with no '.' or a leading '.' is rejected. A non-numeric major part makes
            // int.Parse throw, which the Load handler catches.
            if ( nPeriodLocation <= 0 ) {
                // The version doesn't appear to be in the correct format

                // Initialize the output
                this.DisplayInformationalMessageFromResource( "IDS_VERSION_FORMAT_INCORRECT" );

                m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                // Return returning success, but without the answer
                return false;
            }

            // Extract the Major value
            string strMajorVersion = strVersion.Substring( 0, nPeriodLocation );
            if ( null == strMajorVersion ) {
                // The version doesn't appear to be in the correct format

                // Initialize the output
                this.DisplayInformationalMessageFromResource( "IDS_VERSION_FORMAT_INCORRECT" );

                m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                // Return returning success, but without the answer
                return false;
            }

            // Convert the value to an int
            int nMajorVersionValue = int.Parse( strMajorVersion );

            // Determine if this version is greater than CPR6
            if ( nMajorVersionValue > FTAP_CPR6_MAJOR_VERSION ) {
                // This version of FTAP is CPR7 or later - this version is greater than CPR6
                bVersionGreaterThanCPR6 = true;
            }

            // Return success
            return true;
        }

        // Called when the form has been loaded
        private void UpdateActionsInSchema_Load( object sender, System.EventArgs args ) {

            // Determine if this version of the product is CPR6 or higher
            try {
                bool bReturnValue;

                // Setup the logging system
                if ( m_mode == ExecutionMode.Silent ) {
                    // In silent mode every message goes to the log file, so the log must be open
                    // before any message is shown. If opening fails, the form is closed and the
                    // return code already holds the logging error.
                    bReturnValue = this.OpenLogFile();
                    if ( false == bReturnValue ) {
                        // Close this form
                        this.Close();

                        return;
                    }
                }

                bool bVersionGreaterThanCPR6 = false;
                bReturnValue = this.IsVersionGreaterThanCPR6( out bVersionGreaterThanCPR6 );
                if ( false == bReturnValue ) {
                    // Close the logs
                    if ( this.m_mode == ExecutionMode.Silent ) {
                        this.CloseLogFile();
                    }
                    // Close this form
                    this.Close();

                    return;
                }

                // If the major version is at or below FTAP_CPR6_MAJOR_VERSION, the schema is left
                // untouched and the return code stays Success.
                if ( false == bVersionGreaterThanCPR6 ) {
                    // The version is CPR6 or earlier - this utility doesn't need to do any work

                    // Close the logs
                    if ( this.m_mode == ExecutionMode.Silent ) {
                        this.CloseLogFile();
                    }
                    // Close this form
                    this.Close();

                    return;
                }
            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_VERSION_INFORMATION" ), exception.Message );
                this.DisplayMessage( strMessage, MessageBoxIcon.Error );
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.UpdateActionsInSchema_Load( ) - Call to IsVersionGreaterThanCPR6( ) threw an exception." );

                // Set the return code to indicate what happened
                if ( ReturnCodes.Success == m_returnCode ) {
                    m_returnCode = ReturnCodes.Error_UnhandledException;
                }

                // Close the logs
                if ( this.m_mode == ExecutionMode.Silent ) {
                    this.CloseLogFile();
                }

                // Close this form
                this.Close();

                return;
            }

            // Do our work
            try {
                this.AddActions();

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_UPDATE_SCHEMA" ), exception.Message );
                this.DisplayMessage( strMessage, MessageBoxIcon.Error );
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.UpdateActionsInSchema_Load( ) - Call to AddActions( ) threw an exception." );

                // Set the return code to indicate what happened
                if ( ReturnCodes.Success == m_returnCode ) {
                    m_returnCode = ReturnCodes.Error_UnhandledException;
                }

            } finally {
                // Close the logs
                if ( this.m_mode == ExecutionMode.Silent ) {
                    this.CloseLogFile();
                }

                // Close this form
                this.Close();

            }
        }

        /// <summary>
        /// Reads the Class attribute of the product's FTDActionList. A missing list or attribute is
        /// only reported and gives a null class. The method always returns true.
        /// </summary>
        private bool GetActionClass( System.Xml.XmlElement rootSchemaElement, ActionToAdd actionToAdd, out string strActionClass ) {
            // Initialize output
            strActionClass = null;

            // Search for the action
            System.Xml.XmlNode actionToModifyNode = rootSchemaElement.SelectSingleNode( "/FTDSchema/FTDActionList[@Name='" + actionToAdd.ProductName + "']" );

            if ( null == actionToModifyNode ) {
                // Could not locate the action in the schema
                string strInvalidAction = "Product = '" + actionToAdd.ProductName + "'    Action Name = '" + actionToAdd.ActionName + "'   Action ID = '" + actionToAdd.ID + "'";
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_LOCATE_ACTION_IN_SCHEMA_FILE" ), strInvalidAction );
                this.DisplayMessage( strMessage, MessageBoxIcon.Information );
                return true;
            }

            try {
                // If the attribute is absent the indexer gives null and .Value throws. The finally
                // block reports the problem, and the exception then goes on to AddAction's catch.
                strActionClass = actionToModifyNode.Attributes["Class",""].Value;

            } finally {
                if ( null == strActionClass ) {
                    // Could not get the class for the action in the schema - log and skip this action
                    string strInvalidAction = "Product = '" + actionToAdd.ProductName + "'    Action Name = '" + actionToAdd.ActionName + "'   Action ID = '" + actionToAdd.ID + "'";
                    string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_LOCATE_CLASS_ATTRIBUTE_FOR_ACTION_IN_SCHEMA_FILE" ), strInvalidAction );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Information );

                }
            }

            return true;
        }

        /// <summary>
        /// Adds &lt;ActionRef ActionID=... CLSID=...&gt; as the last child of the object's Actions
        /// element, unless one with both values already exists. An object with no Actions element
        /// is left alone.
        /// </summary>
        private bool AddActionReferenceToFTDObject( System.Xml.XmlDocument schemaDoc, ActionToAdd actionToAdd, string strActionClass, FTDObject ftdObject, ref bool bSchemaUpdated ) {
            // Locate the root element for the schema
            System.Xml.XmlElement rootSchemaElement = schemaDoc.DocumentElement;

            // Attempt to locate the ActionRef element
            System.Xml.XmlNode actionRefToModifyNode = rootSchemaElement.SelectSingleNode( "/FTDSchema/FTDObject[@Name='" + ftdObject.Name + "']/Actions/ActionRef[@ActionID='" + actionToAdd.ID + "' and @CLSID='" + strActionClass + "']" );

            if ( null != actionRefToModifyNode ) {
                // The actionRef already exists - do nothing

                return true;

            } else {
                // Attempt to locate the Actions element under the FTDObject

                System.Xml.XmlNode actionsNode = rootSchemaElement.SelectSingleNode( "/FTDSchema/FTDObject[@Name='" + ftdObject.Name + "']/Actions" );

                if ( null == actionsNode ) {
                    // The FTDObject in the schema does not have actions - this is valid in a schema and not an error

                    return true;

                } else {
                    // Create the ActionRef
                    System.Xml.XmlElement actionRefElement = schemaDoc.CreateElement( "ActionRef" );

                    actionRefElement.SetAttribute( "ActionID", actionToAdd.ID );
                    actionRefElement.SetAttribute( "CLSID", strActionClass );

                    // Put it in the schema in a logical order
                    actionsNode.InsertAfter( actionRefElement, actionsNode.LastChild );

                    // Let the caller know something changes
                    bSchemaUpdated = true;

                    return true;
                }

            }
        }

        /// <summary>
        /// Adds one action in three steps. First the Action element under its product's
        /// FTDActionList, then a String for each Language of that product's string table, then
        /// ActionRefs on the listed FTDObjects. Each step is skipped where its target already
        /// exists, so a second run changes nothing.
        /// </summary>
        private bool AddAction( System.Xml.XmlDocument schemaDoc, System.Xml.XmlDocument schemaStringsDoc, ref bool bSchemaUpdated, ref bool bSchemaStringsUpdated, ActionToAdd actionToAdd ) {
            try {
                // Locate the root element for the schema
                System.Xml.XmlElement rootSchemaElement = schemaDoc.DocumentElement;

                // Check if the action already exists
                System.Xml.XmlNode actionToModifyNode = rootSchemaElement.SelectSingleNode( "/FTDSchema/FTDActionList[@Name='" + actionToAdd.ProductName + "']/Actions/Action[@Name='" + actionToAdd.ActionName + "']" );

                if ( null == actionToModifyNode ) {
                    // The action isn't present - add it

                    // Create the action node
                    System.Xml.XmlElement actionNode = schemaDoc.CreateElement( "Action" );

                    actionNode.SetAttribute( "ActionID", actionToAdd.ID );
                    actionNode.SetAttribute( "Name", actionToAdd.ActionName );
                    // The StringId has the form FTD<product>Actions:<action>DN, with spaces and
                    // punctuation removed. For example, product "My Prod" and action "Run It" give
                    // FTDMyProdActions:RunItDN. It must match the table Id and the String Id added
                    // below.
                    actionNode.InnerXml = "<DisplayStrings><StringRef Name=\"DisplayName\" StringId=\"FTD" + KeepLettersAndDigits( actionToAdd.ProductName ) + "Actions:" + KeepLettersAndDigits( actionToAdd.ActionName) + "DN\" /></DisplayStrings>";

                    // Locate the actions that are contained from the schema
                    System.Xml.XmlNode actionsNode = rootSchemaElement.SelectSingleNode( "/FTDSchema/FTDActionList[@Name='" + actionToAdd.ProductName + "']/Actions" );


                    // Locate the last display string element & get it's parent node
                    System.Xml.XmlNode displayStringsNode = rootSchemaElement.SelectSingleNode( "/FTDSchema/FTDActionList[@Name='" + actionToAdd.ProductName + "']/Actions/DisplayStrings/StringRef[@StringId='FTD" + KeepLettersAndDigits( actionToAdd.ProductName ) + "Actions:GroupDN']" );
                    displayStringsNode = displayStringsNode.ParentNode;

                    // Add the new action
                    actionsNode.InsertBefore( actionNode, displayStringsNode );

                    // Remember something was changed in the schema
                    bSchemaUpdated = true;

                }

                // Add the string for this action to FTDSchemaStrings.xml
                System.Xml.XmlElement rootStringsElement = schemaStringsDoc.DocumentElement;

                // If the strings file has no table for this product, the loop adds nothing and no
                // error is raised.
                foreach ( System.Xml.XmlNode languageNode in rootStringsElement.SelectNodes( "/Strings/StringTable[@Id='FTD" + KeepLettersAndDigits( actionToAdd.ProductName ) + "Actions']/Language" ) ) {
                    // Locate the <String> node for the action name if it's present
                    System.Xml.XmlNode actionStringNode = languageNode.SelectSingleNode( "./String[@Id='" + KeepLettersAndDigits( actionToAdd.ActionName ) + "DN']" );

                    if ( null == actionStringNode ) {
                        // Create the new action string
                        System.Xml.XmlElement newActionString = schemaStringsDoc.CreateElement( "String" );

                        newActionString.SetAttribute( "Id", KeepLettersAndDigits( actionToAdd.ActionName ) + "DN" );
                        // InnerXml parses the action name as markup, so a name holding '<' or '&'
                        // is read as XML rather than as plain text.
                        newActionString.InnerXml = actionToAdd.ActionName;

                        // Add the action to the XML data and schema
                        languageNode.AppendChild( newActionString );

                        // Remember something was changed in the schema
                        bSchemaStringsUpdated = true;
                    }
                }

                // Check if any ReferencedBy elements were present in the XML for this action
                if ( null != actionToAdd.ReferencedBy ) {
                    // Locate the class name for the specified action
                    string strActionClass;
                    bool bReturnValue = this.GetActionClass( rootSchemaElement, actionToAdd, out strActionClass );

                    if ( false == bReturnValue ) {
                        // Somethign went wrong - return error to stop processing entirely
                        return false;
                    }

                    // A null class means the product or its Class attribute was missing. That has
                    // already been reported, so references are skipped but the action still counts
                    // as processed.
                    if ( null != strActionClass ) {
                        // Process all of the everything that goes into FTDObject elements under the FTDObject element
                        foreach ( FTDObject ftdObject in actionToAdd.ReferencedBy ) {
                            // The result is ignored, since AddActionReferenceToFTDObject always
                            // returns true.
                            bReturnValue = this.AddActionReferenceToFTDObject( schemaDoc, actionToAdd, strActionClass, ftdObject, ref bSchemaUpdated );
                        }
                    }
                }

            } catch ( System.Exception exception ) {
                // Display error to the user, log the error and abort processing
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_ADD_ACTION_TO_SCHEMA" ), actionToAdd.ActionName, exception.Message );
                this.DisplayMessage( strMessage, MessageBoxIcon.Error );
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.AddAction( ) - Caught an unexpected exception." );

                // Set the return code to indicate what happened
                if ( ReturnCodes.Success == m_returnCode ) {
                    m_returnCode = ReturnCodes.Error_UnhandledException;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps only letters and digits. For example, "Run It!" becomes "RunIt". Two names that
        /// differ only in punctuation therefore map to the same string Id.
        /// </summary>
        private string KeepLettersAndDigits( string strStringWithSpaces ) {
            System.Text.StringBuilder strippedString = new System.Text.StringBuilder( strStringWithSpaces.Length );

            foreach ( char myChar in strStringWithSpaces ) {
                if ( true == System.Char.IsLetter( myChar ) || true == System.Char.IsNumber( myChar ) ) {
                    strippedString = strippedString.Append( myChar );
                }
            }

            return strippedString.ToString();
        }

        /// <summary>
        /// Returns true even when the server cannot be read; in that case
        /// bServerComputerCouldBeDetermined is false and the return code is set. It returns false
        /// only on an exception.
        /// </summary>
        private bool GetServerComputer( out bool bServerComputerCouldBeDetermined, out string strServerComputerName ) {
            // Initialize output
            bServerComputerCouldBeDetermined = false;
            strServerComputerName = null;

            // Attempt to get the reference to the key where the information resides
            RegistryKey pathToDirectoryKey;
            try {
                pathToDirectoryKey = Registry.LocalMachine.OpenSubKey( HKLM_PATH_TO_DIRECTORY_KEY );
                if ( null == pathToDirectoryKey ) {
                    // Obtain the name of this application
                    string strApplicationName;
                    strApplicationName = this.GetApplicationNameAndPath();

                    // Create the message to be displayed to tell the user the utility requires admin access to run
                    string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_REGISTRY_KEY" ), strApplicationName );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Information );

                    if ( ReturnCodes.Success == m_returnCode ) {
                        m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;
                    }

                    return true;
                }

                // Get the name of the computer to check
                Object serverComputerName = pathToDirectoryKey.GetValue( SERVER_COMPUTER_VALUE );
                if ( null == serverComputerName ) {
                    // Obtain the name of this application
                    string strApplicationName;
                    strApplicationName = this.GetApplicationNameAndPath();

                    // Create the message to be displayed to tell the user the utility requires admin access to run
                    string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_SERVER_COMPUTER_VALUE" ), strApplicationName );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Information );

                    if ( ReturnCodes.Success == m_returnCode ) {
                        m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;
                    }

                    return true;
                }

                strServerComputerName = serverComputerName as System.String;
                if ( null == strServerComputerName ) {

                    // Obtain the name of this application
                    string strApplicationName;
                    strApplicationName = this.GetApplicationNameAndPath();

                    // Create the message to be displayed to tell the user the utility requires admin access to run
                    string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_SERVER_COMPUTER_VALUE" ), strApplicationName );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Information );

                    if ( ReturnCodes.Success == m_returnCode ) {
                        m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;
                    }

                    return true;
                }

                bServerComputerCouldBeDetermined = true;

            } catch ( System.Exception exception ) {
                // Obtain the name of this application
                string strApplicationName;
                strApplicationName = this.GetApplicationNameAndPath();

                // Write the exception out to the diagnostic logs
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_REGISTRY_KEY" ), strApplicationName );
                this.DisplayMessage( strMessage, MessageBoxIcon.Error );
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.CheckForRemoteNetworkClient( ) - Caught an unexpected exception." );

                // Set the return code to indicate what happened
                if ( IsSuccessCode( m_returnCode ) ) {
                    m_returnCode = ReturnCodes.Error_UnhandledException;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Chooses the final message and return code. If the registry names this machine, either as
        /// "localhost" or by its own name, only a reboot may be needed. Otherwise the utility must
        /// also run on the named server.
        /// </summary>
        private bool CheckForRemoteNetworkClient( bool bSchemaUpdated ) {
            // Check if this is running on the network directory server or a remote client
            bool bServerComputerCouldBeDetermined = false;
            string strServerComputerName = null;
            bool bReturnValue = this.GetServerComputer( out bServerComputerCouldBeDetermined, out strServerComputerName );

            if ( false == bReturnValue ) {
                // Something went wrong - stop processing
                return false;
            }

            // When the server is unknown, GetServerComputer has already set
            // Success_ServerComputerCannotBeDetermined. That code wins even when the schema
            // changed.
            if ( false == bServerComputerCouldBeDetermined ) {
                // Could not determine the server computer's name


                if ( true == bSchemaUpdated ) {
                    // Obtain the name of this application
                    string strApplicationName;
                    strApplicationName = this.GetApplicationNameAndPath();

                    string strMessage = string.Format( this.GetResourceString( "IDS_SERVER_COMPUTER_CANNOT_BE_DETERMINED_AND_REBOOT_REQUIRED" ), strApplicationName );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Information );
                } else {
                    // Obtain the name of this application
                    string strApplicationName;
                    strApplicationName = this.GetApplicationNameAndPath();

                    string strMessage = string.Format( this.GetResourceString( "IDS_SERVER_COMPUTER_CANNOT_BE_DETERMINED" ), strApplicationName );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Information );
                }

                return true;
            }

            if ( 0 == strServerComputerName.Trim().ToLower().CompareTo( "localhost" ) ) {

                if ( true == bSchemaUpdated ) {
                    this.DisplayInformationalMessageFromResource( "IDS_REBOOT_REQUIRED" );
                    m_returnCode = ReturnCodes.Success_RebootComputerForChangesToTakeEffect;
                } else {
                    this.DisplayInformationalMessageFromResource( "IDS_NO_UPDATES_NEEDED" );
                }

                return true;
            }

            // Check if the server name from the registry is in UNC form
            string strServerNameWithOutLeadSlashes = strServerComputerName;
            // A UNC name such as "\\HOST" is compared as "HOST". The Length > 2 check leaves a
            // bare "\\" unchanged.
            if ( strServerComputerName.Length > 2 && true == strServerComputerName.StartsWith( "\\\\" ) ) {
                strServerNameWithOutLeadSlashes = strServerComputerName.Remove( 0, 2 );
            }

            System.String strThisComputerName = System.Environment.MachineName;

            // Names are compared after trimming and lower-casing, so case and surrounding spaces
            // do not matter.
            if ( 0 == strServerNameWithOutLeadSlashes.Trim().ToLower().CompareTo( strThisComputerName.Trim().ToLower() ) ) {

                if ( true == bSchemaUpdated ) {
                    this.DisplayInformationalMessageFromResource( "IDS_REBOOT_REQUIRED" );
                    m_returnCode = ReturnCodes.Success_RebootComputerForChangesToTakeEffect;
                } else {
                    this.DisplayInformationalMessageFromResource( "IDS_NO_UPDATES_NEEDED" );
                }

                return true;
            }

            System.Text.StringBuilder message = new System.Text.StringBuilder();

            if ( true == bSchemaUpdated ) {
                message.Append( GetResourceString( "IDS_REBOOT_REQUIRED" ) );

                // Add space between reboot needed message and next message
                if ( ExecutionMode.Interactive == m_mode ) {
                    // A message box needs a blank line between the two messages. The log gets a
                    // single line break.
                    message.Append( "\n\n" );
                } else {
                    message.Append( "\r\n" );
                }

                // Obtain the name of this application
                string strApplicationName;
                strApplicationName = this.GetApplicationNameAndPath();

                message.Append( string.Format( GetResourceString( "IDS_RUN_ON_NETWORK_SERVER" ), strServerComputerName.Trim(), strApplicationName ) );
            } else {
                message.Append( GetResourceString( "IDS_NO_UPDATES_NEEDED" ) );

                // Add space between reboot needed message and next message
                if ( ExecutionMode.Interactive == m_mode ) {
                    message.Append( "\n\n" );
                } else {
                    message.Append( "\r\n" );
                }

                // Obtain the name of this application
                string strApplicationName;
                strApplicationName = this.GetApplicationNameAndPath();

                message.Append( string.Format( GetResourceString( "IDS_RUN_ON_NETWORK_SERVER" ), strServerComputerName.Trim(), strApplicationName ) );
            }

            this.DisplayMessage( message.ToString(), MessageBoxIcon.Information );

            if ( true == bSchemaUpdated ) {
                m_returnCode = ReturnCodes.Success_RebootComputerAndRunUtilityOnNetworkServerComputer;
            } else {
                m_returnCode = ReturnCodes.Success_RunUtilityOnNetworkServerComputer;
            }

            // Indicate no error occurred
            return true;
        }

        /// <summary>
        /// Builds the folder that holds the schema files. With a "Base Directory" registry value
        /// the path is &lt;base&gt;\&lt;Local|Global&gt;\RnaStore. Without it the path is
        /// &lt;CommonApplicationData&gt;\Fenlevio\RnaServer\&lt;Local|Global&gt;\RnaStore.
        /// </summary>
        private bool GetLocationOfSchemaFiles( string strScope, out string strBasePathToSchemaFiles ) {
            string strFileBehindFolder;

            // Get the folder that is behind the files for the specified scope
            bool bReturnValue = GetFileBehindFolder( strScope, out strFileBehindFolder );

            if ( false == bReturnValue ) {
                strBasePathToSchemaFiles = null;

                return false;
            }

            // Check if the string reads 'Global' or 'Server' - depending on if this is being run on the server or not 
            RegistryKey pathToDirectoryKey = Registry.LocalMachine.OpenSubKey( HKLM_PATH_TO_DIRECTORY_KEY );
            if ( null == pathToDirectoryKey ) {
                // Obtain the name of this application
                string strApplicationName;
                strApplicationName = this.GetApplicationNameAndPath();

                // Create the message to be displayed to tell the user the utility requires admin access to run
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_REGISTRY_KEY" ), strApplicationName );
                this.DisplayMessage( strMessage, MessageBoxIcon.Information );

                strBasePathToSchemaFiles = null;
                // A missing directory key ends with a success code. The caller then stops
                // processing this scope without saving anything.
                m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                return false;
            }

            System.Text.StringBuilder strDirToPath = new System.Text.StringBuilder();

            // Get the name of the computer to check
            Object basePath = pathToDirectoryKey.GetValue( "Base Directory" );

            if ( null != basePath ) {
                strDirToPath.Append( basePath as System.String );

                if ( null == strDirToPath ) {
                    this.DisplayInformationalMessageFromResource( "IDS_FAILED_TO_READ_BASE_DIRECTORY_VALUE" );
                    strBasePathToSchemaFiles = null;
                    m_returnCode = ReturnCodes.Success_ServerComputerCannotBeDetermined;

                    return false;
                }

                // This indexes the last character, so an empty string from the registry would
                // throw here. AddActions catches that exception.
                if ( strDirToPath[strDirToPath.Length-1] != '\\' ) {
                    strDirToPath.Append( "\\" );
                }

                strDirToPath.Append( strFileBehindFolder );
                strDirToPath.Append( "\\" );
                strDirToPath.Append( SCOPE_FILE_BEHIND_FOLDER_NAME );

                strBasePathToSchemaFiles = strDirToPath.ToString();
                return true;
            }

            // Tried to get the Directory server store location from registry but failed, so we use the default path.
            strDirToPath.Append( Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData ) );
            
            if ( null == strDirToPath ) {
                this.DisplayErrorMessageFromResource( "IDS_FAILED_TO_GET_APPLICATION_DATA_FOLDER" );
                strBasePathToSchemaFiles = null;
                m_returnCode = ReturnCodes.Error_FailedToGetCommonApplicationDataPath;

                return false;
            }

            if ( strDirToPath[strDirToPath.Length-1] != '\\' ) {
                strDirToPath.Append( "\\" );
            }

            strDirToPath.Append( DEFAULT_SERVER_FILE_BEHIND_FOLDER_NAME );
            strDirToPath.Append( "\\" );
            strDirToPath.Append( strFileBehindFolder );
            strDirToPath.Append( "\\" );
            strDirToPath.Append( SCOPE_FILE_BEHIND_FOLDER_NAME );

            strBasePathToSchemaFiles = strDirToPath.ToString();
            return true;
        }

        /// <summary>
        /// Returns every UpdateAction with operation='add' whose scope is 'both' or equal to
        /// strScope. The input file must validate against the UpdateActions.xsd embedded in the
        /// assembly. On any failure actionsToAdd is null and false is returned.
        /// </summary>
        private bool GetActionsToAdd( string strScope, out ArrayList actionsToAdd ) {
            // Setup to return an empty list
            actionsToAdd = new ArrayList();

            // Read in the input actions file
            System.Xml.XmlTextReader actionDataFileReader = null;
            System.Xml.XmlValidatingReader actionDataFileValidatingReader = null;
            try {
                // Add the schema for the schema file
                System.Xml.Schema.XmlSchemaCollection sourceFileSchemas = new System.Xml.Schema.XmlSchemaCollection();
                System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The XSD comes from a manifest resource, so the embedded name
                // "UpdateActionsInSchema.UpdateActions.xsd" must match the project's default
                // namespace and file name.
                System.Xml.XmlTextReader xmlTextReader = new System.Xml.XmlTextReader( new System.IO.StreamReader( executingAssembly.GetManifestResourceStream("UpdateActionsInSchema." + INPUT_ACTION_XSD_FILE ) ) );
                sourceFileSchemas.Add( null, xmlTextReader );

                if ( 0 == sourceFileSchemas.Count ) {
                    string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_ADD_XML_SCHEMA_FILE_TO_COLLECTION" ), INPUT_ACTION_XSD_FILE );
                    this.DisplayMessage( strMessage, MessageBoxIcon.Error );
                    FTDiagnosticsHelpers.WriteStackTraceToDiagnosticLog( strMessage );
                    actionsToAdd = null;
                    m_returnCode = ReturnCodes.Error_FailedToValidateInputActionsXML;

                    return false;
                }

                actionDataFileReader = new System.Xml.XmlTextReader( m_actionsXMLFile, System.IO.File.OpenRead( m_actionsXMLFile ) );
                // Both readers get a resolver that fetches nothing (with none Mono skips validation), so the input file cannot pull in
                // external resources during parsing or validation.
                actionDataFileReader.XmlResolver = new System.Xml.Resolvers.XmlPreloadedResolver( System.Xml.Resolvers.XmlKnownDtds.None );
                actionDataFileValidatingReader = new System.Xml.XmlValidatingReader( actionDataFileReader );
                actionDataFileValidatingReader.XmlResolver = new System.Xml.Resolvers.XmlPreloadedResolver( System.Xml.Resolvers.XmlKnownDtds.None );
                actionDataFileValidatingReader.ValidationType = System.Xml.ValidationType.Schema;
                actionDataFileValidatingReader.Schemas.Add( sourceFileSchemas );

                // Building the XPathDocument reads the whole file through the validating reader. A
                // validation error throws here, before any action is collected.
                System.Xml.XPath.XPathDocument inputActionsDoc = new System.Xml.XPath.XPathDocument( actionDataFileValidatingReader, System.Xml.XmlSpace.Preserve );
                System.Xml.XPath.XPathNavigator inputActionsNav = inputActionsDoc.CreateNavigator();

                // Create the XPath expression we want to use - get all of the actions with 'operation=add' and 'scope=both' or the specified scope
                string strXPathSelect = "/UpdateActions/UpdateAction[@operation='add'][@scope='both' or @scope='" + strScope + "']";
                System.Xml.XPath.XPathNodeIterator updateActions = inputActionsNav.Select( strXPathSelect );

                while ( updateActions.MoveNext() ) {
                    ActionToAdd actionToAdd = new ActionToAdd();

                    System.Xml.XPath.XPathNodeIterator children = updateActions.Current.SelectChildren( "Product", "" );
                    // Missing Product, Action or ID children leave the matching field unset. No
                    // check follows.
                    if ( true == children.MoveNext() ) {
                        actionToAdd.ProductName = children.Current.Value;
                    }

                    children = null;
                    children = updateActions.Current.SelectChildren( "Action", "" );
                    if ( true == children.MoveNext() ) {
                        actionToAdd.ActionName = children.Current.Value;
                    }

                    children = null;
                    children = updateActions.Current.SelectChildren( "ID", "" );
                    if ( true == children.MoveNext() ) {
                        actionToAdd.ID = children.Current.Value;
                    }

                    children = null;
                    // ReferencedBy stays null unless at least one FTDObject element is present.
                    // AddAction relies on that null to skip the class lookup entirely.
                    actionToAdd.ReferencedBy = null;
                    children = updateActions.Current.SelectChildren( "ReferencedBy", "" );
                    if ( true == children.MoveNext() ) {
                        children = children.Current.SelectChildren( "FTDObject", "" );
                        while ( true == children.MoveNext() ) {
                            // Initialize an FTDObject object
                            FTDObject ftdObject = new FTDObject();
                            ftdObject.Name = children.Current.GetAttribute( "name", "" );

                            // Create the arraylist if necessary
                            if ( null == actionToAdd.ReferencedBy ) {
                                actionToAdd.ReferencedBy = new ArrayList();
                            }

                            // Add this FTD object to the list
                            actionToAdd.ReferencedBy.Add( ftdObject );
                        }
                    }

                    // Save the action to the output list
                    actionsToAdd.Add( actionToAdd );
                }

                actionDataFileValidatingReader.Close();
                actionDataFileReader.Close();

            } catch ( System.Exception exception ) {
                // Log the error
                string strMessage = string.Format( this.GetResourceString( "IDS_FAILED_TO_READ_ACTIONS" ), m_actionsXMLFile, exception.Message );
                this.DisplayMessage( strMessage, MessageBoxIcon.Error );

                // Close the XML reader to release the file
                if ( null != actionDataFileValidatingReader ) {
                    actionDataFileValidatingReader.Close();
                    actionDataFileValidatingReader = null;
                }

                if ( null != actionDataFileReader ) {
                    actionDataFileReader.Close();
                    actionDataFileReader = null;
                }

                // Setup to an empty list
                actionsToAdd = null;

                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.GetActionsToAdd( ) - Caught an unexpected exception." );

                // Set the return code to indicate what happened
                if ( ReturnCodes.Success == m_returnCode ) {
                    // Any read or validation exception is reported as
                    // Error_InputDataFilesNotFound, unless an earlier code was already set.
                    m_returnCode = ReturnCodes.Error_InputDataFilesNotFound;
                }

                // Return error
                return false;
            }

            // Return success
            return true;
        }

        private bool GetFileBehindFolder( string strScope, out string strFileBehindFolder ) {
            bool bReturnValue = true;

            // Get the folder that is behind the files for the specified scope
            if ( strScope == GLOBAL_SCOPE ) {

                strFileBehindFolder = GLOBAL_SCOPE_FILE_BEHIND_FOLDER_NAME;

            } else if ( strScope == LOCAL_SCOPE ) {

                strFileBehindFolder = LOCAL_SCOPE_FILE_BEHIND_FOLDER_NAME;

            } else {
                strFileBehindFolder = null;
                bReturnValue = false;

            }

            return bReturnValue;
        }

        /// <summary>
        /// Loads FTDSchema.xml and FTDSchemaStrings.xml for one scope, adds every action from the
        /// input file that matches the scope, and saves each file only if it changed.
        /// bSchemaUpdated is only ever set to true, never cleared, so it carries results across
        /// scopes.
        /// </summary>
        private bool AddActions( string strScope, ref bool bSchemaUpdated ) {
            // Bulid strings for local files
            string basePathToSchemaFiles;
            try {
                // Locate the files containing the schema data
                bool bReturnValue = this.GetLocationOfSchemaFiles( strScope, out basePathToSchemaFiles );

                if ( false == bReturnValue ) {
                    // Return failure to the caller
                    return false;
                }

                // Build the data file strings
                string strSchemaFilePath = basePathToSchemaFiles + "\\" + SCHEMA_FILE_NAME;

                System.Xml.XmlDocument schemaDoc = new System.Xml.XmlDocument();
                // A null resolver stops the schema files from fetching external DTDs or entities
                // while they load.
                schemaDoc.XmlResolver = null;
                schemaDoc.Load( strSchemaFilePath );

                string strSchemaStringsFilePath = basePathToSchemaFiles + "\\" + SCHEMA_STRINGS_FILE_NAME;

                System.Xml.XmlDocument schemaStringsDoc = new System.Xml.XmlDocument();
                schemaStringsDoc.XmlResolver = null;
                schemaStringsDoc.Load( strSchemaStringsFilePath );

                // Remember if the data file for the XML schema has been updated
                bool bSchemaFileUpdated = false;
                bool bSchemaStringsFileUpdated = false;

                // Process the input XML file
                ArrayList actionsToAdd;
                // The input file is read again for each scope, because the XPath filter depends on
                // the scope.
                bReturnValue = this.GetActionsToAdd( strScope, out actionsToAdd );

                if ( false == bReturnValue ) {
                    // Return failure to the caller
                    return false;
                }

                // The first action that fails stops the loop before either file is saved, so
                // nothing from this scope is written. A scope saved by an earlier call stays
                // changed.
                foreach ( object objActionToAdd in actionsToAdd ) {
                    // Extract the action
                    ActionToAdd actionToAdd = (ActionToAdd)objActionToAdd;

                    // Add it to the schema
                    if ( false == this.AddAction( schemaDoc, schemaStringsDoc, ref bSchemaFileUpdated, ref bSchemaStringsFileUpdated, actionToAdd ) ) {
                        // Return failure to the caller
                        return false;
                    }
                }

                // Check if the schema was changed
                if ( true == bSchemaFileUpdated ) {
                    schemaDoc.Save( strSchemaFilePath );
                }

                if ( true == bSchemaStringsFileUpdated ) {
                    schemaStringsDoc.Save( strSchemaStringsFilePath );
                }

                // Check if either schema file changed
                if ( true == bSchemaFileUpdated || true == bSchemaStringsFileUpdated ) {
                    bSchemaUpdated = true;
                }
                
                // Check if this is running in interactive mode - don't log anything because this application only runs on servers
                if ( m_mode == ExecutionMode.Silent ) {
                    // Obtain a user friendly name for the scope
                    string strScopeName = null;
                    if ( strScope == LOCAL_SCOPE ) {
                        strScopeName = LOCAL_SCOPE_DISPLAY_NAME;
                    } else if ( strScope == GLOBAL_SCOPE ) {
                        strScopeName = GLOBAL_SCOPE_DISPLAY_NAME;
                    }

                    // Check if the schema was updated or not
                    string strMessage = null;
                    // This tests the shared flag, not this scope's own flags. A global pass with
                    // no changes still logs "updated" if the local pass changed something.
                    if ( true == bSchemaUpdated ) {
                        strMessage = string.Format( this.GetResourceString( "IDS_SCOPE_SCHEMA_UPDATED_SUCCESSFULLY" ), strScopeName );
                    } else {
                        strMessage = string.Format( this.GetResourceString( "IDS_SCOPE_SCHEMA_ALREADY_UP_TO_DATE" ), strScopeName );
                    }

                    // Write the line out to the log file
                    bReturnValue = this.LogMessage( strMessage );

                    if ( false == bReturnValue ) {
                        // Return failure to the caller
                        return false;
                    }
                }

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                this.DisplayMessage( string.Format( this.GetResourceString( "IDS_FAILED_TO_UPDATE_SCHEMA" ), exception.Message ), MessageBoxIcon.Error );
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.AddActions( ) - Caught an unexpected exception." );

                // Set the return code to indicate what happened
                if ( ReturnCodes.Success == m_returnCode ) {
                    m_returnCode = ReturnCodes.Error_UnhandledException;
                }

                // Return failure to the caller
                return false;
            }

            // Return success to the caller
            return true;
        }

        // Performs the work requested by the command line arguments
        private void AddActions() {
            try {
                // Process the adds for the local file location
                bool bSchemaUpdated = false;
                // The local scope is processed first, then the global one. bSchemaUpdated is
                // shared, so a change in either scope counts as an update. If the local pass
                // fails, the network directory is never touched.
                bool bReturnValue = this.AddActions( LOCAL_SCOPE, ref bSchemaUpdated );

                if ( false == bReturnValue ) {
                    // Local processing failed - abort
                    return;
                }

                // Process the adds for the global file location
                bReturnValue = this.AddActions( GLOBAL_SCOPE, ref bSchemaUpdated );

                if ( false == bReturnValue ) {
                    // Global processing failed - abort
                    return;
                }

                // Initiate the check for if this is a server or remote client
                bReturnValue = this.CheckForRemoteNetworkClient( bSchemaUpdated );

                if ( false == bReturnValue ) {
                    // Server check failed - abort
                    return;
                }

            } catch ( System.Exception exception ) {
                // An unexpected exception occurred - write the exception out to the diagnostic logs
                this.DisplayMessage( string.Format( this.GetResourceString( "IDS_FAILED_TO_UPDATE_SCHEMA" ), exception.Message ), MessageBoxIcon.Error );
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog( exception, "UpdateActionsInSchema.AddActions( ) - Caught an unexpected exception." );

                // Set the return code to indicate what happened
                if ( ReturnCodes.Success == m_returnCode ) {
                    m_returnCode = ReturnCodes.Error_UnhandledException;
                }
            }
        }


        #region Application entry-point

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main( string[] arguments ) {
            // Initialize this application
            UpdateActionsInSchema runApplication = new UpdateActionsInSchema();

            // Process the command line arguments - determine if anything was changed in the schema
            bool bContinueProcessing = false;
            // ProcessCommandLineArguments always returns true. Whether the form runs is decided
            // only by bContinueProcessing. Help and invalid arguments leave it false, so those
            // paths exit with the code they set.
            bool bReturnValue = runApplication.ProcessCommandLineArguments( ref arguments, out bContinueProcessing );

            if ( false == bReturnValue ) {
                // Return the error code
                return runApplication.ReturnCode;
            }

            // Check if anything needs to be done
            if ( true == bContinueProcessing ) {
                // Perform the work associated to the command line argument given
                Application.Run( runApplication );
            }

            // Return the error code
            return runApplication.ReturnCode;
        }

        #endregion
    }
}
