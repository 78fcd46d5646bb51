/*
 * Runs a silent two-scope configuration pass on a worker thread, while a small fixed dialog shows
 * progress and the backup file names. Main asks a COM loader to check for admin rights, refuses to
 * run outside the physical console session, and then shows the form. Form1_Load starts the
 * configuration thread, which checks prerequisites, switches the directory service to the local
 * machine, backs up both scopes and configures the network scope. It then switches back and
 * configures the local scope. Methods prefixed WT run off the GUI thread and reach the controls
 * only through Invoke or BeginInvoke with the delegates below, while SubProgressBar slices of the
 * bar sit on a shared stack that a separate progress thread nudges forward whenever real progress
 * stalls.
 */
namespace SilentFTDCW
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using SolviTo.Configuration.Utility.ClassLib;
    using FTTraceHelper;

    /// <summary>
    /// Contains all of the main form functionality
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed as the description argument to both Backup calls in WTBackUpDirectoryContents.
        /// </summary>
        private const string BACKUPDESCRIPTION = "Install";
        /// <summary>
        /// Registry path under HKEY_CLASSES_ROOT; if opening it returns null, the worker aborts
        /// with the ADSI-not-installed message before any configuration starts.
        /// </summary>
        private const string IADsKEY = "Interface\\{FD8256D0-FD15-11CE-ABC4-02608C9E7553}";
        private System.Windows.Forms.Label NetworkBackup;
        private System.Windows.Forms.Label LocalBackUp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Worker that runs WTDirectoryConfigurationThread; created and started in Form1_Load.
        /// </summary>
        private System.Threading.Thread m_threadDirectoryConfigure;
        /// <summary>
        /// Background thread that fakes steady progress; started only after the prerequisite checks
        /// pass, and aborted in the worker's finally block or by WTDisplayError.
        /// </summary>
        private System.Threading.Thread m_threadProgress;
        /// <summary>
        /// Set by WTUpdateProgressBar whenever real progress is posted, and cleared by the progress
        /// thread after each sleep; if it is still false when that thread wakes, the thread
        /// advances the current slice itself.
        /// </summary>
        private bool m_bUpdated;
        /// <summary>
        /// Static so Main can set it from the command line before any form exists; it hides the
        /// console-session error and every box shown through DisplayErrorMessage.
        /// </summary>
        private static bool m_bSuppressErrors;
        /// <summary>
        /// "Network" or "Local" while WTInitializeForScope has a scope in progress, and null
        /// otherwise; the error paths use it to choose scope-specific text, and MapCOMError
        /// receives it.
        /// </summary>
        private string m_strScope;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox FileFolder;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Single configuration object shared by all WT methods. Most calls need a current scope,
        /// set by WTInitializeForScope and released by UnInitializeCurrentScope, so work on a scope
        /// must sit between those two calls.
        /// </summary>
        private FTDConfigurationClass m_oConfigurationClass = new FTDConfigurationClass();

        private System.Resources.ResourceManager m_resources = new System.Resources.ResourceManager("SilentFTDCW.Resource1", System.Reflection.Assembly.GetExecutingAssembly());


        /// <summary>
        /// Default constructor
        /// </summary>
        public Form1()
        {
            FTTrace.TRACEENTRY();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Naming the GUI thread separates its trace output from the "Configuration Thread" and
            // "Progress Thread" names set later.
            System.Threading.Thread.CurrentThread.Name = "GUI Thread";
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            FTTrace.TRACEENTRY();
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.NetworkBackup = new System.Windows.Forms.Label();
            this.LocalBackUp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FileFolder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NetworkBackup
            // 
            resources.ApplyResources(this.NetworkBackup, "NetworkBackup");
            this.NetworkBackup.Name = "NetworkBackup";
            // 
            // LocalBackUp
            // 
            resources.ApplyResources(this.LocalBackUp, "LocalBackUp");
            this.LocalBackUp.Name = "LocalBackUp";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.FileFolder);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FileFolder
            // 
            resources.ApplyResources(this.FileFolder, "FileFolder");
            this.FileFolder.Name = "FileFolder";
            this.FileFolder.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.NetworkBackup);
            this.Controls.Add(this.LocalBackUp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The main entry point for the application. 
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // check if admin and restart if necessary
            try
            {
                // Full path of the running executable, handed to the loader together with the
                // product name read from resources.
                string strEXEName = Process.GetCurrentProcess().MainModule.FileName;

                // Any exception in this block, such as a failure to create the COM object, is
                // swallowed, and startup continues as if the check had passed.
                IRnaAdminLdr loader = new RnaAdminLdrClass() as IRnaAdminLdr;
                ResourceManager resources = new ResourceManager("SilentFTDCW.Resource1", Assembly.GetExecutingAssembly());

                string productName = resources.GetString("IDAS_APP_NAME");
                // A false result makes this process return at once with a null command line and
                // WaitForIt false, so any restart is left to the loader.
                bool bIsAdmin = loader.CheckIfAdmin(strEXEName, productName, null, false);
                if (!bIsAdmin)
                    return ;
            }
            catch(Exception)
            {
            }


            FTTrace.TRACEENTRY();
            // Only the first argument is examined, and it must match "-SuppressErrors" exactly,
            // including case.
            if (0 < args.Length && "-SuppressErrors" == args[0])
            {
                m_bSuppressErrors = true;
            }

            // Outside the console session the form is never created; the process shows the message
            // (unless suppressed) and exits.
            if (!IsRunningOnConsole())
            {
                if (!m_bSuppressErrors)
                {
                    ResourceManager resources = new ResourceManager("SilentFTDCW.Resource1", Assembly.GetExecutingAssembly());
                    string strErrorMessage = resources.GetString("IDS_TERMINAL_CLIENT_NOT_SUPPORTED");

                    DisplayError(strErrorMessage);
                }
            }
            else
            {
                // Application Launch - launch the applets as needed.
                try
                {
                    // Blocks until End calls Application.Exit from the worker's finally block.
                    System.Windows.Forms.Application.Run(new Form1());
                }
                catch (Exception e)
                {
                    // Goes through the static DisplayError, which shows the box whether or not
                    // -SuppressErrors was given.
                    DisplayError(e.ToString());
                }
            }
        }

        /// <summary>
        /// Display an error to the user
        /// </summary>
        private static void DisplayError(string strMessage)
        {
            // Display an error message.
            ResourceManager resources = new ResourceManager("SilentFTDCW.Resource1", Assembly.GetExecutingAssembly());
            string strTitle = resources.GetString("IDES_TITLE_ERROR");

            // A null owner lets this box appear without any form, so it works from Main before or
            // after Application.Run.
            MessageBox.Show(null, strMessage, strTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The message is also written to the configuration log as an error, through a fresh
            // configuration object rather than a form's instance.
            FTDConfigurationClass configurationClass = new FTDConfigurationClass();
            if (null != configurationClass)
            {
                configurationClass.LogMessage(true, strMessage);
            }
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            FTTrace.TRACEENTRY();
            // Create the working thread
            m_threadDirectoryConfigure = new System.Threading.Thread(new System.Threading.ThreadStart(this.WTDirectoryConfigurationThreadDriver));
            // The worker runs in the multithreaded apartment, unlike the STA GUI thread marked by
            // [STAThread] on Main.
            m_threadDirectoryConfigure.ApartmentState = System.Threading.ApartmentState.MTA;
            m_threadDirectoryConfigure.Name = "Configuration Thread";

            // Start the working thread
            m_threadDirectoryConfigure.Start();

        }

        /// <summary>
        /// Compares the process's session with the active console session and reports false only
        /// when both are known and differ. It starts from true, so a false return from
        /// ProcessIdToSessionId or any exception counts as running on the console. Example: a
        /// process in session 2 with console session 1 gives false.
        /// </summary>
        private static bool IsRunningOnConsole()
        {
            FTTrace.TRACEENTRY();
            // See if the program is running on the Physical Console
            bool bConsole = true;
            try
            {
                UInt32 dwProcessSession;
                if (ProcessIdToSessionId(GetCurrentProcessId(), out dwProcessSession))
                {
                    uint dwConsoleSession;
                    System.OperatingSystem osInfo = System.Environment.OSVersion;
                    // On OS version 5.0 the console session is taken as 0 instead of calling
                    // WTSGetActiveConsoleSessionId.
                    if (5 == osInfo.Version.Major && 0 == osInfo.Version.Minor)
                    {
                        // Windows 2000 doesn't have Terminal Services so 
                        // don't call ProcessIdToSessionId.
                        dwConsoleSession = 0;
                    }
                    else
                        dwConsoleSession = WTSGetActiveConsoleSessionId();

                    if (dwConsoleSession != dwProcessSession)
                        bConsole = false;
                }
            }
            catch (Exception e)
            {
                // The exception is logged, and the default of true is still returned.
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(e, null);
            }
            return bConsole;
        }

        /// <summary>
        /// Runs on the GUI thread, posted by WTUpdateProgressBar through BeginInvoke.
        /// </summary>
        void ProgressIncrement(int nValue)
        {
            FTTrace.TRACEENTRY();
            // Clamps at Maximum. Example: at 990 of 1000, adding 20 gives 1010, which is not below
            // 1000, so the bar is set to 1000 instead of going out of range.
            if (progressBar1.Value + nValue < progressBar1.Maximum)
            {
                progressBar1.Value += nValue;
            }
            else
            {
                progressBar1.Value = progressBar1.Maximum;
            }
        }

        void ResetProgressBar()
        {
            FTTrace.TRACEENTRY();
            // Runs on the GUI thread; delegateResetProgressBar matches this signature.
            progressBar1.Value = 0;
        }

        void DisplayErrorMessage(String strErrorMessage)
        {
            FTTrace.TRACEENTRY();
            // When errors are suppressed, the Invoke in WTDisplayError returns at once, so the
            // worker goes straight on to its finally block.
            if (!m_bSuppressErrors)
            {
                string strTitle = m_resources.GetString("IDES_TITLE_ERROR");

                System.Windows.Forms.MessageBox.Show(Owner, strErrorMessage, strTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Set the local file backup name
        /// </summary>
        /// <param name="strLocation">The location</param>
        void LocalBackupLocation(String strLocation)
        {
            FTTrace.TRACEENTRY();
            // Splits the backup path: the directory goes into the shared read-only FileFolder box
            // and the file name into the label. Because both backups write the same box, the later
            // call's directory is the one shown.
            FileFolder.Text = System.IO.Path.GetDirectoryName(strLocation);
            LocalBackUp.Text = System.IO.Path.GetFileName(strLocation);
        }

        /// <summary>
        /// Set the network file backup name
        /// </summary>
        /// <param name="strLocation">the location</param>
        void NetworkBackupLocation(String strLocation)
        {
            FTTrace.TRACEENTRY();
            FileFolder.Text = System.IO.Path.GetDirectoryName(strLocation);
            NetworkBackup.Text = System.IO.Path.GetFileName(strLocation);
        }

        /// <summary>
        /// GUI-thread half of WTMaximum; the designer sets the maximum to 1000.
        /// </summary>
        int Maximum()
        {
            FTTrace.TRACEENTRY();
            return progressBar1.Maximum;
        }

        void End()
        {
            FTTrace.TRACEENTRY();
            // Ends the message loop, so Application.Run in Main returns and the process can
            // finish.
            System.Windows.Forms.Application.Exit();
        }

        void WTDirectoryConfigurationThreadDriver()
        {
            FTTrace.TRACEENTRY();
            // ThreadStart target for the configuration thread; the real work is in
            // WTDirectoryConfigurationThread.
            this.WTDirectoryConfigurationThread();
        }

        /// <summary>
        /// The slices of barMain add up to the whole bar: 0.01 + 0.1 + 0.09 + 0.35 + 0.1 + 0.35 =
        /// 1.0. With the designer maximum of 1000, that gives 10, 100, 90, 350, 100 and 350 units,
        /// in the order the steps run.
        /// </summary>
        void WTDirectoryConfigurationThread()
        {
            FTTrace.TRACEENTRY();
            // While this is null, a failure is reported with the generic headline instead of a
            // scope-specific one.
            m_strScope = null;

            try
            {
                // Paired with LoggingFinalize in the finally block, so logging is closed on
                // success and on failure.
                m_oConfigurationClass.LoggingInitialize();

                // Suppress error messages while running silently
                m_oConfigurationClass.SetErrorDisplayMode(false);

                // Check if adsi is installed
                Microsoft.Win32.RegistryKey adsiRegistryKey = Registry.ClassesRoot.OpenSubKey(IADsKEY);
                // A missing key builds a three-part message and throws it to the catch below;
                // m_strScope is still null here, so the generic headline is used.
                if (null == adsiRegistryKey)
                {
                    StringBuilder sbError = new StringBuilder(m_resources.GetString("IDES_ADSINOTINSTALLED_ERROR"));
                    sbError.Append("\n");
                    sbError.Append(m_resources.GetString("IDES_ADSINOTINSTALLED_CORRECTION"));
                    sbError.Append(m_resources.GetString("IDES_RUNFTDCW_CORRECTION"));
                    throw new Exception(sbError.ToString());
                }

                // Check if MSXML is installed
                if (!m_oConfigurationClass.CheckForMSXML())
                {
                    StringBuilder sbError = new StringBuilder(m_resources.GetString("IDES_MSXMLNOTINSTALLED_ERROR"));
                    sbError.Append("\n");
                    sbError.Append(m_resources.GetString("IDES_MSXMLNOTINSTALLED_CORRECTION"));
                    sbError.Append(m_resources.GetString("IDES_RUNFTDCW_CORRECTION"));
                    sbError.Append("\n");
                    sbError.Append(m_resources.GetString("IDES_REGISTERCOMSERVER_CORRECTION"));
                    throw new Exception(sbError.ToString());
                }

                // Start the progress thread
                m_threadProgress = new System.Threading.Thread(new System.Threading.ThreadStart(this.WTProgressThread));
                m_threadProgress.ApartmentState = System.Threading.ApartmentState.MTA;
                m_threadProgress.Name = "Progress Thread";
                // Started only after both prerequisite checks, so an early failure leaves
                // m_threadProgress null and the finally block skips stopping it.
                m_threadProgress.Start();

                // WTMaximum blocks until the GUI thread answers. The new bar is pushed on the
                // shared stack and becomes the current slice for the progress thread until the
                // first sub-slice is allocated.
                SubProgressBar barMain = new SubProgressBar(this, WTMaximum());

                // Check if user has admin privileges
                WTIsWindowsAdmin(barMain.AllocateSubProgressBar(0.01));

                // Switch the directory service to the local machine
                WTSwitchToLocalServer(barMain.AllocateSubProgressBar(0.1));

                // Restore the original directory service
                try
                {
                    //  Backup up the current network configuration. Task complete at 10%
                    WTBackUpDirectoryContents(barMain.AllocateSubProgressBar(0.09));

                    // Configure the network scope. Task complete at 45%
                    WTInitializeForScope("{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}");
                    // Both configuration calls pass the scope GUID that WTInitializeForScope just
                    // made current.
                    WTPerDirectoryConfiguration(barMain.AllocateSubProgressBar(0.35),
                                "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}");
                }
                finally
                {
                    // Runs even when the backup or the network configuration fails, so the
                    // directory service goes back to the original server before the error is
                    // reported.
                    WTSwitchToOriginalServer(barMain.AllocateSubProgressBar(0.1));
                }

                // Releases the network scope initialized inside the try; it is reached only when
                // the try completed without an exception.
                m_oConfigurationClass.UnInitializeCurrentScope();

                // Configuration sucessful!
                String strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // The resource string is formatted with the computer name and the assembly
                // version.
                String strLogMessage = String.Format(m_resources.GetString("IDAS_NETWORKCONFIGURED_SUCCESS"),
                                                     System.Windows.Forms.SystemInformation.ComputerName, strVersion);
                m_oConfigurationClass.LogMessage(false,strLogMessage);

                // Configure the local scope. Task complete at 90%
                WTInitializeForScope("{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}");
                WTPerDirectoryConfiguration(barMain.AllocateSubProgressBar(0.35),
                            "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}");
                m_oConfigurationClass.UnInitializeCurrentScope();

                // Task complete!
                barMain.Finish();

                strLogMessage = String.Format(m_resources.GetString("IDAS_LOCALCONFIGURED_SUCCESS"),
                                              System.Windows.Forms.SystemInformation.ComputerName, strVersion);
                m_oConfigurationClass.LogMessage(false,strLogMessage);
                m_strScope = "Local";
            }
            catch (Exception ex)
            {
                // The exception is logged first. If a scope was in progress, the headline names it
                // through IDES_CONFIGURESCOPE_ERROR; otherwise the generic message is used. The
                // full inner-exception chain is then added by WTDisplayError.
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ex, null);

                StringBuilder sbTopError = new StringBuilder();
                if (m_strScope != null)
                {
                    sbTopError.Append(String.Format(m_resources.GetString("IDES_CONFIGURESCOPE_ERROR"), m_strScope));
                }
                else
                {
                    sbTopError.Append(m_resources.GetString("IDES_GENERIC_ERROR"));
                }

                WTDisplayError(sbTopError.ToString(), ex);
            }
            finally
            {
                // Join(0) does not wait for the progress thread to end; it returns at once after
                // the abort request.
                if (null != m_threadProgress)
                {
                    m_threadProgress.Abort();
                    m_threadProgress.Join(0);
                    m_threadProgress = null;
                }

                m_oConfigurationClass.LoggingFinalize();

                // Wait three seconds to ensure that the message box is displayed
                System.Threading.Thread.Sleep(3000);
                // Invoke runs End on the GUI thread and waits for it, which closes the dialog and
                // ends the program after every path, whether it succeeded or failed.
                this.Invoke(new delegateEnd(this.End), null);
            }
        }

        /// <summary>
        /// Update the progress bar item
        /// </summary>
        /// <param name="increment">The size by which to increment the progress bar</param>
        public void WTUpdateProgressBar(int increment)
        {
            FTTrace.TRACEENTRY();
            // Zero or negative increments are ignored, so m_bUpdated stays unchanged and the
            // progress thread may still step in.
            if (0 < increment)
            {
                // BeginInvoke posts the update without waiting, so the calling thread is never
                // held up by the GUI thread.
                this.BeginInvoke(new delegateProgressIncrement(ProgressIncrement), new object[] {increment});
                m_bUpdated = true;
            }
        }

        /// <summary>
        /// Return the maximum progress bar value
        /// </summary>
        public int WTMaximum()
        {
            FTTrace.TRACEENTRY();
            // Invoke blocks until the GUI thread returns progressBar1.Maximum, so the value is
            // read on the thread that owns the control.
            return (int)this.Invoke(new delegateMaximum(Maximum), null);
        }

        /// <summary>
        /// Builds one message from the headline plus every exception in the InnerException chain. A
        /// COMException uses the text from MapCOMError when it is non-empty; other exceptions add
        /// "\n\n" and their Message unless it is exactly "Unspecified error". Example: a wrapper
        /// with an inner COMException gives headline, "\n\n", the wrapper's text, then the mapped
        /// COM text with no separator.
        /// </summary>
        public void WTDisplayError(String strTopError, Exception ex)
        {
            FTTrace.TRACEENTRY();
            if (m_threadProgress != null)
            {
                // Stops the fake progress before the error box appears.
                m_threadProgress.Abort();
            }

            StringBuilder sbBuilder = new StringBuilder(strTopError);

            while (ex != null)
            {
                if (ex is System.Runtime.InteropServices.COMException)
                {
                    System.Runtime.InteropServices.COMException COMEx =
                        (System.Runtime.InteropServices.COMException)ex;

                    string strCOMErrorMessage = m_oConfigurationClass.MapCOMError(COMEx, m_strScope);
                    if (null != strCOMErrorMessage && 0 < strCOMErrorMessage.Length)
                    {
                        sbBuilder.Append(strCOMErrorMessage);
                    }
                    else if (null != ex.Message && ex.Message != "Unspecified error")
                    {
                        sbBuilder.Append("\n\n");
                        sbBuilder.Append(ex.Message);
                    }
                }
                else if (null != ex.Message && ex.Message != "Unspecified error")
                {
                    sbBuilder.Append("\n\n");
                    sbBuilder.Append(ex.Message);
                }

                ex = ex.InnerException;
            }

            m_oConfigurationClass.LogMessage(true, sbBuilder.ToString());
            // Invoke keeps the worker waiting until the box is dismissed, so the finally block's
            // sleep and exit happen afterwards.
            this.Invoke(new delegateDisplayError(DisplayErrorMessage), new object[] { sbBuilder.ToString() });
        }

        void WTIsWindowsAdmin(SubProgressBar subBar)
        {
            FTTrace.TRACEENTRY();
            AppDomain myDomain = Thread.GetDomain();
            // Without this policy, CurrentPrincipal would not be a WindowsPrincipal, and the cast
            // on the next line would fail.
            myDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

            WindowsPrincipal windowsPrincipal = (WindowsPrincipal)System.Threading.Thread.CurrentPrincipal;
            bool bAdmin = windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);

            // The slice is finished before the check can throw, so its units are posted and its
            // stack entry popped even when the user is not an administrator.
            subBar.Finish();

            if (!bAdmin)
            {
                StringBuilder sbError = new StringBuilder();
                sbError.Append(String.Format(m_resources.GetString("IDES_WINDOWSADMIN_ERROR"), WindowsIdentity.GetCurrent().Name));
                sbError.Append("\n\n");
                sbError.Append(m_resources.GetString("IDES_WINDOWSADMIN_FIX"));

                throw new System.Exception(sbError.ToString());
            }
        }

        /// <summary>
        /// Backs up the network scope and then the local scope, each between an initialize and an
        /// uninitialize, and gives each half of the slice. On failure, m_strScope still names the
        /// scope that failed, so the rethrown exception carries scope-specific text, with the
        /// original exception as its InnerException for WTDisplayError.
        /// </summary>
        void WTBackUpDirectoryContents(SubProgressBar subBar)
        {
            FTTrace.TRACEENTRY();
            try
            {
                string strFileName = null;

                // Create a network backup
                WTInitializeForScope("{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}");
                m_oConfigurationClass.Backup("{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}", BACKUPDESCRIPTION, out strFileName);
                // Posted without waiting; the label and folder box update on the GUI thread while
                // the backup of the next scope starts.
                this.BeginInvoke(new delegateBackupLocation(NetworkBackupLocation), new object[] { strFileName });
                subBar.Increment(0.5);
                m_oConfigurationClass.UnInitializeCurrentScope();

                // Create a local backup
                WTInitializeForScope("{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}");
                m_oConfigurationClass.Backup("{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}",BACKUPDESCRIPTION,out strFileName);
                this.BeginInvoke(new delegateBackupLocation(LocalBackupLocation), new object[] { strFileName });
                subBar.Increment(0.5);
                m_oConfigurationClass.UnInitializeCurrentScope();

                // Cleared after both backups succeed, so a later error before the next
                // WTInitializeForScope gets the generic headline.
                m_strScope = null;
            }
            catch (Exception ex)
            {
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ex, null);
                StringBuilder sbError = new StringBuilder();
                if (m_strScope != null)
                {
                    sbError.Append(String.Format(m_resources.GetString("IDES_BACKUPSCOPE_ERROR"), m_strScope));
                }
                else
                {
                    sbError.Append(m_resources.GetString("IDES_BACKUP_ERROR"));
                }

                throw new System.Exception(sbError.ToString(), ex);
            }
        }

        /// <summary>
        /// Verifies the scope, initializes the login user, and installs the policy. For a new
        /// configuration it also adds the local computer and opens up security in between. Every
        /// FTDConfigErrors result other than the expected one throws LastErrorMessage. Example with
        /// a 350-unit slice: a new configuration posts 35, then 35, then Finish posts the remaining
        /// 280; an existing one posts all 350 at Finish.
        /// </summary>
        void WTPerDirectoryConfiguration(SubProgressBar subBar, string clsidScope)
        {
            FTTrace.TRACEENTRY();
            FTDConfigErrors result = FTDConfigErrors.enOK;

            // The same configuration object is used through several interfaces; each assignment is
            // an implicit conversion of m_oConfigurationClass.
            IFTDConfigureFTDSecuritySettings ftdConfigureSettings = m_oConfigurationClass;
            // This cast call causes the FTD configuration object to be constructed
            //  before trying to check for the parameter.
            IEnumFTDScopesCLSID scopeClsidEnumerator = m_oConfigurationClass;
            IFTDVersionVerification iVerification = m_oConfigurationClass;

            // This variable is used for tracing. The enumerator gives the first scope before MoveNext.
            IEnumerator oScopeEnum = scopeClsidEnumerator.ScopeCLSIDEnumerator;
            ArrayList listScopeClsid = new ArrayList();
            // The do-while collects the element current on entry before calling MoveNext, and
            // stops when MoveNext returns false.
            do listScopeClsid.Add(((FTD_SCOPE_INFO)oScopeEnum.Current).m_strGUID); while (oScopeEnum.MoveNext());
            string[] arrayScopeClsid = (string[])listScopeClsid.ToArray(typeof(string));
            // Verification runs first; a failure here stops the scope before any login or policy
            // work.
            result = iVerification.RunVerification(clsidScope);
            if (FTDConfigErrors.enOK != result)
            {
                string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                throw new Exception(strErrorMessage);
            }

            result = m_oConfigurationClass.InitializeIFTDLoginUser(clsidScope);
            if (FTDConfigErrors.enOK != result)
            {
                string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                throw new System.Exception(strErrorMessage);
            }

            if (WTNewConfiguration(clsidScope))
            {
                result = m_oConfigurationClass.MiscInitialization(clsidScope);
                if (result != FTDConfigErrors.enOK)
                {
                    string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                    throw new System.Exception(strErrorMessage);
                }

                // Three-way result: enFALSE adds the computer, enTRUE goes on, and any other value
                // is treated as an error.
                result = m_oConfigurationClass.IsLocalMachineInSystem();
                if (FTDConfigErrors.enFALSE == result)
                {
                    result = m_oConfigurationClass.AddComputerWithToken();
                    if (FTDConfigErrors.enOK != result)
                    {
                        string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                        throw new System.Exception(strErrorMessage);
                    }
                }
                else if (FTDConfigErrors.enTRUE != result)
                {
                    string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                    throw new System.Exception(strErrorMessage);
                }

                // A tenth of the slice is posted once the computer is known to be in the system.
                subBar.Increment(0.1);

                m_oConfigurationClass.ConfigurePolicySD();
                m_oConfigurationClass.ConfigureTopologySD();

                result = m_oConfigurationClass.BuildNewAceToGrantAdministratorsAllGrants(clsidScope);
                if (FTDConfigErrors.enOK != result)
                {
                    string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                    throw new System.Exception(strErrorMessage);
                }

                result = m_oConfigurationClass.OpenUpSecurity();
                if (FTDConfigErrors.enOK != result)
                {
                    string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                    throw new System.Exception(strErrorMessage);
                }

                subBar.Increment(0.1);
            }

            // Installing the policy runs for every scope, whether or not WTNewConfiguration was
            // true.
            result = ftdConfigureSettings.InstallPolicy(false);
            if (FTDConfigErrors.enOK != result)
            {
                string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                throw new System.Exception(strErrorMessage);
            }

            subBar.Finish();
        }

        private void WTSwitchToLocalServer(SubProgressBar subBar)
        {
            FTTrace.TRACEENTRY();
            FTDConfigErrors result = FTDConfigErrors.enOK;

            // The network scope is uninitialized in the finally block whether or not the switch
            // succeeds; Finish is reached only on success.
            try
            {
                WTInitializeForScope("{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}");
                ISwitchDirectoryServer switchDirectory = m_oConfigurationClass;
                result = switchDirectory.SwitchToLocalMachine();
                if (result != FTDConfigErrors.enOK)
                {
                    string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                    throw new Exception(strErrorMessage);
                }
            }
            finally
            {
                result = m_oConfigurationClass.UnInitializeCurrentScope();
            }
            subBar.Finish();
        }

        /// <summary>
        /// Unlike WTSwitchToLocalServer, it initializes no scope of its own and works with whatever
        /// scope the configuration object holds when it is called.
        /// </summary>
        void WTSwitchToOriginalServer(SubProgressBar subBar)
        {
            FTTrace.TRACEENTRY();
            // Restore the directory server to the original
            ISwitchDirectoryServer switchDirectory = m_oConfigurationClass;
            FTDConfigErrors result = switchDirectory.SwitchFromLocalToOriginalMachine();
            if (result != FTDConfigErrors.enOK)
            {
                string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                throw new System.Exception(strErrorMessage);
            }

            subBar.Finish();
        }

        bool WTNewConfiguration(string strScopeClsid)
        {
            FTTrace.TRACEENTRY();
            // See if the scope is a new configuration.
            IConfigure configure = m_oConfigurationClass;
            // Its result decides whether WTPerDirectoryConfiguration runs the one-time setup
            // steps.
            return configure.IsNewConfiguration(strScopeClsid);

        }

        void WTInitializeForScope(string strScopeCLSID)
        {
            FTDConfigErrors result = FTDConfigErrors.enOK;

            // Set before initialization so that a failure in InitializeForCurrentScope is already
            // reported under the right scope. Only an exact, case-sensitive match of the local
            // GUID gives "Local"; any other string counts as "Network".
            m_strScope = "Network";
            if ("{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}" == strScopeCLSID)
            {
                m_strScope = "Local";
            }

            // Initialize all subsequent calls
            result = m_oConfigurationClass.InitializeForCurrentScope(strScopeCLSID, this);
            if (result != FTDConfigErrors.enOK)
            {
                string strErrorMessage = m_oConfigurationClass.LastErrorMessage;
                throw new System.Exception(strErrorMessage);
            }

            // Suppress error messages while running silently
            m_oConfigurationClass.SetErrorDisplayMode(false);
        }

        /// <summary>
        /// Every interval, unless real progress arrived, adds 10% of the top slice's maximum,
        /// limited by what remains. The interval starts at 10 seconds and, each time the top slice
        /// is found full, moves halfway toward 20 seconds with integer division: 10000, 15000,
        /// 17500, 18750 and so on, settling at 19999.
        /// </summary>
        void WTProgressThread()
        {
            FTTrace.TRACEENTRY();
            try
            {
                // Assume that the progress bar is represented as 2% per minute. (ie it takes a minute to fill up)
                // Since we are updating twice per minute as beginning 1% per 30 seconds
                int nInitialSleepInterval = 10000;
                // ThreadState value 0 is ThreadState.Running, so the loop ends once any other
                // state flag, such as AbortRequested, is set.
                while (0 == System.Threading.Thread.CurrentThread.ThreadState)
                {
                    if(!m_bUpdated)
                    {
                        SubProgressBar currentBar = SubProgressBar.GetCurrent();
                        if(currentBar != null)
                        {
                            if(currentBar.IsFull())
                            {
                                if(nInitialSleepInterval < 20000)
                                    nInitialSleepInterval = (nInitialSleepInterval + 20000)/2;
                            }
                            // Once the slice is full, Increment computes zero units and posts
                            // nothing.
                            currentBar.Increment(0.1); // 10% of current bar, once per nInitialSleepInterval
                        }
                    }
                    m_bUpdated = false;
                    System.Threading.Thread.Sleep(nInitialSleepInterval);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                FTDiagnosticsHelpers.WriteExceptionToDiagnosticLog(ex, null);
            }
        }

        #region P/Invoke Declarations

        [DllImport("Kernel32.dll")]
        static extern UInt32 GetCurrentProcessId();

        [DllImport("Kernel32.dll")]
        extern static uint WTSGetActiveConsoleSessionId();

        /// <summary>
        /// Returns false on failure, and IsRunningOnConsole then keeps its default of true.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        extern static bool ProcessIdToSessionId(uint dwProcessId, out uint dwSessionId);
        #endregion
        /// <summary>
        /// COM dual interface whose one method Main calls on a RnaAdminLdrClass instance.
        /// </summary>
        [ComImport]
        [Guid("88141144-3BAF-4B0E-8F84-6A743E68E25F")]
        [InterfaceType(ComInterfaceType.InterfaceIsDual)]
        private interface IRnaAdminLdr
        {
            bool CheckIfAdmin([In] string ExeName, [In] string ProductName, [In] string CmdLine, [In] bool WaitForIt);
        }
        /// <summary>
        /// The admin loader's COM class, created in Main for its IRnaAdminLdr
        /// </summary>
        [ComImport]
        [Guid("8930D84F-E7A3-4747-9D86-0BBCDF954720")]
        private class RnaAdminLdrClass
        {
        }
        /// <summary>
        /// Delegate methods to enable cross thread access to the progress bar
        /// </summary>
        delegate void delegateBackupLocation(String Location);
        /// <summary>
        /// Each delegate matches the signature of a GUI-thread method so it can be passed to Invoke
        /// or BeginInvoke: DisplayErrorMessage, End, Maximum, ProgressIncrement and
        /// ResetProgressBar.
        /// </summary>
        delegate void delegateDisplayError(String strErrorMessage);
        delegate void delegateEnd();
        delegate int delegateMaximum();
        delegate void delegateProgressIncrement(int value);
        delegate void delegateResetProgressBar();
    }

    /// <summary>
    /// A slice of the real progress bar measured in bar units. Each slice pushes itself on a shared
    /// stack when built, and Finish pops the top entry, whichever slice that is, so slices must be
    /// finished in reverse order of creation. Allocating a child takes its units out of the
    /// parent's remaining count, so the parent never posts the same units twice.
    /// </summary>
    internal class SubProgressBar
    {
        /// <summary>
        /// Shared by the worker and the progress thread; every access is locked with Monitor on
        /// this stack object.
        /// </summary>
        static Stack s_stackSubProgressBars = new Stack();

        Form1 m_form1 = null;
        int m_nMaximum = 0;
        /// <summary>
        /// Units not yet posted to the form; zero means the slice is full.
        /// </summary>
        int m_nRemaining = 0;

        public SubProgressBar(Form1 aForm1, int nMaximum)
        {
            FTTrace.TRACEENTRY();
            m_form1 = aForm1;
            m_nMaximum = nMaximum;
            m_nRemaining = nMaximum;

            try
            {
                Monitor.Enter(s_stackSubProgressBars);
                s_stackSubProgressBars.Push(this);
            }
            finally
            {
                Monitor.Exit(s_stackSubProgressBars);
            }
        }

        /// <summary>
        /// The child gets fSubFraction of this slice's maximum, rounded by Convert.ToInt32 (ties to
        /// even), and becomes the top of the stack. Example: 0.09 of 1000 gives 90 units, leaving
        /// this slice 90 fewer to post.
        /// </summary>
        public SubProgressBar AllocateSubProgressBar(double fSubFraction)
        {
            FTTrace.TRACEENTRY();
            SubProgressBar subBar = null;
            try
            {
                Monitor.Enter(this);
                int nMaximum = Convert.ToInt32(fSubFraction * m_nMaximum);
                subBar = new SubProgressBar(m_form1, nMaximum);
                m_nRemaining -= nMaximum;
            }
            finally
            {
                Monitor.Exit(this);
            }
            return subBar;
        }

        /// <summary>
        /// Posts the smaller of the remaining units and fStepFraction of the maximum. Example: a
        /// maximum of 350 and 0.1 gives 35; with only 20 left, it gives 20. The form is called
        /// outside the lock, and nothing is posted for zero units.
        /// </summary>
        public void Increment(double fStepFraction)
        {
            FTTrace.TRACEENTRY();
            int nIncrement = 0;
            try
            {
                Monitor.Enter(this);
                nIncrement = Convert.ToInt32(Math.Min(m_nRemaining, m_nMaximum * fStepFraction));
                m_nRemaining -= nIncrement;
            }
            finally
            {
                Monitor.Exit(this);
            }

            if (nIncrement > 0)
            {
                m_form1.WTUpdateProgressBar(nIncrement);
            }
        }

        /// <summary>
        /// Increment(1.0) posts every remaining unit before the top of the stack is popped.
        /// </summary>
        public void Finish()
        {
            FTTrace.TRACEENTRY();
            Increment(1.0);

            try
            {
                Monitor.Enter(s_stackSubProgressBars);
                s_stackSubProgressBars.Pop();
            }
            finally
            {
                Monitor.Exit(s_stackSubProgressBars);
            }
        }
        /// <summary>
        /// Empties the whole shared stack and zeroes this slice's remaining units without posting
        /// them to the form.
        /// </summary>
        public void CancelAll()
        {
            FTTrace.TRACEENTRY();
            try
            {
                Monitor.Enter(s_stackSubProgressBars);
                s_stackSubProgressBars.Clear();
            }
            finally
            {
                Monitor.Exit(s_stackSubProgressBars);
            }

            try
            {
                Monitor.Enter(this);
                m_nRemaining = 0;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// True once the remaining units reach zero, through increments, Finish or CancelAll.
        /// </summary>
        public bool IsFull()
        {
            bool bIsFull = false;
            try
            {
                Monitor.Enter(this);
                bIsFull = (0 == m_nRemaining);
            }
            finally
            {
                Monitor.Exit(this);
            }
            return bIsFull;
        }

        /// <summary>
        /// Returns the top slice, or null when the stack is empty; the finally block releases the
        /// lock on the early return too.
        /// </summary>
        public static SubProgressBar GetCurrent()
        {
            FTTrace.TRACEENTRY();
            try
            {
                Monitor.Enter(s_stackSubProgressBars);
                if (0 != s_stackSubProgressBars.Count)
                {
                    return (SubProgressBar)s_stackSubProgressBars.Peek();
                }

            }
            finally
            {
                Monitor.Exit(s_stackSubProgressBars);
            }
            return null;
        }
    }

}
