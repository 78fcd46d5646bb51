using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DirConfigUtilityUI;
using SolviTo.Configuration.Utility.ClassLib;

namespace FtdConfigurationWizard
{
	public partial class ConfigUtilWizard : System.Windows.Forms.Form
    {
        #region Member Variables
        /// <summary>
        /// Name of the XML file that ConfigurePrototype reads and, when absent, writes. No
        /// directory is given, so it is resolved relative to the process's current directory.
        /// </summary>
        public static string CONFIGURATION_FILE_NAME = "ConfigUtilConf.xml";
        /// <summary>
        /// Default document that ConfigurePrototype loads and saves when the file is missing; its
        /// UserExist value of 0 reads back as bUserExists false.
        /// </summary>
        public static string CONFIGURATION_FILE_TEXT = "<?xml version=\"1.0\" ?>"+
                                                       "<Configuration UserExist = \"0\" />";
        #endregion

        #region Predefined numbers
        public static uint NUMBER_OF_CONFIGURATION_STEPS = 13;		// The number of wizard steps (included intro and question screens)
        /// <summary>
        /// Fallback text used wherever a resource lookup comes back null: the Run and Finish
        /// captions, and the summary text when CurrentStepDescription has no entry for the failed
        /// state.
        /// </summary>
        public static string CONFIG_NO_RESOURCE_STRING_FOUND = "No Resource string found";

        /// <summary>
        /// Native export that btnHelp_Click calls with a root name and an extension to get a help
        /// file path in strResult. Only the out string is used; the int result is not read, and a
        /// null path means no help is shown.
        /// </summary>
        [DllImport ("rsutil.dll", EntryPoint="FTHelpFilePath", ExactSpelling=true, CharSet=CharSet.Unicode)] 
          public static extern int FTHelpFilePath (string strRootFilename,out string strResult, string strFileExt);

        #endregion
        #region PRIVATE MEMBERS
        /// <summary>
        /// Wizard states held in m_nCurrentActiveItem, numbered 0 (enOverview) to 9 (enSummary).
        /// The numeric order matters: TerminateApplication and GoToSummaryStep switch the server
        /// back only for values 2 to 6 (enCreateComputerAccountForGlobal through
        /// enCreateComputerAccountForLocal), and FormatErrorMessageForSummary treats values up to 5
        /// as network-scope failures, so inserting or reordering members changes those decisions.
        /// </summary>
        public enum FtdConfigurationSteps 
        {
            enOverview = 0,
            enSwitchToLocalForGlobal,         // network scope
            enCreateComputerAccountForGlobal, // network scope
            enCreateLoginUserForGlobal,       // network scope
            enOpenUpSecurityForGlobal,        // network scope
            enSwitchToOriginalForGlobal,      //network scope
            enCreateComputerAccountForLocal,  // local scope
            enCreateLoginUserForLocal,        // local scope
            enOpenUpSecurityForLocal,         //local scope
            enSummary
        };

        /// <summary>
        /// Outcome of the run. Step failures set enRequestToTerminate, and GoToSummaryStep shows
        /// the error form of the summary only for that value; Run_Click's local open-up path also
        /// tests it after the screen's Go.
        /// </summary>
        public enum FtdConfigErrorStatus
        {
            enNoError = 0,  
            enRequestToTerminate,
            enCriticalError
        };
        protected System.Collections.ArrayList	m_ListOfSteps;

        /// <summary>
        /// Current wizard state. As an enum field it starts at zero, which is enOverview. Handlers
        /// compare it to learn which scope they act for, and Run_Click re-reads it after each
        /// nested btnGo_Click because the OK handlers are what advance it.
        /// </summary>
        protected FtdConfigurationSteps	        m_nCurrentActiveItem;

        /// <summary>
        /// Step screens placed in ControlsPanel. Each is created by its Show helper and disposed
        /// and set to null in the finally block of its Destroy helper; the flags below, not these
        /// references, are what the helpers test to know whether a screen is up.
        /// </summary>
        protected LoginStep						m_oLoginStep					= null;
        protected ChangePasswordStep			m_oChangePasswordStep			= null;
        protected OpenUpSecurityStep			m_oOpenUpStep					= null;
        protected InformationDlgControl		    m_oCurrInfoScreen				= null;
        protected OverviewControl				m_oOverviewControl				= null;
        protected FinishConfigurationControl	m_oFinishNetworkControl			= null;
        protected SummaryControl			    m_oSummaryControl				= null;

        /// <summary>
        /// One flag per screen type, set true by the Show helper and false by the Destroy helper. A
        /// Destroy helper whose flag is false returns without touching ControlsPanel, though its
        /// finally block still disposes a leftover reference. Cancel_Click, RunNextStep,
        /// SetFormFocus and GoToSummaryStep read these flags to tell which screen is in front.
        /// </summary>
        protected bool						    m_bOverviewControlActive		= false;
        protected bool						    m_bHelpScreenIsActive			= false;
        protected bool						    m_bOpenUpActive					= false;
        protected bool						    m_bLoginIsActive				= false;
        protected bool						    m_bChangePasswordActive			= false;
        protected bool						    m_bFinishNetworkActive			= false;
        protected bool						    m_bSummaryControlActive			= false;

        /// <summary>
        /// Set to enRequestToTerminate just before GoToSummaryStep on each failure; nothing in this
        /// class sets it back to enNoError, so once set it holds for the rest of the run.
        /// </summary>
        protected FtdConfigErrorStatus 		    m_nErrorStatus					= FtdConfigErrorStatus.enNoError;
        /// <summary>
        /// Scope enumerator taken from the configuration object. Its Current supplies the scope
        /// GUID for login, computer-account, ACE and version calls, so the MoveNext in
        /// FtdSecurityInitForLocal switches every later step to the local scope.
        /// </summary>
        protected IEnumerator				    m_iScopeEnum					= null;
        /// <summary>
        /// The one configuration object, built lazily by FTDConfigurationClassConstruct. The
        /// interface fields below are all assigned from it, so they are views onto this single
        /// instance.
        /// </summary>
        protected FTDConfigurationClass		    m_oConfigurationClass			= null;
        /// <summary>
        /// Each interface field is assigned by the helper that first needs it:
        /// FtdSwitchToLocalStep, IsFtdUserExist or GetMinPasswordLen, FtdIsLocalMachineInSystem and
        /// IsSecurityOpenedUp. Methods that use one without assigning it depend on that helper
        /// having run earlier in the step order.
        /// </summary>
        protected ISwitchDirectoryServer		m_iSwitchToLocal				= null;
        protected IFTDLoginUser					m_iLoginUser					= null;
        protected IFTDComputer					m_iComputerAccounts				= null;
        protected IFTDConfigureFTDSecuritySettings	m_iSettings					= null;
        /// <summary>
        /// True once InitializeFTDSecuritySettings has succeeded for the current scope;
        /// IsSecurityOpenedUp then only reads SettingsStatus. FtdSecurityInitForLocal clears it, so
        /// the local scope's settings are initialized afresh.
        /// </summary>
        protected bool							m_bIsSecurityInitialized		= false;
        /// <summary>
        /// True when IsFtdUserExist reported enFALSE for the current scope. It puts
        /// ShowLoginControl in create mode and picks the new-account help topic in btnHelp_Click.
        /// </summary>
        protected bool							m_bWasNewUserIntroduced			= false;
        /// <summary>
        /// Scope choices. OnOKOverview overwrites both from the overview screen, so these start
        /// values only matter before that point; afterwards they steer Run_Click, the summary and
        /// the finish screen.
        /// </summary>
        protected bool							m_bConfigNetwork				= false;
        protected bool							m_bConfigLocal					= true;
        /// <summary>
        /// Caption Run takes on the last screen. InitializeControls replaces this default with the
        /// IDS_FINISH_DESC resource, or with the no-resource text when that is missing.
        /// </summary>
        protected string                        m_strFinishButName              = "Close";

        /// <summary>
        /// Server name read back by FtdSwitchToOriginalStep. The summary shows it for a network
        /// run, and IsFTDServerOnLocalComputer treats null as the local computer.
        /// </summary>
        protected string						m_strOriginalServerComputer		= null;
        /// <summary>
        /// Guards that make Backup run at most once per scope in one run, whether it is reached
        /// from OnOkLoginEvent or from RunNextStep.
        /// </summary>
        protected bool							m_bBackupNetwork				= false;
        protected bool							m_bBackupLocal                  = false;

        /// <summary>
        /// Minimum password length that GetMinPasswordLen returns when the configuration object
        /// cannot supply one.
        /// </summary>
        const int 								FT_PSW_MIN_LENG_DEFAULT         = 6;

        /// <summary>
        /// Error text kept here when m_oConfigurationClass cannot hold it, for example when
        /// constructing that object fails. FormatErrorMessageForSummary uses the configuration
        /// object's LastErrorMessage instead whenever that is non-null.
        /// </summary>
        protected string						m_strLastErrorMessage           = null;
        /// <summary>
        /// Filled by ConfigurePrototype from the UserExist attribute; that method resets it to
        /// false at the start of each call.
        /// </summary>
        public bool bUserExists=false;

        #endregion
        /// <summary>
        /// The designer controls are built first, because InitializeControls writes Run's caption
        /// and the form title, which must already exist.
        /// </summary>
        public ConfigUtilWizard()
        {
            FTTraceHelper.FTTrace.TRACEENTRY();

            InitializeComponent();

            InitializeControls();
        }
      
        /// <summary>
        /// Loads the button captions from resources, using CONFIG_NO_RESOURCE_STRING_FOUND for a
        /// missing entry. Run gets the next text plus " &gt;", so a resource value of Next becomes
        /// "Next &gt;"; the finish caption is stored in m_strFinishButName for later steps to
        /// apply.
        /// </summary>
        public void InitializeControls()
        {
            FTTraceHelper.FTTrace.TRACEENTRY();    

            ConfigurationResClass		oResClass		= new ConfigurationResClass();
            string						strStepDesc		= null;

            strStepDesc		= oResClass.GetStepDescription("IDS_CONNECT_TO_LOCAL_DIR_STEP_DESC");
            if (null == strStepDesc) 
            {
                strStepDesc = CONFIG_NO_RESOURCE_STRING_FOUND;
            }

            strStepDesc		= oResClass.GetStepDescription("IDS_NEXT_DESC");
            if (null == strStepDesc) 
            {
                strStepDesc = CONFIG_NO_RESOURCE_STRING_FOUND;
            }

            Run.Text = strStepDesc;
            Run.Text += " >";

            m_strFinishButName		= oResClass.GetStepDescription("IDS_FINISH_DESC");
            if (null == m_strFinishButName) 
            {
                m_strFinishButName = CONFIG_NO_RESOURCE_STRING_FOUND; 
            }

            // Set the title of the wizard.
            this.Text = oResClass.GetStepDescription("IDS_FTD_CONFIG_UTILITY_TITLE");
        }

        /// <summary>
        /// Subscribed to the overview's EnableNextEvent: turns on Run and shows the lblNext hint.
        /// Exceptions are logged and rethrown to the control that raised the event.
        /// </summary>
        public void OnEnableNextEvent(Object sender, EventArgs eventArgs) 
        {
            FTTraceHelper.FTTrace.TRACEENTRY();   

            try
            {
                Run.Enabled = true;

                lblNext.Enabled = true;
                lblNext.Show();
            }
            catch (Exception ge)
            {
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of OnEnableNextEvent, subscribed to DisableNextEvent: turns off Run and
        /// hides the hint label.
        /// </summary>
        public void OnDisableNextEvent(Object sender, EventArgs eventArgs)
        {
            FTTraceHelper.FTTrace.TRACEENTRY();    

            try
            {
                Run.Enabled = false;

                lblNext.Enabled = false;
                lblNext.Hide();
            }
            catch (Exception ge)
            {
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                throw;
            }
        }

        /// <summary>
        /// Handles OK on the overview. It copies the chosen scopes, then either prepares the
        /// network path and leaves the work to Run_Click, or, for a local-only choice, initializes
        /// the local scope and runs the local login step here. A failure in that local step goes
        /// straight to the error summary.
        /// </summary>
        public void OnOKOverview(Object sender, EventArgs eventArgs) 
        {
            FTTraceHelper.FTTrace.TRACEENTRY();   

            try
            {
                Run.Enabled = false;

                this.Cursor		= Cursors.WaitCursor;

                m_bConfigNetwork = m_oOverviewControl.NetworkConfiguration;
                m_bConfigLocal = m_oOverviewControl.LocalConfiguration;

                if (m_bConfigNetwork) 
                {
                    Run.Enabled = false;
                    DestroyOverviewControl();

                    m_nCurrentActiveItem = FtdConfigurationSteps.enSwitchToLocalForGlobal;
                    // The help screen is added hidden, since ShowHelpControl calls Hide, so
                    // nothing new appears; Run_Click tests for enSwitchToLocalForGlobal as soon as
                    // this handler returns and carries on from there.
                    ShowHelpControl(FtdConfigStepEnum.enSwitchToLocal);

                    Run.Enabled = true;
                    Run.Focus();
                }
                else 
                {
                    // The state is set before the calls below so that a failure is reported
                    // against the local login step. On this path no earlier step has built the
                    // configuration object, so FtdSecurityInitForLocal builds it, resets the
                    // enumerator and moves one scope on to the local scope.
                    m_nCurrentActiveItem=FtdConfigurationSteps.enCreateLoginUserForLocal;
                    FtdSecurityInitForLocal();
                    DestroyOverviewControl();

                    // For a login step RunNextStep checks whether an account exists, prepares a
                    // new one if needed and shows the login screen; any code other than enOK ends
                    // the wizard at the error summary.
                    FTDConfigErrors nConfigErr = RunNextStep(m_nCurrentActiveItem);
                    if (FTDConfigErrors.enOK != nConfigErr) 
                    {
                        Run.Enabled = true;
                        m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
                        GoToSummaryStep();
                        Run.Focus();
                        return;
                    }

                    Run.Enabled = true;
                }
            }
            catch (Exception ge)
            {
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                throw;
            }

            return;
        }

        /// <summary>
        /// Removes the overview and ends the wizard. At enOverview TerminateApplication neither
        /// switches the server back nor uninitializes security; it only closes the form.
        /// </summary>
        public void OnCancelOverview(Object sender, EventArgs eventArgs)
        {
            FTTraceHelper.FTTrace.TRACEENTRY();    

            try
            {
                DestroyOverviewControl();
                TerminateApplication();
            }
            catch (Exception ge)
            {
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                throw;
            }
        }

        /// <summary>
        /// Handles OK on the open-up screen for whichever scope is active. It opens up security
        /// when the screen asks for it, then configures the policy and topology security
        /// descriptors, and any failure goes to the error summary. On success the network pass
        /// moves to enSwitchToOriginalForGlobal with a hidden finish screen, while the local pass
        /// moves to enSummary with Run captioned for finishing.
        /// </summary>
        public void OnOkOpenUpEvent(Object sender, EventArgs eventArgs)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

			Run.Enabled = false;

			if (FtdConfigurationSteps.enOpenUpSecurityForGlobal == m_nCurrentActiveItem)
			{
				// OpenUp is read from the screen. ShowOpenUpControl presets it true only for the
				// local scope; for the network scope it presets LockDown instead.
				if (m_bOpenUpActive && m_oOpenUpStep.OpenUp) 
				{
					FTDConfigErrors nConfigErr = SetOpenUpSecurity();

					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled = true;
						Run.Focus();
						m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
						GoToSummaryStep();

						return;
					}
				}

				// The policy and topology calls run whether or not open-up was done. Their results
				// are not read, so only an exception counts as failure, and each is wrapped on its
				// own so a throw from the first stops before the second.
				try 
				{
					m_iSettings.ConfigurePolicySD();
				}
				catch (Exception e)
				{
					FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
					Run.Enabled			= true;
					Run.Focus();
					Trace.WriteLine("m_iSettings.ConfigurePolicySD() - Critical error raised. Stop execution.");
					m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;

					GoToSummaryStep();

					return;
				}
				try 
				{
					m_iSettings.ConfigureTopologySD();
				}
				catch (Exception e)
				{
					FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
					Run.Enabled			= true;
					Run.Focus();
					Trace.WriteLine("m_iSettings.ConfigurePolicySD() - Critical error raised. Stop execution.");
					m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;

					GoToSummaryStep();

					return;
				}

				// Both screens are removed before the finish screen is added, because the Destroy
				// helpers clear all of ControlsPanel and would otherwise remove the new screen
				// too.
				DestroyOpenUpControl();
				DestroyActiveHelpControl();

			    ShowFinishNetworkConfigurationControl();

				// The state changes only after the finish screen exists. Run_Click, which reached
				// this handler through btnGo_Click, then sees enSwitchToOriginalForGlobal and goes
				// on to install the policy and switch the server back.
				m_nCurrentActiveItem = FtdConfigurationSteps.enSwitchToOriginalForGlobal;

				Run.Enabled = true;
				Run.Focus();			

			}
			else if (FtdConfigurationSteps.enOpenUpSecurityForLocal == m_nCurrentActiveItem)
			{
				if (m_bOpenUpActive && m_oOpenUpStep.OpenUp) 
				{
					FTDConfigErrors nConfigErr = SetOpenUpSecurity();

					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						m_nErrorStatus	= FtdConfigErrorStatus.enRequestToTerminate;

						Run.Enabled		= true;
						Run.Focus();
						GoToSummaryStep();

						return;
					}
				}

				try 
				{
					m_iSettings.ConfigurePolicySD();
				}
				catch (Exception e)
				{
					FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
					Trace.WriteLine("m_iSettings.ConfigurePolicySD() - Critical error raised. Stop execution.");
					m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;
					Run.Enabled			= true;
					Run.Focus();
					GoToSummaryStep();

					return;
				}
				try 
				{
					m_iSettings.ConfigureTopologySD();
				}
				catch (Exception e)
				{
					FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
					Run.Enabled			= true;
					Run.Focus();
					Trace.WriteLine("m_iSettings.ConfigurePolicySD() - Critical error raised. Stop execution.");
					m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;
					GoToSummaryStep();

					return;
				}

				DestroyOpenUpControl();
				DestroyActiveHelpControl();

				// The local pass stops here without showing the summary. Run_Click's local branch
				// installs the policy next and, finding m_bOpenUpActive now false, shows the
				// summary itself.
				Run.Text = m_strFinishButName;
                Run.Focus();
				m_nCurrentActiveItem = FtdConfigurationSteps.enSummary;
				Run.Enabled = true;
				Run.Focus();
			}
		}

		/// <summary>
		/// Ends the wizard from the open-up screen; for the network scope the help screen is
		/// removed as well. If any teardown throws, the exception is logged and the finally block
		/// closes the form directly.
		/// </summary>
		public void OnCancelOpenUpEvent(Object sender, EventArgs eventArgs)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            bool cancel = false;
			try 
			{
				if (FtdConfigurationSteps.enOpenUpSecurityForGlobal == m_nCurrentActiveItem)
				{
					DestroyOpenUpControl();
					DestroyActiveHelpControl();

					TerminateApplication();
				}
				else if (FtdConfigurationSteps.enOpenUpSecurityForLocal == m_nCurrentActiveItem)
				{
					DestroyOpenUpControl();

					TerminateApplication();
				}
			}
			catch (Exception e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
                cancel = true;
            }
            finally
            {
                if (cancel)
                {
                    Close();
                }
            }
        }

		/// <summary>
		/// Applies the new password from the change-password screen through the shared login
		/// interface. On failure it returns and leaves the screen up for another try. On success it
		/// grants the administrators ACE for the current scope, removes the help, login and
		/// change-password screens, adds the hidden computer-account help screen for the same scope
		/// and advances the state. Exceptions end the handler without a message.
		/// </summary>
		public void OnOkChangePasswordEvent(Object sender, EventArgs eventArgs)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            try
			{
				FTDConfigErrors nConfigErr	= ChangeUserPassword();

				if (nConfigErr != FTDConfigErrors.enOK)
				{
					return;
				}

                SetFormFocus();

                // Run_Click checks for the computer-account state right after the change-password
                // Go returns, so setting it below is what lets the same click continue into
                // RunNextStep.
                if (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem)
				{
					nConfigErr = BuildNewAceToGrantAdministratorsAllGrants();

					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled = true;
						return;
					}

					Run.Enabled = true;
					Run.Focus();
					DestroyActiveHelpControl();
					DestroyLoginControl();
					DestroyChangePasswordControl();

					ShowHelpControl(FtdConfigStepEnum.enCreateComputer);
					m_nCurrentActiveItem	= FtdConfigurationSteps.enCreateComputerAccountForGlobal;
					Run.Enabled				= true;
				}
				else if(FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem)
				{
					nConfigErr = BuildNewAceToGrantAdministratorsAllGrants();

					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled = true;
						return;
					}
					Run.Enabled = true;
					Run.Focus();
					DestroyActiveHelpControl();
					DestroyLoginControl();
					DestroyChangePasswordControl();

					ShowHelpControl(FtdConfigStepEnum.enCreateComputerForLocal);
					m_nCurrentActiveItem	= FtdConfigurationSteps.enCreateComputerAccountForLocal;
					Run.Enabled				= true;
				}
			}
			catch (Exception)
			{
			}
		
		}
		/// <summary>
		/// Ends the wizard when the change-password screen is cancelled on either login step; at
		/// any other state it does nothing.
		/// </summary>
		public void OnCancelChangePasswordEvent(Object sender, EventArgs eventArgs)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            if (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem)
			{
				DestroyChangePasswordControl();
				TerminateApplication();
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem)
			{
				DestroyChangePasswordControl();
				TerminateApplication();
			}
			
		}
		
		/// <summary>
		/// Handles OK on the login screen for the active scope. For an existing account it verifies
		/// the credentials: enPasswordExpired swaps in the change-password screen and stops, and
		/// other failures re-enable Run and leave the screen for another try. For a new account it
		/// creates the user, adds it to the admin group and creates the anonymous logon service
		/// account, stopping at the first failure. Both paths grant the administrators ACE and then
		/// move to the computer-account step.
		/// </summary>
		public void OnOkLoginEvent(Object sender, EventArgs eventArgs)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            if (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem)
			{
				Run.Enabled		= false;

				if (false == m_oLoginStep.CreateUser ) 
				{
					string strName		= m_oLoginStep.Login;			
					string strPassword	= m_oLoginStep.Password;
			
					// VerifyCredentials writes the name and password onto m_iLoginUser, the
					// interface IsFtdUserExist bound to this scope in RunNextStep.
					FTDConfigErrors nConfigErr = VerifyCredentials(strName, strPassword);
					if (FTDConfigErrors.enPasswordExpired == nConfigErr) 
					{	
						// The change-password screen is built before the login screen is
						// destroyed, because ShowChangePasswordControl copies the user name and
						// old password from m_oLoginStep.
						ShowChangePasswordControl();
						DestroyLoginControl();

						Run.Enabled		= true;
						SetFormFocus();

						// The existing-account path backs up the scope here, before any change;
						// the new-account path was already backed up in RunNextStep before
						// WindowsLinkedGroupAdd.
						Backup(true);

						return;
					}
					else if (FTDConfigErrors.enOK != nConfigErr) 
					{
						Run.Enabled		= true;
						return;
					}

					Backup(true);
								
					nConfigErr			= BuildNewAceToGrantAdministratorsAllGrants();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}
					Run.Enabled		= true;
				}
				else
				{
					string strName		= m_oLoginStep.Login;			
					string strPassword	= m_oLoginStep.Password;
									
					// New-account chain. Each call works on the same m_iLoginUser, and a failure
					// leaves the login screen up with Run enabled; nothing here undoes the calls
					// that already succeeded.
					FTDConfigErrors nConfigErr		= AddFtdUserAccount(strName, strPassword);
					if (FTDConfigErrors.enOK != nConfigErr) 
					{
						Run.Enabled		= true;
						return;
					}

					nConfigErr			= AddUserToAdminGroup();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}

					nConfigErr			= CreateAnonymousLogonServiceAccount();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}

					nConfigErr			= BuildNewAceToGrantAdministratorsAllGrants();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}
				}
			
				// Only the login screen is removed; DestroyLoginControl uses Controls.Remove
				// rather than clearing the panel, so the computer-account help screen added next
				// is not affected by it.
				DestroyLoginControl();

				ShowHelpControl(FtdConfigStepEnum.enCreateComputer);
				// The state is set after the hidden help screen exists. Run_Click checks for
				// enCreateComputerAccountForGlobal right after btnGo_Click returns and then runs
				// RunNextStep for it.
				m_nCurrentActiveItem	= FtdConfigurationSteps.enCreateComputerAccountForGlobal;
				Run.Enabled				= true;
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem)
			{
				Run.Enabled		= false;

				if (false == m_oLoginStep.CreateUser ) 
				{
					string strName		= m_oLoginStep.Login;			
					string strPassword	= m_oLoginStep.Password;
			
					FTDConfigErrors nConfigErr = VerifyCredentials(strName, strPassword);
					if (FTDConfigErrors.enPasswordExpired == nConfigErr) 
					{	
						ShowChangePasswordControl();
						DestroyLoginControl();
						Run.Enabled		= true;
						SetFormFocus();

						Backup(false);

						return;
					}
					else if (FTDConfigErrors.enOK != nConfigErr) 
					{
						Run.Enabled		= true;
						return;
					}

					Backup(false);

					nConfigErr			= BuildNewAceToGrantAdministratorsAllGrants();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}
					Run.Enabled		= true;
				}
				else
				{
					string strName		= m_oLoginStep.Login;			
					string strPassword	= m_oLoginStep.Password;
				
					FTDConfigErrors nConfigErr		= AddFtdUserAccount(strName, strPassword);
					if (FTDConfigErrors.enOK != nConfigErr) 
					{
						Run.Enabled		= true;
						return;
					}

					nConfigErr			= AddUserToAdminGroup();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}

					nConfigErr			= CreateAnonymousLogonServiceAccount();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}

					nConfigErr			= BuildNewAceToGrantAdministratorsAllGrants();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						Run.Enabled		= true;
						return;
					}
				}
			
				DestroyLoginControl();

				ShowHelpControl(FtdConfigStepEnum.enCreateComputerForLocal);
				m_nCurrentActiveItem	= FtdConfigurationSteps.enCreateComputerAccountForLocal;
				Run.Enabled				= true;
			}
			return;
		}

		/// <summary>
		/// Ends the wizard when the login screen is cancelled on either login step; at any other
		/// state it does nothing.
		/// </summary>
		public void OnCancelLoginEvent(Object sender, EventArgs eventArgs)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            if (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem)
			{
				DestroyLoginControl();
				TerminateApplication();
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem)
			{
				DestroyLoginControl();
				TerminateApplication();
			}
			return;
		}

		private System.Windows.Forms.Label lblNext;
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            FTTraceHelper.FTTrace.TRACEENTRY();

            // Only the designer components are disposed here; step screens are disposed by their
            // Destroy helpers when they leave the panel.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Entry point. The administrator check through the COM loader comes first: a false result
		/// ends the process before any form exists, while an exception from creating or calling the
		/// loader is caught and start-up continues. An unhandled-exception handler is then
		/// attached, and a process outside the active console session gets an error box instead of
		/// the wizard.
		/// </summary>
		[STAThread]
		private static void Main()
		{
            try
            {
                string strExeFileName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                IRnaAdminLdr rnaLdr = (IRnaAdminLdr)new RnaAdminLdrClass();
                ConfigurationResClass oResClass = new ConfigurationResClass();
                string strProductName = oResClass.GetResourceString("IDS_APP_NAME");
                // The executable path and the product name from resources are passed with no
                // command line and WaitForIt false; only the returned bool is used.
                bool fIsAdmin = rnaLdr.CheckIfAdmin(strExeFileName, strProductName, null, false);
                if (!fIsAdmin)
                {
                    return;
                }
            }
            catch (Exception)
            {
            }

            FTTraceHelper.FTTrace.TRACEENTRY();
            // Add the event handler for unhandled exceptions.
            AppDomain CurrentDomain = AppDomain.CurrentDomain;
            CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler);

            // IsRunningOnConsole answers true when the session lookup fails, so only a confirmed
            // mismatch between the two sessions blocks the wizard.
            if (!IsRunningOnConsole())
            {
                DisplayConfigError oDisplayError = new DisplayConfigError();
                oDisplayError.DisplayMessageBox("IDS_FTD_CONFIG_UTILITY_TITLE",
                  "IDS_TERMINAL_CLIENT_NOT_SUPPORTED",
                  (short)MessageBoxIcon.Error);

                return;
            }


            Application.Run(new ConfigUtilWizard());
        }

		/// <summary>
		/// Run is the form's AcceptButton, so Enter also lands here. Each case first presses the
		/// visible screen's own Go, whose OK handler may advance m_nCurrentActiveItem, then
		/// re-reads the state and runs any following steps that need no input in the same click,
		/// stopping at the next visible screen or at the summary. The cases put the cursor back to
		/// the default before leaving.
		/// </summary>
		private void Run_Click(object sender, System.EventArgs e)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            this.Cursor = Cursors.WaitCursor;

			if (NUMBER_OF_CONFIGURATION_STEPS == (uint)m_nCurrentActiveItem + 1)
			{
				// At the last page rightnow.
				return;
			}

			switch (m_nCurrentActiveItem) 
			{
				case FtdConfigurationSteps.enOverview: 
					// The state is tested after btnGo_Click because OnOKOverview, the overview's
					// OkEvent handler, is where a network choice sets enSwitchToLocalForGlobal;
					// for a local-only choice that handler has already run the local login step
					// itself.
					m_oOverviewControl.btnGo_Click();
					this.Cursor = Cursors.WaitCursor;				
					
					if (FtdConfigurationSteps.enSwitchToLocalForGlobal == m_nCurrentActiveItem)
					{
						Run.Enabled = false;
						// For this step RunNextStep checks Windows administrator rights,
						// initializes security for the first scope, switches the directory server
						// to the local machine and verifies the security version.
						FTDConfigErrors nConfigErr = RunNextStep(FtdConfigurationSteps.enSwitchToLocalForGlobal);
                    
						if (FTDConfigErrors.enOK != nConfigErr) 
						{                        
							m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
							Run.Enabled = true;
							GoToSummaryStep();
                            Run.Focus();
							this.Cursor = Cursors.Default;
							return;
						}

						Run.Enabled = true;

						DestroyActiveHelpControl();

						// The state moves to the network login step before RunNextStep, so a
						// failure is reported against that step, and its value of 3 lies in the 2
						// to 6 range where GoToSummaryStep switches the server back.
						m_nCurrentActiveItem = FtdConfigurationSteps.enCreateLoginUserForGlobal;
						
						Run.Enabled = false;
						// Shows the login screen for the network scope. The user's next press of
						// Run is handled by the enCreateLoginUserForGlobal case below.
						nConfigErr = RunNextStep(m_nCurrentActiveItem);
						
						if (FTDConfigErrors.enOK != nConfigErr) 
						{
							Run.Enabled = true;		
							m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
							GoToSummaryStep();
							Run.Focus();
							this.Cursor = Cursors.Default;
							return;
						}
                        Run.Enabled = true;

						this.Cursor = Cursors.Default;

                        SetFormFocus();

					}
					this.Cursor = Cursors.Default;
					break;
				case FtdConfigurationSteps.enCreateLoginUserForGlobal: 
					// While a password must be changed, the change-password screen's Go is pressed
					// instead of the login screen's.
					if (m_bChangePasswordActive) 
					{
						m_oChangePasswordStep.btnGo_Click();
					}
					else
					{
						m_oLoginStep.btnGo_Click();
					}

					SetFormFocus();

					// Reached only when an OK handler succeeded and moved to the computer-account
					// step; a failed login leaves the state unchanged, both tests below fail, and
					// the click ends.
					if (FtdConfigurationSteps.enCreateComputerAccountForGlobal == m_nCurrentActiveItem)
					{
						Run.Enabled = false;
						// Checks whether this computer is known to the network scope, adds it if
						// not, and logs the user on.
						FTDConfigErrors nConfigErr = RunNextStep(m_nCurrentActiveItem);
                    
						if (FTDConfigErrors.enOK != nConfigErr) 
						{    
							SetFormFocus();	
                            // enPasswordExpired comes from RunNextStep when the
                            // change-password screen is active. The wizard stays on the login step
                            // with Run enabled, so the user can finish the change, instead of
                            // going to the summary.
                            if (FTDConfigErrors.enPasswordExpired == nConfigErr)
							{
								//password is expired
								Run.Enabled = true;
								this.Cursor = Cursors.Default;
								return;
							}
							m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
							GoToSummaryStep();
							Run.Focus();
							this.Cursor = Cursors.Default;                   
							return;
						}
						
						SetFormFocus();
						m_nCurrentActiveItem = FtdConfigurationSteps.enOpenUpSecurityForGlobal;   
						
						// Called for its effect of obtaining and initializing m_iSettings, which
						// the IsNewInstall test below reads; the returned code is not used here.
						nConfigErr = IsSecurityOpenedUp();
						
											   
						DestroyActiveHelpControl();
						DestroyLoginControl();

						// Only a new install gets the open-up screen. It is added hidden and its
						// Go is pressed in the block below during this same click; otherwise the
						// block below goes straight to the finish screen.
						if (m_iSettings.IsNewInstall) 
						{
							ShowOpenUpControl(FtdConfigurationSteps.enOpenUpSecurityForGlobal);
							Run.Enabled = true;
                            SetFormFocus();
                            this.Cursor = Cursors.Default;
						}
                    }

					if (FtdConfigurationSteps.enOpenUpSecurityForGlobal == m_nCurrentActiveItem)
					{
						if (m_bOpenUpActive) 
						{
							m_oOpenUpStep.btnGo_Click();
						}
						else
						{
							DestroyActiveHelpControl();

							ShowFinishNetworkConfigurationControl();

							m_nCurrentActiveItem = FtdConfigurationSteps.enSwitchToOriginalForGlobal;
						}
				
						// Reached from OnOkOpenUpEvent or from the branch above. If the open-up
						// handler failed, GoToSummaryStep has already set enSummary, so this block
						// is skipped.
						if (FtdConfigurationSteps.enSwitchToOriginalForGlobal == m_nCurrentActiveItem) 
						{
							// A default policy is created only when the scope is not a new
							// install. A new install returns enTRUE here, which makes the
							// flag false.
							bool bCreateDefaultPolicy = !(FTDConfigErrors.enTRUE == IsSecurityOpenedUp());
							FTDConfigErrors nConfigErr = m_iSettings.InstallPolicy(bCreateDefaultPolicy);
							if (FTDConfigErrors.enOK != nConfigErr) 
							{	
								Run.Enabled			= true;
								Run.Focus();

								Trace.WriteLine("m_iSettings.InstallPolicy() - Critical error raised. Stop execution.");
								m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;
								GoToSummaryStep();
                                this.Cursor = Cursors.Default;
								return;
							}
							else
							{
								// On success a line carrying the computer name and this assembly's
								// version is written to the configuration log.
								ConfigurationResClass	oResClass		= new ConfigurationResClass();
								string					strFileVersion	= Assembly.GetExecutingAssembly().GetName().Version.ToString();
								string 					strMessage		= string.Format(oResClass.GetString("IDAS_NETWORKCONFIGURED_SUCCESS"), SystemInformation.ComputerName, strFileVersion);
								m_oConfigurationClass.LogMessage(false, strMessage);
							}
						
							// Switches the directory server back to the original machine and
							// records its name for the summary.
							Run.Enabled = false;
							nConfigErr = RunNextStep(m_nCurrentActiveItem);

							if (FTDConfigErrors.enOK != nConfigErr) 
							{
								Run.Enabled = true;						
								m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
								GoToSummaryStep();
								Run.Focus();
								this.Cursor = Cursors.Default;
								return;
							}		
							
							SetFormFocus();

							// Network only: the finish screen gives way to the summary and the
							// wizard ends at enSummary. With the local scope also chosen, the
							// local scope is initialized and the local login screen shown, all
							// within this click.
							if(!m_bConfigLocal) 
							{
								DestroyFinishNetworkConfigurationControl();

								ShowSummaryControl();
						
								Run.Text = m_strFinishButName;
                                
								m_nCurrentActiveItem = FtdConfigurationSteps.enSummary;
							}
							else
							{
								// Uninitializes the network scope and advances the enumerator to
								// the local scope. On failure the state is still
								// enSwitchToOriginalForGlobal (5), so the summary reports the
								// switch-back step, and GoToSummaryStep's 2 to 6 range test calls
								// FtdSwitchToOriginalStep once more.
								FTDConfigErrors nErr = FtdSecurityInitForLocal();
								
								if (FTDConfigErrors.enOK != nErr) 
								{
									Run.Enabled = true;
									m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
									GoToSummaryStep();
                                    this.Cursor = Cursors.Default;
									return;
								}

								Run.Enabled = true;

								DestroyFinishNetworkConfigurationControl();

								// From value 7 on, failures no longer switch the server back,
								// since 7 lies outside the 2 to 6 range.
								m_nCurrentActiveItem = FtdConfigurationSteps.enCreateLoginUserForLocal;
						
								Run.Enabled = false;
								nConfigErr = RunNextStep(m_nCurrentActiveItem);
						
								if (FTDConfigErrors.enOK != nConfigErr) 
								{
									Run.Enabled = true;
									m_nErrorStatus = FtdConfigErrorStatus.enRequestToTerminate;
									GoToSummaryStep();
									Run.Focus();
									this.Cursor = Cursors.Default;
									return;
								}
								
								Run.Enabled = true;
								SetFormFocus();
							}
							this.Cursor = Cursors.Default;
						}
					}
					this.Cursor = Cursors.Default;
					break;

				// Mirrors the network login case for the local scope, but finishes the wizard
				// itself: after the policy install the summary is shown whether or not the open-up
				// screen was used.
				case FtdConfigurationSteps.enCreateLoginUserForLocal: 
				{
					if (m_bChangePasswordActive) 
					{
						m_oChangePasswordStep.btnGo_Click();
					}
					else
					{
						m_oLoginStep.btnGo_Click();
					}

					SetFormFocus();

					if (FtdConfigurationSteps.enCreateComputerAccountForLocal == m_nCurrentActiveItem)
					{
						Run.Enabled = false;
						// For the local scope RunNextStep adds the computer on enFALSE, uses it as
						// it is on enOK and renames it on enTRUE, then logs the user on in each
						// case.
						FTDConfigErrors nConfigErr = RunNextStep(m_nCurrentActiveItem);
                    
						if (FTDConfigErrors.enOK != nConfigErr) 
						{    
                            Run.Enabled = true;
                            SetFormFocus();	
                            if (FTDConfigErrors.enPasswordExpired == nConfigErr)
							{
                                //password is expired
                                this.Cursor = Cursors.Default;
                                return;
							}
							m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;
							GoToSummaryStep();
							Run.Focus();
							this.Cursor = Cursors.Default;
							return;
						}

						// The state moves to the local open-up step before IsSecurityOpenedUp, so
						// a failure from here on is reported for that step.
						m_nCurrentActiveItem	= FtdConfigurationSteps.enOpenUpSecurityForLocal;
						// As in the network case, this obtains and initializes m_iSettings.
						// FtdSecurityInitForLocal cleared m_bIsSecurityInitialized, so
						// InitializeFTDSecuritySettings runs fresh for the local scope.
						nConfigErr = IsSecurityOpenedUp();
						
						DestroyActiveHelpControl();
						DestroyLoginControl();

						if (m_iSettings.IsNewInstall) 
						{
							ShowOpenUpControl(FtdConfigurationSteps.enOpenUpSecurityForLocal);
							
							Run.Enabled = true;
                            SetFormFocus();
                            this.Cursor = Cursors.Default;
						}
					}

					if (FtdConfigurationSteps.enOpenUpSecurityForLocal == m_nCurrentActiveItem)
					{
						if (m_bOpenUpActive) 
						{
							m_oOpenUpStep.btnGo_Click();

							// A failing OK handler has already shown the error summary.
							if (FtdConfigErrorStatus.enRequestToTerminate == m_nErrorStatus)
							{
								this.Cursor = Cursors.Default;
								return;
							}
						}


						// By now IsSecurityOpenedUp is cached and only reads SettingsStatus: a
						// status of enUndefined gives enTRUE and so bCreateDefaultPolicy false,
						// and any other status gives true.
						bool bCreateDefaultPolicy = !(FTDConfigErrors.enTRUE == IsSecurityOpenedUp());
						FTDConfigErrors nConfigErr = m_iSettings.InstallPolicy(bCreateDefaultPolicy);

						if (FTDConfigErrors.enOK != nConfigErr) 
						{	
							m_nErrorStatus		= FtdConfigErrorStatus.enRequestToTerminate;
							Run.Enabled			= true;
							Run.Focus();
							GoToSummaryStep();
							this.Cursor = Cursors.Default;

							return;
						}
						else
						{
							ConfigurationResClass	oResClass		= new ConfigurationResClass();
							string					strFileVersion	= Assembly.GetExecutingAssembly().GetName().Version.ToString();
							string 					strMessage		= string.Format(oResClass.GetString("IDAS_LOCALCONFIGURED_SUCCESS"), SystemInformation.ComputerName, strFileVersion);
							m_oConfigurationClass.LogMessage(false, strMessage);
						}

						// When OnOkOpenUpEvent has run, DestroyOpenUpControl has cleared
						// m_bOpenUpActive, so this branch shows the summary on both paths.
						if (!m_bOpenUpActive)
						{
							DestroyActiveHelpControl();

							ShowSummaryControl();
						
							Run.Text = m_strFinishButName;

							m_nCurrentActiveItem = FtdConfigurationSteps.enSummary;
						}

					}
					this.Cursor = Cursors.Default;
					break;
				}
				// Finish: removes any remaining screens, finalizes logging and the current scope,
				// and closes. Cancel is disabled meanwhile and re-enabled only if a teardown
				// throws, which leaves the summary up.
				case FtdConfigurationSteps.enSummary: 
					Cancel.Enabled = false;
				
					try 
					{
						DestroyOpenUpControl();
						DestroyActiveHelpControl();

						DestroySummaryControl();
                        // Security is uninitialized before Close() so that device management is released.
						UninitializeSecurity();
                        
						Close();
					}
					catch (Exception ge)
					{
                        FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
						Trace.WriteLine(ge.Message);
						Cancel.Enabled = true;
						this.Cursor = Cursors.Default;
						break;
					}
					this.Cursor = Cursors.Default;
					break;
				default:
					this.Cursor = Cursors.Default;
					break;
			}
		}

	

		#region Helper functions
		/// <summary>
		/// Builds the visible login screen for a scope. The admin-group contents are read from the
		/// configuration object first and handed to the screen. In create mode the minimum password
		/// length and the predefined administrator name are preset; otherwise those properties keep
		/// the screen's defaults. NetworkScopeActive is true only for enCreateLoginUserForGlobal,
		/// and unlike the help screens this one is not hidden.
		/// </summary>
		private void ShowLoginControl(bool bCreate, FtdConfigurationSteps nStep) 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();

            bool bIsWindowsAdminMember = false;
            bool bFTUserMembers = false;
            bool bWindowsUserMembers = false;
            bool bFTGroupMembers = false;
            bool bWindowsGroupMembers = false;

            m_oConfigurationClass.AdminGroupContents(
                out bIsWindowsAdminMember,
                out bFTUserMembers,
                out bWindowsUserMembers,
                out bFTGroupMembers,
                out bWindowsGroupMembers);

            m_oLoginStep = new LoginStep();

            m_oLoginStep.SetFTAdministratorsContents(
                bIsWindowsAdminMember,
                bFTUserMembers,
                bWindowsUserMembers,
                bFTGroupMembers,
                bWindowsGroupMembers);

            if (bCreate)
			{
				m_oLoginStep.PswMinLen			= GetMinPasswordLen();
				m_oLoginStep.Login				= AdministratorName;
			}

			if (FtdConfigurationSteps.enCreateLoginUserForGlobal == nStep)
			{
				m_oLoginStep.NetworkScopeActive	= true;
			}
			else
			{
				m_oLoginStep.NetworkScopeActive = false;
			}

			m_oLoginStep.CreateUser				= bCreate;

			m_oLoginStep.OkEvent				+= new EventHandler(OnOkLoginEvent);
			m_oLoginStep.CancelEvent			+= new EventHandler(OnCancelLoginEvent);

			m_oLoginStep.CreateControl();
			m_oLoginStep.Dock					= DockStyle.Fill;

			ControlsPanel.Controls.Add(m_oLoginStep);

			m_bLoginIsActive						= true;
		}
		
		/// <summary>
		/// Unhooks the handlers and removes only this screen with Controls.Remove, where the other
		/// Destroy helpers clear the whole panel. The finally block disposes and nulls m_oLoginStep
		/// on every exit, including the early return and a throw.
		/// </summary>
		private void DestroyLoginControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (!m_bLoginIsActive) 
				{
					return;
				}

				// A new delegate for the same target and method compares equal to the one added in
				// ShowLoginControl, so -= removes that earlier subscription.
				m_oLoginStep.OkEvent				-= new EventHandler(OnOkLoginEvent);
				m_oLoginStep.CancelEvent			-= new EventHandler(OnCancelLoginEvent);

				ControlsPanel.Controls.Remove(m_oLoginStep);
				m_bLoginIsActive						= false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oLoginStep) 
				{
					m_oLoginStep.Dispose();
					m_oLoginStep						= null;
				}
			}
		}

		/// <summary>
		/// Adds the finish screen at most once, returning while the flag is set, and hides it
		/// straight away. ShowLocalStepIntro mirrors m_bConfigLocal.
		/// </summary>
		private void ShowFinishNetworkConfigurationControl()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();

            try
			{
				if (m_bFinishNetworkActive) 
				{
					return;
				}

				m_oFinishNetworkControl				= new FinishConfigurationControl();

				if (m_bConfigLocal) 
				{
					m_oFinishNetworkControl.ShowLocalStepIntro			= true;
				}
				else
				{
					m_oFinishNetworkControl.ShowLocalStepIntro			= false;
				}

				m_oFinishNetworkControl.CreateControl();
				m_oFinishNetworkControl.Dock		= DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oFinishNetworkControl);

				m_bFinishNetworkActive				= true;

				m_oFinishNetworkControl.Hide();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
        }

		/// <summary>
		/// Clears every control in ControlsPanel, not only the finish screen, then disposes it in
		/// the finally block.
		/// </summary>
		private void DestroyFinishNetworkConfigurationControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (!m_bFinishNetworkActive) 
				{
					return;
				}

				ControlsPanel.Controls.Clear();
				m_bFinishNetworkActive				= false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oFinishNetworkControl) 
				{
					m_oFinishNetworkControl.Dispose();
					m_oFinishNetworkControl				= null;
				}
			}
		}

		/// <summary>
		/// Seeds the screen with the login screen's user name and old password, so it must run
		/// while m_oLoginStep still exists; OnOkLoginEvent destroys the login screen only after
		/// this call. NetworkScope is derived from the current state.
		/// </summary>
		private void ShowChangePasswordControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
                m_oChangePasswordStep					= new ChangePasswordStep();
				m_oChangePasswordStep.UserName			= m_oLoginStep.Login;
				m_oChangePasswordStep.OldPassword		= m_oLoginStep.Password;
                m_oChangePasswordStep.PswMinLen					= GetMinPasswordLen();
				m_oChangePasswordStep.NetworkScope		= (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem);

				m_oChangePasswordStep.OkEvent			+= new EventHandler(OnOkChangePasswordEvent);
				m_oChangePasswordStep.CancelEvent		+= new EventHandler(OnCancelChangePasswordEvent);

				m_oChangePasswordStep.CreateControl();
				m_oChangePasswordStep.Dock				= DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oChangePasswordStep);

				m_bChangePasswordActive					= true;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
		}

		/// <summary>
		/// Unhooks the handlers, clears the whole panel and disposes the screen in the finally
		/// block, even when the flag check returns early.
		/// </summary>
		private void DestroyChangePasswordControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (!m_bChangePasswordActive) 
				{
					return;
				}

				m_oChangePasswordStep.OkEvent			-= new EventHandler(OnOkChangePasswordEvent);
				m_oChangePasswordStep.CancelEvent		-= new EventHandler(OnCancelChangePasswordEvent);

				ControlsPanel.Controls.Clear();
				m_bChangePasswordActive					= false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oChangePasswordStep) 
				{
					m_oChangePasswordStep.Dispose();
					m_oChangePasswordStep					= null;
				}
			}
		}

		/// <summary>
		/// Builds the open-up screen, added hidden. For the network scope LockDown is preset, for
		/// the local scope OpenUp is preset true, which OnOkOpenUpEvent reads to decide on
		/// SetOpenUpSecurity; any other step value presets neither.
		/// </summary>
		private void ShowOpenUpControl(FtdConfigurationSteps nStep) 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				m_oOpenUpStep					= new OpenUpSecurityStep();

				if (FtdConfigurationSteps.enOpenUpSecurityForGlobal == nStep)
				{
					m_oOpenUpStep.NetworkScopeActive		= true;
					m_oOpenUpStep.LockDown					= true;
				}
				else if (FtdConfigurationSteps.enOpenUpSecurityForLocal == nStep)
				{
					m_oOpenUpStep.NetworkScopeActive		= false;
					m_oOpenUpStep.OpenUp					= true;
				}

				m_oOpenUpStep.OkEvent					+= new EventHandler(OnOkOpenUpEvent);
				m_oOpenUpStep.CancelEvent				+= new EventHandler(OnCancelOpenUpEvent);

				m_oOpenUpStep.CreateControl();
				m_oOpenUpStep.Dock = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oOpenUpStep);

				m_bOpenUpActive							= true;

				m_oOpenUpStep.Hide();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
        }
		
		/// <summary>
		/// Unhooks the handlers, clears the whole panel and disposes the screen. GoToSummaryStep
		/// and OnOkOpenUpEvent both call it, and the flag check makes the second call a no-op for
		/// the panel.
		/// </summary>
		private void DestroyOpenUpControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (!m_bOpenUpActive) 
				{
					return;
				}

				m_oOpenUpStep.OkEvent					-= new EventHandler(OnOkOpenUpEvent);
				m_oOpenUpStep.CancelEvent				-= new EventHandler(OnCancelOpenUpEvent);

				ControlsPanel.Controls.Clear();
				m_bOpenUpActive							= false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oOpenUpStep) 
				{
					m_oOpenUpStep.Dispose();
					m_oOpenUpStep							= null;
				}
			}

		}
		/// <summary>
		/// Shows the success summary once. The scope flags, and for a network run the server name,
		/// are set while layout is suspended. Cancel is hidden and Run moved to Cancel's spot with
		/// the finish caption, so the only button left closes the wizard through Run_Click's
		/// enSummary case.
		/// </summary>
		private void ShowSummaryControl()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (m_bSummaryControlActive) 
				{
					return;
				}
                
				m_oSummaryControl	= new SummaryControl();

				m_oSummaryControl.SuspendSummaryLayout	= true;
				
				m_oSummaryControl.ResetCaseIsActive		= false;

				m_oSummaryControl.NetworkConfigured     = m_bConfigNetwork;
				m_oSummaryControl.LocalConfigured       = m_bConfigLocal;

				if (m_bConfigNetwork) 
				{
					m_oSummaryControl.DirectoryServerMachine	= m_strOriginalServerComputer;
				}

				m_oSummaryControl.SuspendSummaryLayout	= false;

				m_oSummaryControl.CreateControl();
				m_oSummaryControl.Dock = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oSummaryControl);
				Point pnt	= Cancel.Location;	
				Cancel.Enabled	= false;
				Cancel.Hide();
				Run.Location	= new Point(pnt.X, pnt.Y);				
				Run.Enabled		= true;
				
				Run.Text		= m_strFinishButName;

                Run.Focus();

				ConfigurationResClass	oResClass	= new ConfigurationResClass();

				lblNext.Text		= oResClass.GetStepDescription("IDS_FINISH_INSTRACTIONS");
				lblNext.Enabled		= true;
				lblNext.Show();

				m_bSummaryControlActive					= true;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
        }

		/// <summary>
		/// Error form of the summary: the same button layout, but with the given error text and no
		/// server name.
		/// </summary>
		private void ShowSummaryControl(string	strCustomStringToShow)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (m_bSummaryControlActive) 
				{
					return;
				}
                
				m_oSummaryControl	= new SummaryControl();

				m_oSummaryControl.SuspendSummaryLayout	= true;
                m_oSummaryControl.ShowCustomErrorText   = true;
                m_oSummaryControl.ErrorDescription      = strCustomStringToShow;

				m_oSummaryControl.NetworkConfigured     = m_bConfigNetwork;
				m_oSummaryControl.LocalConfigured       = m_bConfigLocal;

                m_oSummaryControl.ResetCaseIsActive		= false;

				m_oSummaryControl.SuspendSummaryLayout	= false; 

				m_oSummaryControl.CreateControl();
				m_oSummaryControl.Dock = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oSummaryControl);
				Point pnt	= Cancel.Location;	
				Cancel.Enabled	= false;
				Cancel.Hide();
				Run.Location	= new Point(pnt.X, pnt.Y);				
				Run.Enabled		= true;
				
				Run.Text		= m_strFinishButName;

				Run.Focus(); 

				ConfigurationResClass	oResClass	= new ConfigurationResClass();

				lblNext.Text		= oResClass.GetStepDescription("IDS_FINISH_INSTRACTIONS");
				lblNext.Enabled		= true;
				lblNext.Show();

				m_bSummaryControlActive					= true;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
		}

		/// <summary>
		/// Clears the panel and disposes the summary; called on Finish and on Cancel at enSummary
		/// before UninitializeSecurity.
		/// </summary>
		private void DestroySummaryControl()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            try 
			{
				if (!m_bSummaryControlActive) 
				{
					return;
				}
				
				ControlsPanel.Controls.Clear();

				m_bSummaryControlActive					= false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oSummaryControl) 
				{
					m_oSummaryControl.Dispose();
					m_oSummaryControl				= null;
				}
			}
		}
	
		/// <summary>
		/// The network flag comes from the caller here, unlike the overload below, which derives it
		/// from the step.
		/// </summary>
		private void ShowHelpControl(bool bIsNetworkActive, FtdConfigStepEnum enInfoControlToShow) 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (m_bHelpScreenIsActive) 
				{
					return;
				}
				// This overload builds a screen only for enCreateComputerForLocal and
				// returns at once for every other step.
				if (FtdConfigStepEnum.enCreateComputerForLocal != enInfoControlToShow)
				{
					return;
				}

				m_oCurrInfoScreen					= new InformationDlgControl();
				
				if (bIsNetworkActive) 
				{
					m_oCurrInfoScreen.NetworkScopeActive = true;
				}
				else
				{
					m_oCurrInfoScreen.NetworkScopeActive = false;
				}

				m_oCurrInfoScreen.ConfigStep = enInfoControlToShow;
				m_oCurrInfoScreen.CreateControl();
				m_oCurrInfoScreen.Dock = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oCurrInfoScreen);
				
				m_bHelpScreenIsActive				= true;

				m_oCurrInfoScreen.Hide();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
        }
		
		/// <summary>
		/// Adds a hidden information screen for the given step and returns without change if one is
		/// already up, so the previous help screen must be destroyed first. NetworkScopeActive is
		/// true for enCreateComputer, false for enCreateComputerForLocal, and left at the control's
		/// default for any other step.
		/// </summary>
		private void ShowHelpControl(FtdConfigStepEnum enInfoScreenToShow) 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (m_bHelpScreenIsActive) 
				{
					return;
				}

				m_oCurrInfoScreen					= new InformationDlgControl();

				m_oCurrInfoScreen.ConfigStep		= enInfoScreenToShow;
				if (FtdConfigStepEnum.enCreateComputer == enInfoScreenToShow)
				{
					m_oCurrInfoScreen.NetworkScopeActive	= true;
				}
				else if (FtdConfigStepEnum.enCreateComputerForLocal == enInfoScreenToShow)
				{
					m_oCurrInfoScreen.NetworkScopeActive	= false;
				}

				m_oCurrInfoScreen.CreateControl();
				m_oCurrInfoScreen.Dock = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oCurrInfoScreen);
				
				m_bHelpScreenIsActive				= true;

				m_oCurrInfoScreen.Hide();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
		}

		/// <summary>
		/// Like the overload above, but the screen shows the given custom error text, and
		/// NetworkScopeActive is not set.
		/// </summary>
		private void ShowHelpControl(string strCustomStringToShow, FtdConfigStepEnum enInfoScreenToShow)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (m_bHelpScreenIsActive) 
				{
					return;
				}
                
				m_oCurrInfoScreen					= new InformationDlgControl();

                m_oCurrInfoScreen.ShowCustomErrorText = true;
                m_oCurrInfoScreen.ErrorDescription      = strCustomStringToShow;

				m_oCurrInfoScreen.ConfigStep		= enInfoScreenToShow;
				m_oCurrInfoScreen.CreateControl();
				m_oCurrInfoScreen.Dock = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oCurrInfoScreen);
				
				m_bHelpScreenIsActive				= true;

				m_oCurrInfoScreen.Hide();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
		}

		/// <summary>
		/// When a help screen is flagged, this clears the whole panel, so it must be called before
		/// the next screen is added, not after; the finally block disposes m_oCurrInfoScreen on
		/// every exit.
		/// </summary>
		private void DestroyActiveHelpControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            try 
			{
				if (!m_bHelpScreenIsActive) 
				{
					return;
				}

				ControlsPanel.Controls.Clear();
				m_bHelpScreenIsActive				= false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oCurrInfoScreen) 
				{
					m_oCurrInfoScreen.Dispose();
					m_oCurrInfoScreen					= null;
				}
			}
		}

		/// <summary>
		/// Builds the visible overview screen and hooks OK, Cancel and the two Next events that let
		/// it turn Run and the hint label on and off. It does not check its flag first, so it runs
		/// once, from Load.
		/// </summary>
		private void ShowOverviewControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				m_oOverviewControl					= new OverviewControl();

				m_oOverviewControl.OkEvent			+= new EventHandler(OnOKOverview);
				m_oOverviewControl.CancelEvent		+= new EventHandler(OnCancelOverview);
				m_oOverviewControl.EnableNextEvent	+= new EventHandler(OnEnableNextEvent);
				m_oOverviewControl.DisableNextEvent	+= new EventHandler(OnDisableNextEvent);

				m_oOverviewControl.CreateControl();
				m_oOverviewControl.Dock				 = DockStyle.Fill;

				ControlsPanel.Controls.Add(m_oOverviewControl);
				m_bOverviewControlActive			 = true;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
		}
		
		/// <summary>
		/// Unhooks all four handlers, clears the panel and disposes the overview. OnOKOverview and
		/// GoToSummaryStep may both call it; the flag check makes the second call skip the panel.
		/// </summary>
		private void DestroyOverviewControl() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (!m_bOverviewControlActive) 
				{
					return;
				}
					
				m_oOverviewControl.OkEvent			-= new EventHandler(OnOKOverview);
				m_oOverviewControl.CancelEvent		-= new EventHandler(OnCancelOverview);
				m_oOverviewControl.EnableNextEvent	-= new EventHandler(OnEnableNextEvent);
				m_oOverviewControl.DisableNextEvent	-= new EventHandler(OnDisableNextEvent);

				ControlsPanel.Controls.Clear();
				m_bOverviewControlActive			 = false;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				throw;
			}
			finally
			{
				if (null != m_oOverviewControl) 
				{
					m_oOverviewControl.Dispose();
					m_oOverviewControl					= null;
				}
			}
		}

        #endregion

		#region Cancel/Run/Back buttons workaround

		/// <summary>
		/// Draws a dark line at y 0 and a light line at y 1 across the panel's width, giving an
		/// etched separator above the buttons.
		/// </summary>
		private void Bottompanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    

            e.Graphics.DrawLine(
					  SystemPens.ControlDark
					, 0
					, 0
					, ((System.Windows.Forms.Panel)sender).Width
					, 0);

			e.Graphics.DrawLine(
					  SystemPens.ControlLightLight
					, 0
					, 1
					, ((System.Windows.Forms.Panel)sender).Width
					, 1);
		}

		/// <summary>
		/// Cancel is also the form's CancelButton, so Esc lands here. When a step screen is in
		/// front, that screen's own Cancel is pressed and the teardown is left to its cancel
		/// handling; the !m_bHelpScreenIsActive tests skip states whose only screen is a hidden
		/// help screen. At enSummary it finalizes and closes, and anywhere else it asks for
		/// confirmation and calls TerminateApplication on Yes.
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
        {
            FTTraceHelper.FTTrace.TRACEENTRY();    

            DialogResult rslt;
			if (FtdConfigurationSteps.enOverview == m_nCurrentActiveItem)
			{
				m_oOverviewControl.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem && m_bChangePasswordActive) 			
			{
				m_oChangePasswordStep.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem && !m_bHelpScreenIsActive) 			
			{
				m_oLoginStep.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem && m_bChangePasswordActive) 			
			{
				m_oChangePasswordStep.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem && !m_bHelpScreenIsActive)
			{
				m_oLoginStep.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enOpenUpSecurityForGlobal == m_nCurrentActiveItem && !m_bHelpScreenIsActive)
			{
				m_oOpenUpStep.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enOpenUpSecurityForLocal == m_nCurrentActiveItem && !m_bHelpScreenIsActive)
			{
				m_oOpenUpStep.btnCancel_Click();
			}
			else if ( FtdConfigurationSteps.enSummary == m_nCurrentActiveItem )
			{
                DestroySummaryControl();
                UninitializeSecurity();
                Close();
			}
			else
			{
				// Otherwise ask user for the confirmation ...
				ConfigurationResClass		oResClass		= new ConfigurationResClass();
				string							strCancelWizard = oResClass.GetResourceString("IDS_CANCEL_CONFIRMATION");

				rslt = MessageBox.Show(this,strCancelWizard, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (DialogResult.No == rslt) 
				{
					return;
				}
				TerminateApplication();
			}
		}		
	
		/// <summary>
		/// Disables both buttons, then undoes what the current state needs: for values 2 to 6 the
		/// directory server is switched back, and for any value above 1 logging and the current
		/// scope are finalized. At enOpenUpSecurityForGlobal (4) both run; at
		/// enCreateLoginUserForLocal (7) only the uninitialize runs; at enOverview (0) the form
		/// just closes. The returned codes are not checked.
		/// </summary>
		private void TerminateApplication() 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try
			{
				Run.Enabled = false;
				Cancel.Enabled = false;

				if ((uint)FtdConfigurationSteps.enSwitchToLocalForGlobal < (uint)m_nCurrentActiveItem && (uint)FtdConfigurationSteps.enCreateComputerAccountForLocal >= (uint)m_nCurrentActiveItem)
				{
					FtdSwitchToOriginalStep();
				}

				// Its possible that this can crash
				// eg. during opening up network security.
				if ((uint)FtdConfigurationSteps.enSwitchToLocalForGlobal < (uint)m_nCurrentActiveItem)
				{
					UninitializeSecurity();
				}
					
				Close();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
			}
		}
		#endregion

		/// <summary>
		/// Removes the screen the current state shows, then shows the summary and sets enSummary.
		/// With m_nErrorStatus at enRequestToTerminate it first switches the server back for states
		/// 2 to 6 and builds the error text from the failed step's description, so callers must
		/// call it while the state still names the failed step.
		/// </summary>
		private void GoToSummaryStep()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            //clean latest visible screen
            if (FtdConfigurationSteps.enOverview == m_nCurrentActiveItem) 
			{
				DestroyOverviewControl();
			}
			else if (FtdConfigurationSteps.enSwitchToLocalForGlobal == m_nCurrentActiveItem) 
			{
				DestroyActiveHelpControl();
			}
			else if (FtdConfigurationSteps.enCreateComputerAccountForGlobal == m_nCurrentActiveItem) 
			{
				DestroyActiveHelpControl();
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem) 
			{
				DestroyActiveHelpControl();
			}
			else if (FtdConfigurationSteps.enOpenUpSecurityForGlobal == m_nCurrentActiveItem) 
			{
				if (m_bOpenUpActive) 
				{
					DestroyOpenUpControl();
				}
				else
				{
					DestroyActiveHelpControl();
				}
			}
			else if (FtdConfigurationSteps.enSwitchToOriginalForGlobal == m_nCurrentActiveItem) 
			{
				DestroyFinishNetworkConfigurationControl();
			}
			else if (FtdConfigurationSteps.enCreateComputerAccountForLocal == m_nCurrentActiveItem) 
			{
				DestroyActiveHelpControl();
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem) 
			{
				// On the local login step the previous screen depends on the path: a help screen
				// after a network pass, or the overview when local was the only choice.
				if (m_bConfigNetwork)
				{
					DestroyActiveHelpControl();
				}
				else
				{
					DestroyOverviewControl();
				}
			}
			else if (FtdConfigurationSteps.enOpenUpSecurityForLocal == m_nCurrentActiveItem) 
			{
				if (m_bOpenUpActive) 
				{
					DestroyOpenUpControl();
				}
				else
				{
					DestroyActiveHelpControl();
				}
			}
            // dummy call to make sure recources are initialized;
            ConfigurationResClass resClass		= new ConfigurationResClass();

            if (FtdConfigErrorStatus.enRequestToTerminate == m_nErrorStatus)
			{
				Run.Enabled		= false;
				Cancel.Enabled  = false;
				
				// clean services accounts if needed
				if ((uint)FtdConfigurationSteps.enSwitchToLocalForGlobal < (uint)m_nCurrentActiveItem && (uint)FtdConfigurationSteps.enCreateComputerAccountForLocal >= (uint)m_nCurrentActiveItem)
				{
					FtdSwitchToOriginalStep();
				}

				// enSummary and unlisted states give null, which leads to the plain
				// CONFIG_NO_RESOURCE_STRING_FOUND text in the summary.
				string strCurrentStepDesc = CurrentStepDescription();
   
				if (strCurrentStepDesc == null)
				{
					ShowSummaryControl(CONFIG_NO_RESOURCE_STRING_FOUND);
					Run.Enabled = true;
				}
				else
				{
					string strErrMessage = FormatErrorMessageForSummary(strCurrentStepDesc);

					ShowSummaryControl(strErrMessage);
					Run.Enabled = true;
				}
			}
			else
			{
				ShowSummaryControl();
				Run.Enabled = true;
			}

			m_nCurrentActiveItem	= FtdConfigurationSteps.enSummary;
		}

		/// <summary>
		/// Fills the IDS_ERROR_SUMMARY_INFO_PER_SCOPE template with seven arguments, ordered by
		/// where the failure happened. For states up to enSwitchToOriginalForGlobal (5) the error
		/// parts come first and the last two slots get no text. For later states the early slots
		/// report the network pass, as configured with its server location or as not configured,
		/// and the error parts follow. A failure at enCreateComputerAccountForGlobal (2) takes the
		/// first form; one at enCreateLoginUserForLocal (7) with network chosen takes the second.
		/// </summary>
		private string FormatErrorMessageForSummary(string strStepDesc)
        {
            FTTraceHelper.FTTrace.TRACEENTRY();    
            string					strSummary          = CONFIG_NO_RESOURCE_STRING_FOUND;
        
			try 
			{
				ConfigurationResClass	oResClass			= new ConfigurationResClass();
				string					strNetworkMessage	= null;
				    
				if (m_bConfigNetwork) 
				{
					if (IsFTDServerOnLocalComputer())
					{
						strNetworkMessage = string.Format(oResClass.GetStepDescription("IDS_SUCCESS_CONFIG_INFO_SERVER_LOCATION"),
							oResClass.GetStepDescription("IDS_SUCCESS_CONFIG_NETWORK_LOCALHOST_LOCATION"));
					}
					else
					{
						strNetworkMessage = string.Format(oResClass.GetStepDescription("IDS_SUCCESS_CONFIG_INFO_SERVER_LOCATION"),
							string.Format(oResClass.GetStepDescription("IDS_SUCCESS_CONFIG_NETWORK_REMOTE_LOCATION"), m_strOriginalServerComputer));
					}
				}

				string strErrorMessage	= string.Format(
											oResClass.GetStepDescription("IDS_NOT_SUCCESSFUL_CONFIG_INFO"),
											oResClass.GetStepDescription("IDS_NOT_SUCCESSFUL_ERROR_INFO"));
				
				string strStepDescription = string.Format(
											oResClass.GetStepDescription("IDS_NOT_STEP_ERROR_INFO"),
															strStepDesc);
				
				// m_strLastErrorMessage is used as it stands, while the configuration object's
				// message, when non-null, is wrapped in IDS_NOT_DESC_ERROR_INFO and takes its
				// place.
				string strDetailedMessage = m_strLastErrorMessage;
				
				if (m_oConfigurationClass != null && m_oConfigurationClass.LastErrorMessage != null)
				{
					strDetailedMessage = string.Format(
											oResClass.GetStepDescription("IDS_NOT_DESC_ERROR_INFO"), 
											m_oConfigurationClass.LastErrorMessage);
				}
				
				string strNotSuccessfullConfigInfoShort = oResClass.GetStepDescription("IDS_NOT_SUCCESSFUL_CONFIG_INFO_SHORT");

				const string	createSummary = "";

				if (m_nCurrentActiveItem <= FtdConfigurationSteps.enSwitchToOriginalForGlobal) 
				{
					// case we failed in the network scope configuration
					strSummary = string.Format( oResClass.GetStepDescription("IDS_ERROR_SUMMARY_INFO_PER_SCOPE")
						, strStepDesc
						, strErrorMessage
						, strStepDescription
						, strDetailedMessage
						, strNotSuccessfullConfigInfoShort
						, createSummary
						, createSummary
					);
				}
				else 
				{
					// case we failed in the local scope configuration
					strSummary	= string.Format( 
						oResClass.GetStepDescription("IDS_ERROR_SUMMARY_INFO_PER_SCOPE")
						, strStepDesc
										
						,	(m_bConfigNetwork) ? oResClass.GetStepDescription("IDS_SUCCESS_CONFIG_INFO")
												: oResClass.GetStepDescription("IDS_SUMMARY_NOT_CONFIGURED_STEP_DESC")
						
						,	(m_bConfigNetwork) ? strNetworkMessage
												: createSummary
										
						,	createSummary
						,	strErrorMessage
						,	strStepDescription
						,	strDetailedMessage);
				}
			}
			catch(System.Exception e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				throw;
			}
			return strSummary;
		}

		/// <summary>
		/// A null server name counts as local. Otherwise the name is upper-cased and compared with
		/// the upper-cased WMI computer name or with LOCALHOST, so a stored host1 matches a local
		/// name HOST1. When the WMI lookup gave null, only LOCALHOST can match.
		/// </summary>
		private bool IsFTDServerOnLocalComputer()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            string strComputer	= LocalComputerName;

			if (m_strOriginalServerComputer == null)
			{
				return true;
			}

			string strOriginalServerComputer = m_strOriginalServerComputer.ToUpper();
			if (strOriginalServerComputer == strComputer || strOriginalServerComputer == "LOCALHOST")
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads Name from Win32_ComputerSystem through WMI; with several instances the last one
		/// wins. No instance leaves null, whose ToUpper throws into the catch, so both that case
		/// and any WMI error give null.
		/// </summary>
		private string LocalComputerName
		{
			get
			{
				FTTraceHelper.FTTrace.TRACEENTRY();

				string strComputer;
				try
				{
					strComputer		= null;

					ObjectQuery		oQuery	= new ObjectQuery("select * from Win32_ComputerSystem");
					ManagementObjectSearcher		oSearcher	= new ManagementObjectSearcher(oQuery);
					foreach (ManagementObject oMO in oSearcher.Get())
					{
						strComputer		= (string)oMO["Name"];
					}

					return strComputer.ToUpper();

				}
				catch(Exception ge)
				{
                    FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                    Trace.WriteLine(ge.Message);
					return	null;
				}
			}
		}

		/// <summary>
		/// Maps the state to its step-description resource for the summary; each state maps to a
		/// single key, and enSummary has none.
		/// </summary>
		private string CurrentStepDescription()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();

            ConfigurationResClass		oResClass	= new ConfigurationResClass();

			if (FtdConfigurationSteps.enOverview == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_OVERVIEW_DESC");
			}
			else if (FtdConfigurationSteps.enSwitchToLocalForGlobal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_CONNECT_TO_LOCAL_DIR_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForGlobal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_LOG_ON_USER_TO_GLOBAL_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enCreateComputerAccountForGlobal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_CREATE_COMPUTER_ACCOUNT_FOR_GLOBAL_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enOpenUpSecurityForGlobal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_SET_PERMISSION_FOR_GLOBAL_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enSwitchToOriginalForGlobal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_CONNECT_TO_ORIGINAL_DIR_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enCreateLoginUserForLocal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_LOG_ON_USER_TO_LOCAL_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enCreateComputerAccountForLocal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_CREATE_COMPUTER_ACCOUNT_FOR_LOCAL_STEP_DESC");
			}
			else if (FtdConfigurationSteps.enOpenUpSecurityForLocal == m_nCurrentActiveItem) 
			{
				return oResClass.GetStepDescription("IDS_SET_PERMISSION_FOR_LOCAL_STEP_DESC");
			}

			return null; 
		}
		/// <summary>
		/// Shows the overview first, then checks the XML parser registration. On failure the
		/// message is shown, written to the configuration log through an object built just for
		/// that, and the wizard terminates while still at enOverview, which only closes the form.
		/// </summary>
		private void ConfigUtilWizard_Load(object sender, System.EventArgs e)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
			ShowOverviewControl();
			
			// Set the next button instruction label to the current active screen
			ConfigurationResClass		oResClass	= new ConfigurationResClass();

			lblNext.Text			= oResClass.GetStepDescription("IDS_CONTINUE_INSTRACTIONS"); 

			// Check for MSXML3.dll to be registered, so we can continue.

			if (false == CheckForMSXML3Dll())
			{
				StringBuilder strMessage = new StringBuilder(oResClass.GetResourceString("IDS_MSXML3_NO_REGISTERED_ERROR"));
				strMessage.Append("\n\n");
				strMessage.Append(oResClass.GetResourceString("IDS_MSXML3_NO_REGISTERED_CORRECT"));
				strMessage.Append(oResClass.GetResourceString("IDES_RUNFTDCW_CORRECTION"));
				strMessage.Append("\n");
				strMessage.Append(oResClass.GetResourceString("IDES_REGISTERCOM_CORRECTION"));

				MessageBox.Show(null, strMessage.ToString(), 
					            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Question);

				FTDConfigurationClassConstruct();
				if (null != m_oConfigurationClass)
				{
					m_oConfigurationClass.LogMessage(true, strMessage.ToString());
				}

				DestroyOverviewControl();
				TerminateApplication();
			}                       
		}

		/// <summary>
		/// Returns true only when the MSXML3_REGISTRY_KEY key exists, holds a value named 3.0, and
		/// the MSXML4_REGISTRY_KEY key also exists; a missing piece at any point gives false.
		/// </summary>
		private bool CheckForMSXML3Dll()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();      
			using (Microsoft.Win32.RegistryKey	msxml3Key	= Microsoft.Win32.Registry.LocalMachine.OpenSubKey(MSXML3_REGISTRY_KEY))
			{
				if (msxml3Key == null)
				{
					return false;
				}

				object	verKey	= msxml3Key.GetValue("3.0");
				if (verKey == null)
				{
					return false;
				}

				using (Microsoft.Win32.RegistryKey	msxml4Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(MSXML4_REGISTRY_KEY))
				{
					if (msxml4Key != null)
					{
						return true;
					}

					return false;
				}
			}
		}

        /// <summary>
        /// Reads the UserExist attribute of the root Configuration element from
        /// CONFIGURATION_FILE_NAME: 0 gives bUserExists false and any other value true. A missing
        /// file is replaced by CONFIGURATION_FILE_TEXT saved under that name, leaving the flag
        /// false. Any other load or parse error, including a missing Configuration element, is
        /// logged and leaves it false. XmlResolver is null, so no external resources are resolved
        /// while loading.
        /// </summary>
        private void ConfigurePrototype()
        {
            FTTraceHelper.FTTrace.TRACEENTRY();         
            try
            {
                bUserExists = false;
                XmlDocument xoConfig = new XmlDocument();
                xoConfig.XmlResolver = null;
                try
                {
                    xoConfig.Load(CONFIGURATION_FILE_NAME);
                    XmlNode node = xoConfig.SelectSingleNode("Configuration");
                    XmlElement configElement = node as XmlElement;
                    string userExist = configElement.GetAttribute("UserExist");
                    if (userExist == "0")
                        bUserExists = false;
                    else
                        bUserExists = true;
                    return;
                }
                catch (FileNotFoundException fnfe)
                {
                    FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(fnfe, null);
                    Trace.WriteLine(fnfe.Message);
                }
                catch (Exception er)
                {
                    FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(er, null);
                    Trace.WriteLine(er.Message);
                    return;
                }
                try
                {
                    xoConfig.LoadXml(CONFIGURATION_FILE_TEXT);
                }
                catch (Exception loadXmlEx)
                {
                    FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(loadXmlEx, null);
                    Trace.WriteLine(loadXmlEx.Message);
                    return;
                }
                try
                {
                    xoConfig.Save( CONFIGURATION_FILE_NAME );
                }
                catch( Exception saveEx )
                {
                    FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(saveEx, null);
                    Trace.WriteLine(saveEx.Message);
                    return;
                }
            }
            catch (Exception ge)
            {
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
            }
        }

		/// <summary>
		/// Compares the process's session ID with the active console session. The result starts
		/// true, so a failed ProcessIdToSessionId call or any exception counts as the console. On
		/// OS version 5.0 the console session is taken as 0 rather than calling
		/// WTSGetActiveConsoleSessionId.
		/// </summary>
		private static bool IsRunningOnConsole()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
			bool result = true;
			try
			{
				UInt32 id;
				
				if ( ProcessIdToSessionId(GetCurrentProcessId(), out id) )
				{						
					UInt32 console;
					OperatingSystem os = Environment.OSVersion;
					if (os.Version.Major == 5 && os.Version.Minor == 0)
					{
						console = 0;  // this is OS version where to use 0
					}
					else
					{
						console = WTSGetActiveConsoleSessionId();
					}
					if ( console != id )
					{	
						result = false;
					}
				}
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
				Trace.WriteLine(ge.Message);
			}
			return result;
		}

		#region account wrappers

		/// <summary>
		/// Predefined user name preset on the login screen in create mode; it is read from
		/// resources on each access.
		/// </summary>
		private string AdministratorName
		{
			get
			{
                FTTraceHelper.FTTrace.TRACEENTRY();    
                ConfigurationResClass		oResClass	= new ConfigurationResClass();
				return oResClass.GetStepDescription("IDS_ADMIN_PREDEFINED_USER_NAME");
			}
		}
		/// <summary>
		/// Builds the configuration object if needed, takes its scope enumerator and, right after
		/// Reset, uses Current without MoveNext as the scope for the network pass. COM failures map
		/// to enCriticalCOMError and anything else to enCriticalError.
		/// </summary>
		private FTDConfigErrors FtdSecurityInitialization()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
			try 
			{
				FTDConfigurationClassConstruct(); 

				IEnumFTDScopesCLSID oEnumStart = m_oConfigurationClass;

				m_iScopeEnum					= oEnumStart.ScopeCLSIDEnumerator;
				m_iScopeEnum.Reset();

				FTD_SCOPE_INFO oInfo		= (FTD_SCOPE_INFO)m_iScopeEnum.Current;
				m_oConfigurationClass.InitializeForCurrentScope(oInfo.m_strGUID, this);
                // Logging is started after the scope is initialized. UninitializeSecurity finalizes
                // logging before uninitializing the scope.
                m_oConfigurationClass.LoggingInitialize();
 
                return FTDConfigErrors.enOK;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Uses m_iSwitchToLocal, which FtdSwitchToLocalStep set; if that never ran, the null
		/// access lands in the general catch and gives enCriticalError. The server name is recorded
		/// whenever the switch call does not throw, whatever code it returns.
		/// </summary>
		private FTDConfigErrors FtdSwitchToOriginalStep()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{				
				FTDConfigErrors	nConfigErr			= m_iSwitchToLocal.SwitchFromLocalToOriginalMachine();

				m_strOriginalServerComputer	= m_iSwitchToLocal.FTDServerMachineName;

				return nConfigErr;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Runs the version check for the current scope's GUID. Unlike most wrappers here, it also
		/// keeps the exception text in m_strLastErrorMessage for the summary.
		/// </summary>
		private FTDConfigErrors VerifySecurityVersion()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{				
				IFTDVersionVerification iVerification = m_oConfigurationClass;

				FTD_SCOPE_INFO oScopeInfo		= (FTD_SCOPE_INFO)m_iScopeEnum.Current;
				return iVerification.RunVerification(oScopeInfo.m_strGUID);
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				m_strLastErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                m_strLastErrorMessage = ge.Message;
				return FTDConfigErrors.enCriticalError;
			}
		}
 
		private FTDConfigErrors FtdSwitchToLocalStep()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				// Stored in the field so FtdSwitchToOriginalStep can switch back later on the same
				// interface.
				m_iSwitchToLocal					= m_oConfigurationClass;
			
				if (null == m_iSwitchToLocal) 
				{
					// Null only when no configuration class was built.
					// The explicit check only adds a path to the catch-all below.
					throw new NullReferenceException();
				}

				FTDConfigErrors	nConfigErr			= m_iSwitchToLocal.SwitchToLocalMachine();
				if (FTDConfigErrors.enOK != nConfigErr)
				{	
					// A non-success switch is turned into an exception, so every failure here
					// returns enCriticalError rather than the original code.
					throw new FTDConfigurationException();
				}

				return FTDConfigErrors.enOK;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
                return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Three-way result: enFALSE when there is no account yet, enTRUE when one exists, and a
		/// critical code on failure; RunNextStep branches on all three.
		/// </summary>
		private FTDConfigErrors IsFtdUserExist()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				// Also sets the shared m_iLoginUser that every later account call in this class
				// works through.
				m_iLoginUser			= m_oConfigurationClass;

				if (null == m_iLoginUser) 
				{
					throw new FTDConfigurationException();
				}

				FTD_SCOPE_INFO oInfo	= (FTD_SCOPE_INFO)m_iScopeEnum.Current;

				// The login interface is bound to the current scope's GUID before its Status is
				// read. Anything but enFALSE is reported as enTRUE.
				FTDConfigErrors nConfigErr = m_iLoginUser.InitializeIFTDLoginUser(oInfo.m_strGUID);
				
				if (FTDConfigErrors.enOK != nConfigErr) 
				{
					throw new FTDConfigurationException();
				}

				FTDAddLoginUserStatus nAddLoginUserStatus = m_iLoginUser.Status;

				if (FTDAddLoginUserStatus.enNewUser == nAddLoginUserStatus)
				{
					return FTDConfigErrors.enFALSE;
				}

				return FTDConfigErrors.enTRUE;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}

		}

		/// <summary>
		/// Asks the login interface for the minimum password length, assigning m_iLoginUser first
		/// when needed. Any failure, including a missing configuration object, gives
		/// FT_PSW_MIN_LENG_DEFAULT, which is 6.
		/// </summary>
		private int GetMinPasswordLen()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				if (null == m_iLoginUser) 
				{
					// Try to get min length security policy from FTD
					m_iLoginUser = m_oConfigurationClass;

					if (null == m_iLoginUser) 
					{
						throw new FTDConfigurationException();
					}
				}

				return m_iLoginUser.GetMinPasswordLength();
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FT_PSW_MIN_LENG_DEFAULT;
			}
		}

		/// <summary>
		/// Backs up the network or local scope at most once per run. The guard flag is set only
		/// after the call returns, so a backup that throws is tried again next time; nothing is
		/// caught here, so the caller's handling applies. The backup path that comes back is not
		/// used.
		/// </summary>
		private void Backup(bool bIsNetwork)
		{
            if (bIsNetwork)
			{
				if (false == m_bBackupNetwork) 
				{
					string	strBackupPath;

					m_oConfigurationClass.Backup(FTDConfigurationClass.RNA_GLOBAL_SCOPE_CLSID, BACKUPDESCRIPTION, out  strBackupPath);

					m_bBackupNetwork = true;
				}
			}
			else
			{
				if (false == m_bBackupLocal) 
				{
					string	strBackupPath;

					m_oConfigurationClass.Backup(FTDConfigurationClass.RNA_LOCAL_SCOPE_CLSID, BACKUPDESCRIPTION, out strBackupPath);

					m_bBackupLocal = true;
				}
			}
		}

		/// <summary>
		/// Writes the name and password onto the shared login interface, where they stay set, and
		/// returns its verification code. OnOkLoginEvent treats enPasswordExpired apart from other
		/// failures.
		/// </summary>
		private FTDConfigErrors VerifyCredentials(string strName, string strPassword) 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				m_iLoginUser.FtdUserName		= strName;
				m_iLoginUser.FtdPassword		= strPassword;

				return m_iLoginUser.VerifyForValidCredentials();
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}
		
		/// <summary>
		/// Same pattern as VerifyCredentials, but adds the account; the name and password stay set
		/// on m_iLoginUser for the calls that follow in OnOkLoginEvent.
		/// </summary>
		private FTDConfigErrors AddFtdUserAccount(string strName, string strPassword) 
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				m_iLoginUser.FtdUserName		= strName;
				m_iLoginUser.FtdPassword		= strPassword;
					
				return m_iLoginUser.AddFTDUser();
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Takes no arguments and works on the shared m_iLoginUser; OnOkLoginEvent calls it right
		/// after AddFtdUserAccount on the same instance.
		/// </summary>
		private FTDConfigErrors AddUserToAdminGroup()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				return m_iLoginUser.AddUserToAdminGroup();
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Grants the administrators ACE on whichever scope m_iScopeEnum points at, so after
		/// FtdSecurityInitForLocal it targets the local scope.
		/// </summary>
		private FTDConfigErrors BuildNewAceToGrantAdministratorsAllGrants()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{				
				FTD_SCOPE_INFO oInfo = (FTD_SCOPE_INFO)m_iScopeEnum.Current;

				return m_iLoginUser.BuildNewAceToGrantAdministratorsAllGrants(oInfo.m_strGUID);
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Called only on OnOkLoginEvent's new-account path, after the user has been added to the
		/// admin group.
		/// </summary>
		private FTDConfigErrors CreateAnonymousLogonServiceAccount()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{				
				FTD_SCOPE_INFO oInfo = (FTD_SCOPE_INFO)m_iScopeEnum.Current;
                //enumerator is no longer needed

                return m_iLoginUser.CreateAnonymousLogonServiceAccount();
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Binds the computer-account interface to the current scope and returns its init code on
		/// failure. The local scope is recognised by comparing the GUID text with
		/// RNA_LOCAL_SCOPE_CLSID using ordinal, case-sensitive string equality; it then asks
		/// IsNonLocalComputerInLocalScope, while any other scope asks IsLocalMachineInSystem.
		/// </summary>
		private FTDConfigErrors FtdIsLocalMachineInSystem()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				FTDConfigErrors	nConfigErr;				
				m_iComputerAccounts			= m_oConfigurationClass;

				FTD_SCOPE_INFO oScopeInfo	= (FTD_SCOPE_INFO)m_iScopeEnum.Current;
				nConfigErr					= m_iComputerAccounts.InitializeFTDComputer(oScopeInfo.m_strGUID);
				if (FTDConfigErrors.enOK != nConfigErr) 
				{
					return nConfigErr;
				}

				if (RNA_LOCAL_SCOPE_CLSID == oScopeInfo.m_strGUID) 
				{
					nConfigErr				= m_iComputerAccounts.IsNonLocalComputerInLocalScope();
				}
				else
				{
					nConfigErr				= m_iComputerAccounts.IsLocalMachineInSystem();
				}

				return nConfigErr;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Needs m_iComputerAccounts as bound by FtdIsLocalMachineInSystem; the code from
		/// AddComputer is passed through unchanged.
		/// </summary>
		private FTDConfigErrors CreateComputerAccount()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{				
				FTDConfigErrors nConfigErr = m_iComputerAccounts.AddComputer();

				if (FTDConfigErrors.enOK != nConfigErr)
				{
					Trace.WriteLine("Failed to add computer. Stop execution.");
				}
				
				return nConfigErr;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}
		
		/// <summary>
		/// Logs on with the credentials already set on m_iLoginUser; RunNextStep calls it last in
		/// each computer-account branch.
		/// </summary>
		private FTDConfigErrors LoginFTDUser()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				return m_iLoginUser.LoginExistingFTDUser();
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Reads the new password from the change-password screen, so it must run while that screen
		/// exists. Every exception, COM ones included, gives enCriticalError.
		/// </summary>
		private FTDConfigErrors ChangeUserPassword()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				string strPassword = m_oChangePasswordStep.NewPassword;

				return m_iLoginUser.ChangePassword(strPassword);
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		private FTDConfigErrors IsSecurityOpenedUp()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				// After the first successful initialization, the cached settings object is asked
				// for its status again rather than initialized a second time. Either way the
				// result is enTRUE or enFALSE.
				if (m_bIsSecurityInitialized) 
				{
					if (FTDSettingsStatus.enUndefined == m_iSettings.SettingsStatus)
					{
						return FTDConfigErrors.enTRUE;
					}
					else
					{
						return FTDConfigErrors.enFALSE;
					}
				}

				// m_iSettings is reassigned on every call until initialization succeeds once for
				// the scope.
				m_iSettings = m_oConfigurationClass;
				
				if (null == m_iSettings) 
				{
					Trace.WriteLine("Interface IFTDConfigureFTDSecuritySettings can not be initialized. Stop execution.");
					return FTDConfigErrors.enCriticalError;
				}

				FTDConfigErrors nConfigErr = m_iSettings.InitializeFTDSecuritySettings();

				if (FTDConfigErrors.enOK == nConfigErr)
				{
					m_bIsSecurityInitialized = true;

					if (FTDSettingsStatus.enUndefined == m_iSettings.SettingsStatus)
					{
						return FTDConfigErrors.enTRUE;
					}
					else
					{
						return FTDConfigErrors.enFALSE;
					}
				}

				// If InitializeFTDSecuritySettings returns anything other than enOK, that
				// code is replaced by enCriticalError and the flag stays false, so the next call
				// tries again.
				return FTDConfigErrors.enCriticalError;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (FTDConfigurationException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Passes OpenUpSecurity's code through. A code other than enOK is only traced here;
		/// OnOkOpenUpEvent turns it into the error summary.
		/// </summary>
		private FTDConfigErrors SetOpenUpSecurity()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				FTDConfigErrors nConfigErr = FTDConfigErrors.enOK;
				nConfigErr = m_iSettings.OpenUpSecurity();

				if (nConfigErr != FTDConfigErrors.enOK) 
				{
					Trace.WriteLine("m_iSettings.OpenUpSecurity() - Critical error raised. Stop execution.");
				}
				
				return nConfigErr;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Moves the shared configuration object from the network scope to the local one. After a
		/// network pass it uninitializes the current scope and stops on failure; on the local-only
		/// path it builds the object and resets the enumerator. Either way it then advances to the
		/// local scope, initializes it, and clears m_bIsSecurityInitialized so IsSecurityOpenedUp
		/// reinitializes settings for it.
		/// </summary>
		private FTDConfigErrors FtdSecurityInitForLocal()
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            try 
			{
				FTDConfigErrors nConfigErr = FTDConfigErrors.enOK;

				if (null != m_oConfigurationClass) 
				{
					nConfigErr = m_oConfigurationClass.UnInitializeCurrentScope();

										
					if (FTDConfigErrors.enOK != nConfigErr) 
					{
						return nConfigErr;
					}
				}
				else
				{
					FTDConfigurationClassConstruct(); 

					IEnumFTDScopesCLSID oEnumStart = m_oConfigurationClass;

					m_iScopeEnum					= oEnumStart.ScopeCLSIDEnumerator;
					m_iScopeEnum.Reset();
					FTD_SCOPE_INFO oStartInfo		= (FTD_SCOPE_INFO)m_iScopeEnum.Current;
				}
				
				// The local scope is reached by advancing the scope enumerator one position past
				// the network scope. This relies on the local scope following the network scope in
				// the enumerator's order. If there is no next scope, the method returns
				// enCriticalError.
				bool bResult = m_iScopeEnum.MoveNext();
									
				if (false == bResult) 
				{
					return FTDConfigErrors.enCriticalError;
				}

				FTD_SCOPE_INFO oInfo = (FTD_SCOPE_INFO)m_iScopeEnum.Current;
				nConfigErr = m_oConfigurationClass.InitializeForCurrentScope(oInfo.m_strGUID, this);
				m_bIsSecurityInitialized = false;

				return nConfigErr;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Runs the work of one step that needs no input and returns enOK or an error code; states
		/// it has no branch for, such as the overview, open-up and summary, return enOK untouched.
		/// The switch step checks administrator rights, initializes security, switches to the local
		/// machine and verifies the version. Login steps choose between a new and an existing
		/// account and show the login screen. Computer-account steps add, rename or reuse the
		/// computer and log the user on.
		/// </summary>
		private FTDConfigErrors RunNextStep(FtdConfigurationSteps nNextStep)
		{
			try 
			{
				FTDConfigErrors	nConfigErr = FTDConfigErrors.enOK;

				//Steps in case of Network configuration
				if (FtdConfigurationSteps.enSwitchToLocalForGlobal == nNextStep)
				{
					// A non-administrator sees the error at once, and the text is kept for the
					// summary.
					bool	bIsAdministrator = WindowAdministrator.IsAdministrator();

					if (false == bIsAdministrator) 
					{
						ConfigurationResClass oResClass		= new ConfigurationResClass();
						DisplayConfigError oError			= new DisplayConfigError();

						string strError = string.Format(oResClass.GetString("IDES_WINDOWSADMIN_ERROR"), System.Security.Principal.WindowsIdentity.GetCurrent().Name);
						oError.DisplayErrorMsgBox(strError);

						// This is constructed here only so the error text can be kept on
						// m_oConfigurationClass. If construction throws, the catch below returns
						// enCriticalError and the text is not stored.
						FTDConfigurationClassConstruct();
						if (null != m_oConfigurationClass) 
						{
							m_oConfigurationClass.LastErrorMessage = strError;
						}
						else
						{
							m_strLastErrorMessage = strError;
						}

						return FTDConfigErrors.enCriticalError;
					}

					nConfigErr				= FtdSecurityInitialization();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						return nConfigErr;
					}

					nConfigErr				= FtdSwitchToLocalStep();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						return nConfigErr;
					}

					nConfigErr				= VerifySecurityVersion();
					if (FTDConfigErrors.enOK != nConfigErr) 
					{
						return nConfigErr;
					}                   
				}
				else if (FtdConfigurationSteps.enCreateLoginUserForGlobal == nNextStep ||
					     FtdConfigurationSteps.enCreateLoginUserForLocal == nNextStep)
				{
					// Scope name, backup scope and GUID follow the step: Network and the global
					// CLSID by default, Local and the local CLSID for enCreateLoginUserForLocal.
					string	strScope	= "Network";
					bool	bIsNetwork	= true;
					string	strGuid		= FTDConfigurationClass.RNA_GLOBAL_SCOPE_CLSID;
					if (FtdConfigurationSteps.enCreateLoginUserForLocal == nNextStep)
					{
						strScope	= "Local";
						bIsNetwork	= false;
						strGuid		= FTDConfigurationClass.RNA_LOCAL_SCOPE_CLSID;
					}
					nConfigErr				= IsFtdUserExist();
					// Recorded before branching, so ShowLoginControl below opens in create mode
					// exactly when no account existed.
					m_bWasNewUserIntroduced	= (FTDConfigErrors.enFALSE == nConfigErr);

					// We Need to add a new FT Security User Account
					if (FTDConfigErrors.enFALSE == nConfigErr) 
					{
						ConfigurationResClass oResClass		= new ConfigurationResClass();
						bool	bIsAdministrator = WindowAdministrator.IsAdministrator();

						if (false == bIsAdministrator) 
						{
							DisplayConfigError oError			= new DisplayConfigError();

							string strError = string.Format(oResClass.GetString("IDES_WINDOWSADMIN_ERROR"), System.Security.Principal.WindowsIdentity.GetCurrent().Name);
							oError.DisplayErrorMsgBox(strError);
							
							if (null != m_oConfigurationClass) 
							{
								m_oConfigurationClass.LastErrorMessage = strError;
							}
							else
							{
								m_strLastErrorMessage = strError;
							}

							return FTDConfigErrors.enCriticalError;
						}
						// Only an existing configuration needs confirmation before the Windows
						// administrators are added. Cancelling returns enCriticalError, which the
						// caller turns into the error summary.
						if (false == m_oConfigurationClass.IsNewConfiguration(strGuid))
						{
							// strScope fills the query's first placeholder and two line breaks the
							// second.
							string strMessage = string.Format(oResClass.GetString("IDS_ADDWINDOWSADMIN_QUERY"), strScope,
									System.Environment.NewLine + System.Environment.NewLine);
							DialogResult dr = MessageBox.Show(Owner, strMessage, 
								oResClass.GetString("IDS_FTD_CONFIG_UTILITY_TITLE"),
								MessageBoxButtons.OKCancel);
							if (DialogResult.Cancel == dr)
							{	
								return FTDConfigErrors.enCriticalError;
							}
						} 

						// The backup comes before WindowsLinkedGroupAdd, the first change made to
						// the scope on this path.
						Backup(bIsNetwork);
						nConfigErr = m_oConfigurationClass.WindowsLinkedGroupAdd(
								FTDConfigurationClass.FTS_ADMIN_PARAM_SID_VALUE,
								strGuid,
								FTDConfigurationClass.FTS_ADMIN_PARAM_AUTH_GROUP_NAME,
								FTDConfigurationClass.WINDOWS_ADMINISTRATORS_GROUP_NAME);

						if (nConfigErr != FTDConfigErrors.enOK) 
						{
							return nConfigErr;
						}
					}
					else if (FTDConfigErrors.enTRUE != nConfigErr)
					{
						return FTDConfigErrors.enCriticalError;
					}
					// The login screen is shown visibly, so the click that got here ends with the
					// user on it.
					ShowLoginControl(m_bWasNewUserIntroduced, nNextStep);
					SetFormFocus();				
				}
				else if (FtdConfigurationSteps.enCreateComputerAccountForGlobal == nNextStep)
				{
					// enFALSE adds the computer and logs on, and enTRUE logs on directly or, while
					// a password change is pending, presses that screen's Go; any other code, enOK
					// included, is a critical error for the network scope.
					nConfigErr				= FtdIsLocalMachineInSystem();

					if (FTDConfigErrors.enFALSE == nConfigErr) 
					{
						nConfigErr				= CreateComputerAccount();
						if (nConfigErr != FTDConfigErrors.enOK) 
						{
                                    return nConfigErr;
						}

						nConfigErr				= LoginFTDUser();
					    return nConfigErr;
					}
					else if (FTDConfigErrors.enTRUE == nConfigErr)
					{
						// The password still has to be changed. The change-password screen's Go is
						// triggered, and enPasswordExpired is returned so the caller stays on
						// this step rather than logging in.
						if (m_bChangePasswordActive)
						{
							m_oChangePasswordStep.btnGo_Click();
							
							return FTDConfigErrors.enPasswordExpired;
							
						}

						nConfigErr = LoginFTDUser();
						return nConfigErr;

					}
					else
					{
						return FTDConfigErrors.enCriticalError;
					}

				}
				else if (FtdConfigurationSteps.enSwitchToOriginalForGlobal == nNextStep)
				{
					// Switch back for the network pass; FtdSwitchToOriginalStep also keeps the
					// server's name for the summary.
					nConfigErr				= FtdSwitchToOriginalStep();
					if (nConfigErr != FTDConfigErrors.enOK) 
					{
						return nConfigErr;
					}
				}
				//Steps in case of Local configuration
				else if (FtdConfigurationSteps.enCreateComputerAccountForLocal == nNextStep)
				{
					// Same pattern as the network branch, but enOK means the computer can be used
					// as it is, and enTRUE leads to RenameComputer first. If the change-password
					// screen is still up, its Go is pressed before the logon, and the logon's code
					// is returned.
					nConfigErr				= FtdIsLocalMachineInSystem();
                    
					if (FTDConfigErrors.enFALSE == nConfigErr) 
					{

						nConfigErr				= CreateComputerAccount();
						if (nConfigErr != FTDConfigErrors.enOK) 
						{
							return nConfigErr;
						}
	
						if (m_bChangePasswordActive)
						{
							m_oChangePasswordStep.btnGo_Click();
						}

						nConfigErr = LoginFTDUser();
						return nConfigErr;

					}
					else if (FTDConfigErrors.enOK == nConfigErr)
					{
						if (m_bChangePasswordActive)
						{
							m_oChangePasswordStep.btnGo_Click();
						}

						nConfigErr = LoginFTDUser();
						return nConfigErr;
					}
                    else if (FTDConfigErrors.enTRUE == nConfigErr)
                    {   // try to rename the computer                        
                        nConfigErr = m_iComputerAccounts.RenameComputer();
                        if (nConfigErr != FTDConfigErrors.enOK)
                        {
                            return nConfigErr;                        
                        }
					    if (m_bChangePasswordActive)
					    {
						    m_oChangePasswordStep.btnGo_Click();
					    }

					    nConfigErr = LoginFTDUser();
					    return nConfigErr;
                       
                    }
					else
					{
						return FTDConfigErrors.enCriticalError;
					}
				}
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}

			// Reached by the branches that fall through on success: the switch steps, the login
			// steps and states with no branch.
			return FTDConfigErrors.enOK;
		}

		/// <summary>
		/// A null configuration object, as when the wizard ends before any scope was set up, lands
		/// in the general catch and gives enCriticalError. The Finish and Cancel paths do not check
		/// the returned code.
		/// </summary>
		private FTDConfigErrors UninitializeSecurity()
		{
			try 
			{
                m_oConfigurationClass.LoggingFinalize();
                FTDConfigErrors nConfigErr = m_oConfigurationClass.UnInitializeCurrentScope();
				if (nConfigErr != FTDConfigErrors.enOK) 
				{
					return nConfigErr;
				}
				return nConfigErr;
			}
			catch (COMException e)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
                Trace.WriteLine(e.Message + " hr = " + e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch (Exception ge)
			{
                FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ge, null);
                Trace.WriteLine(ge.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Focuses Run, then moves focus into the user-name box of whichever credential screen is
		/// up; if both flags were set, the change-password screen, focused last, would win.
		/// </summary>
		private void SetFormFocus()
		{
            Run.Focus();

			if (m_bLoginIsActive) 
			{
                m_oLoginStep.SetUserNameControlFocus();
			}

			if (m_bChangePasswordActive) 
			{
                m_oChangePasswordStep.SetUserNameControlFocus();
			}
		}


		#endregion

        /// <summary>
        /// Asks FTHelpFilePath for the FTDConfigWiz .chm path and picks a topic from the current
        /// state; states without a case keep IDH_About_FTDCW. On the login steps a new-account run
        /// takes precedence over an expired password, and help is shown only when a path came back.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
		{
            FTTraceHelper.FTTrace.TRACEENTRY();    
            string strHelp;

			FTHelpFilePath("FTDConfigWiz", out strHelp, ".chm");
			
			string strTopic;

			strTopic	= IDH_About_FTDCW;

			switch(m_nCurrentActiveItem)
			{
				case FtdConfigurationSteps.enOverview:
				{
					strTopic = IDH_About_FTDCW;
					break;
				}
				case FtdConfigurationSteps.enCreateLoginUserForGlobal:
				{
					if (m_bWasNewUserIntroduced)
					{
						strTopic = IDH_Network_FTSecurity;
					}
					else if (m_bChangePasswordActive) 
					{
						strTopic = IDH_Network_expired_password;
					}
					else
					{
						strTopic = IDH_Network_reconfigure;
					}
					break;
				}

				case FtdConfigurationSteps.enOpenUpSecurityForGlobal:
				{
					strTopic = IDH_Network_access_permissions;
					break;
				}
				case FtdConfigurationSteps.enCreateLoginUserForLocal:
				{
					if (m_bWasNewUserIntroduced)
					{
						strTopic = IDH_Local_FTSecurity;
					}
					else if (m_bChangePasswordActive) 
					{
						strTopic = IDH_Local_expired_password;
					}
					else
					{
						strTopic = IDH_Local_reconfigure;
					}
					break;
				}

				case FtdConfigurationSteps.enOpenUpSecurityForLocal:
				{
					strTopic = IDH_Local_access_permissions;
					break;
				}
				case FtdConfigurationSteps.enSummary:
				{
					strTopic = IDH_Configuration_Summary;
					break;
				}
			}

			if (strHelp != null)
			{
				// Put it up as a modeless

				Help.ShowHelp(this, strHelp, strTopic);
			}
		}

		/// <summary>
		/// When the constructor throws, its message is stored in m_strLastErrorMessage for the
		/// summary and the exception is rethrown, which callers such as FtdSecurityInitialization
		/// turn into an error code.
		/// </summary>
		private void FTDConfigurationClassConstruct()
		{
			// Guards against the FTD configuration crash when selecting The None.

            if (null == m_oConfigurationClass)
			{
				try
				{
					// Built lazily and only once. Later calls return without change, so every
					// interface taken from it in this class works on this single instance.
					m_oConfigurationClass = new FTDConfigurationClass();
				}
				catch (Exception e)
				{
                    FTTraceHelper.FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
					m_strLastErrorMessage = e.Message;
					throw;
				}
			}
		}

        /// <summary>
        /// Registry paths under HKEY_LOCAL_MACHINE probed by CheckForMSXML3Dll: the first must hold
        /// a value named 3.0, the second only has to exist.
        /// </summary>
        public const string MSXML3_REGISTRY_KEY = 
            "SOFTWARE\\Classes\\CLSID\\{2933BF90-7B36-11d2-B20E-00C04F983E60}\\VersionList";

        public const string MSXML4_REGISTRY_KEY = 
            "SOFTWARE\\Classes\\CLSID\\{88d969c1-f192-11d4-a65f-0040963251e5}";

        #region Predefined GUIDs

        /// <summary>
        /// Compared as text with the current scope's GUID in FtdIsLocalMachineInSystem.
        /// </summary>
        public static string RNA_LOCAL_SCOPE_CLSID	  = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";

        #endregion

        #region Predefined strings

        /// <summary>
        /// Description passed with every Backup call, for both scopes.
        /// </summary>
        public static string BACKUPDESCRIPTION        =	"Reconfigure";
        #endregion

        #region Help file Topics

		// About FTD CW
		public static string IDH_About_FTDCW							= "IDH_About_FTDCW.htm";

		// FT Network Security
		public static string IDH_Network_FTSecurity					= "IDH_Network_FTSecurity.htm";

		// Network Access Permissions
		public static string IDH_Network_access_permissions			= "IDH_Network_access_permissions.htm";

		// FT Local Security
		public static string IDH_Local_FTSecurity						= "IDH_Local_FTSecurity.htm";

		// Local Access Permissions
		public static string IDH_Local_access_permissions				= "IDH_Local_access_permissions.htm";

		// Summary!
		public static string IDH_Configuration_Summary					= "IDH_Configuration_Summary.htm";

		// Network Security Already Configured
		public static string IDH_Network_reconfigure					= "IDH_Network_reconfigure.htm";

        // Network Security Password Expired
		public static string IDH_Network_expired_password				= "IDH_Network_expired_password.htm";

		// Local Security Already Configured
		public static string IDH_Local_reconfigure						= "IDH_Local_reconfigure.htm";

        // Local Security Password Expired
		public static string IDH_Local_expired_password				= "IDH_Local_expired_password.htm";

		#endregion

        #region RNA admin loader
        /// <summary>
        /// Dual COM interface used only by Main, where the bool from CheckIfAdmin decides whether
        /// the wizard starts.
        /// </summary>
        [ComImport]
        [Guid("88141144-3BAF-4B0E-8F84-6A743E68E25F")]
        [InterfaceType(ComInterfaceType.InterfaceIsDual)]
        interface IRnaAdminLdr
        {
            bool CheckIfAdmin(
                [In, MarshalAs(UnmanagedType.BStr)] string ExeName,
                [In, MarshalAs(UnmanagedType.BStr)] string ProductName,
                [In, MarshalAs(UnmanagedType.BStr)] string CmdLine,
                [In, MarshalAs(UnmanagedType.Bool)] bool WaitForIt);
        };

        /// <summary>
        /// The COM admin loader's class, which Main creates and casts to IRnaAdminLdr.
        /// </summary>
        [ComImport]
        [Guid("C45F09D2-94AB-4F83-AB1A-FC1D77460B45")]
        class RnaAdminLdrClass
        {
        }
		#endregion

		#region Security helpers

		/// <summary>
		/// Kernel32 imports used by IsRunningOnConsole to compare the process's session with the
		/// console session.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="GetCurrentProcessId", ExactSpelling=true)]
		private static extern UInt32 GetCurrentProcessId();

		[DllImport("Kernel32.dll", EntryPoint="WTSGetActiveConsoleSessionId", ExactSpelling=true)]
		private static extern UInt32 WTSGetActiveConsoleSessionId();

		[DllImport("Kernel32.dll", EntryPoint="ProcessIdToSessionId", ExactSpelling=true, SetLastError=true)]
		private static extern bool ProcessIdToSessionId(UInt32 dwProcessId, out UInt32 dwSessionId);

        #endregion

        #region Resource changes

        private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel Bottompanel;
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// Next and Finish button: its caption comes from resources in InitializeControls and
		/// changes to m_strFinishButName on the last screen.
		/// </summary>
		private System.Windows.Forms.Button Run;
		/// <summary>
		/// Holds the one step screen shown at a time; most Destroy helpers empty it with
		/// Controls.Clear.
		/// </summary>
		private System.Windows.Forms.Panel ControlsPanel;
        private System.Windows.Forms.Button Cancel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Attached in Main for the app domain; it shows the message and stack trace of an
        /// exception that no other handler caught.
        /// </summary>
        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs ue)
        {
            FTTraceHelper.FTTrace.TRACEENTRY();    
            Exception ex = (Exception)ue.ExceptionObject;
            
            MessageBox.Show("An exception occurred: " + "Exception: " + ex.Message + " Trace " + ex.StackTrace);
        }
        
 
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfigUtilWizard));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Bottompanel = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblNext = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.Run = new System.Windows.Forms.Button();
            this.ControlsPanel = new System.Windows.Forms.Panel();
            this.Bottompanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Bottompanel
            // 
            this.Bottompanel.AccessibleDescription = ((string)(resources.GetObject("Bottompanel.AccessibleDescription")));
            this.Bottompanel.AccessibleName = ((string)(resources.GetObject("Bottompanel.AccessibleName")));
            this.Bottompanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Bottompanel.Anchor")));
            this.Bottompanel.AutoScroll = ((bool)(resources.GetObject("Bottompanel.AutoScroll")));
            this.Bottompanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Bottompanel.AutoScrollMargin")));
            this.Bottompanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Bottompanel.AutoScrollMinSize")));
            this.Bottompanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Bottompanel.BackgroundImage")));
            this.Bottompanel.Controls.Add(this.btnHelp);
            this.Bottompanel.Controls.Add(this.lblNext);
            this.Bottompanel.Controls.Add(this.Cancel);
            this.Bottompanel.Controls.Add(this.Run);
            this.Bottompanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Bottompanel.Dock")));
            this.Bottompanel.Enabled = ((bool)(resources.GetObject("Bottompanel.Enabled")));
            this.Bottompanel.Font = ((System.Drawing.Font)(resources.GetObject("Bottompanel.Font")));
            this.Bottompanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Bottompanel.ImeMode")));
            this.Bottompanel.Location = ((System.Drawing.Point)(resources.GetObject("Bottompanel.Location")));
            this.Bottompanel.Name = "Bottompanel";
            this.Bottompanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Bottompanel.RightToLeft")));
            this.Bottompanel.Size = ((System.Drawing.Size)(resources.GetObject("Bottompanel.Size")));
            this.Bottompanel.TabIndex = ((int)(resources.GetObject("Bottompanel.TabIndex")));
            this.Bottompanel.Text = resources.GetString("Bottompanel.Text");
            this.Bottompanel.Visible = ((bool)(resources.GetObject("Bottompanel.Visible")));
            this.Bottompanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Bottompanel_Paint);
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleDescription = resources.GetString("btnHelp.AccessibleDescription");
            this.btnHelp.AccessibleName = resources.GetString("btnHelp.AccessibleName");
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHelp.Anchor")));
            this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
            this.btnHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHelp.Dock")));
            this.btnHelp.Enabled = ((bool)(resources.GetObject("btnHelp.Enabled")));
            this.btnHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnHelp.FlatStyle")));
            this.btnHelp.Font = ((System.Drawing.Font)(resources.GetObject("btnHelp.Font")));
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHelp.ImageAlign")));
            this.btnHelp.ImageIndex = ((int)(resources.GetObject("btnHelp.ImageIndex")));
            this.btnHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHelp.ImeMode")));
            this.btnHelp.Location = ((System.Drawing.Point)(resources.GetObject("btnHelp.Location")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHelp.RightToLeft")));
            this.btnHelp.Size = ((System.Drawing.Size)(resources.GetObject("btnHelp.Size")));
            this.btnHelp.TabIndex = ((int)(resources.GetObject("btnHelp.TabIndex")));
            this.btnHelp.Text = resources.GetString("btnHelp.Text");
            this.btnHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHelp.TextAlign")));
            this.btnHelp.Visible = ((bool)(resources.GetObject("btnHelp.Visible")));
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblNext
            // 
            this.lblNext.AccessibleDescription = resources.GetString("lblNext.AccessibleDescription");
            this.lblNext.AccessibleName = resources.GetString("lblNext.AccessibleName");
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext.Anchor")));
            this.lblNext.AutoSize = ((bool)(resources.GetObject("lblNext.AutoSize")));
            this.lblNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext.Dock")));
            this.lblNext.Enabled = ((bool)(resources.GetObject("lblNext.Enabled")));
            this.lblNext.Font = ((System.Drawing.Font)(resources.GetObject("lblNext.Font")));
            this.lblNext.Image = ((System.Drawing.Image)(resources.GetObject("lblNext.Image")));
            this.lblNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext.ImageAlign")));
            this.lblNext.ImageIndex = ((int)(resources.GetObject("lblNext.ImageIndex")));
            this.lblNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext.ImeMode")));
            this.lblNext.Location = ((System.Drawing.Point)(resources.GetObject("lblNext.Location")));
            this.lblNext.Name = "lblNext";
            this.lblNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext.RightToLeft")));
            this.lblNext.Size = ((System.Drawing.Size)(resources.GetObject("lblNext.Size")));
            this.lblNext.TabIndex = ((int)(resources.GetObject("lblNext.TabIndex")));
            this.lblNext.Text = resources.GetString("lblNext.Text");
            this.lblNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext.TextAlign")));
            this.lblNext.Visible = ((bool)(resources.GetObject("lblNext.Visible")));
            // 
            // (cancel button)
            // 
            this.Cancel.AccessibleDescription = resources.GetString("Cancel.AccessibleDescription");
            this.Cancel.AccessibleName = resources.GetString("Cancel.AccessibleName");
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Cancel.Anchor")));
            this.Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Cancel.BackgroundImage")));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Cancel.Dock")));
            this.Cancel.Enabled = ((bool)(resources.GetObject("Cancel.Enabled")));
            this.Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Cancel.FlatStyle")));
            this.Cancel.Font = ((System.Drawing.Font)(resources.GetObject("Cancel.Font")));
            this.Cancel.Image = ((System.Drawing.Image)(resources.GetObject("Cancel.Image")));
            this.Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Cancel.ImageAlign")));
            this.Cancel.ImageIndex = ((int)(resources.GetObject("Cancel.ImageIndex")));
            this.Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Cancel.ImeMode")));
            this.Cancel.Location = ((System.Drawing.Point)(resources.GetObject("Cancel.Location")));
            this.Cancel.Name = "Cancel";
            this.Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Cancel.RightToLeft")));
            this.Cancel.Size = ((System.Drawing.Size)(resources.GetObject("Cancel.Size")));
            this.Cancel.TabIndex = ((int)(resources.GetObject("Cancel.TabIndex")));
            this.Cancel.Text = resources.GetString("Cancel.Text");
            this.Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Cancel.TextAlign")));
            this.Cancel.Visible = ((bool)(resources.GetObject("Cancel.Visible")));
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // (Run button)
            // 
            this.Run.AccessibleDescription = resources.GetString("Run.AccessibleDescription");
            this.Run.AccessibleName = resources.GetString("Run.AccessibleName");
            this.Run.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Run.Anchor")));
            this.Run.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Run.BackgroundImage")));
            this.Run.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Run.Dock")));
            this.Run.Enabled = ((bool)(resources.GetObject("Run.Enabled")));
            this.Run.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Run.FlatStyle")));
            this.Run.Font = ((System.Drawing.Font)(resources.GetObject("Run.Font")));
            this.Run.Image = ((System.Drawing.Image)(resources.GetObject("Run.Image")));
            this.Run.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Run.ImageAlign")));
            this.Run.ImageIndex = ((int)(resources.GetObject("Run.ImageIndex")));
            this.Run.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Run.ImeMode")));
            this.Run.Location = ((System.Drawing.Point)(resources.GetObject("Run.Location")));
            this.Run.Name = "Run";
            this.Run.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Run.RightToLeft")));
            this.Run.Size = ((System.Drawing.Size)(resources.GetObject("Run.Size")));
            this.Run.TabIndex = ((int)(resources.GetObject("Run.TabIndex")));
            this.Run.Text = resources.GetString("Run.Text");
            this.Run.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Run.TextAlign")));
            this.Run.Visible = ((bool)(resources.GetObject("Run.Visible")));
            this.Run.Click += new System.EventHandler(this.Run_Click);
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.AccessibleDescription = resources.GetString("ControlsPanel.AccessibleDescription");
            this.ControlsPanel.AccessibleName = resources.GetString("ControlsPanel.AccessibleName");
            this.ControlsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ControlsPanel.Anchor")));
            this.ControlsPanel.AutoScroll = ((bool)(resources.GetObject("ControlsPanel.AutoScroll")));
            this.ControlsPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ControlsPanel.AutoScrollMargin")));
            this.ControlsPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ControlsPanel.AutoScrollMinSize")));
            this.ControlsPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ControlsPanel.BackgroundImage")));
            this.ControlsPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ControlsPanel.Dock")));
            this.ControlsPanel.Enabled = ((bool)(resources.GetObject("ControlsPanel.Enabled")));
            this.ControlsPanel.Font = ((System.Drawing.Font)(resources.GetObject("ControlsPanel.Font")));
            this.ControlsPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ControlsPanel.ImeMode")));
            this.ControlsPanel.Location = ((System.Drawing.Point)(resources.GetObject("ControlsPanel.Location")));
            this.ControlsPanel.Name = "ControlsPanel";
            this.ControlsPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ControlsPanel.RightToLeft")));
            this.ControlsPanel.Size = ((System.Drawing.Size)(resources.GetObject("ControlsPanel.Size")));
            this.ControlsPanel.TabIndex = ((int)(resources.GetObject("ControlsPanel.TabIndex")));
            this.ControlsPanel.Text = resources.GetString("ControlsPanel.Text");
            this.ControlsPanel.Visible = ((bool)(resources.GetObject("ControlsPanel.Visible")));
            // 
            // (this form)
            // 
            this.AcceptButton = this.Run;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.Cancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.ControlsPanel);
            this.Controls.Add(this.Bottompanel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ConfigUtilWizard";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.ConfigUtilWizard_Load);
            this.Bottompanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
