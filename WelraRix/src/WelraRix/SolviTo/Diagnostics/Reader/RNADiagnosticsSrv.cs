using System;
using System.Collections;
using System.Configuration.Install;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Threading;

using WelraRix.SolviTo.Diagnostics.ReaderLib;
using WelraRix.SolviTo.Diagnostics.PIA;

namespace WelraRix.SolviTo.Diagnostics.Reader
{
    public class MachineSettings
    {
        private static string strPort = "8082"; //string representation of port
        private static int nTimeOut;

        static MachineSettings()
        {
            Microsoft.Win32.RegistryKey rnaKey =
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\WelraRix\\SolviTo Diagnostics");

            if (rnaKey == null)
                return;

            object regVal = rnaKey.GetValue("ReadPort");
            if (regVal != null)
                strPort = regVal.ToString();

            regVal = rnaKey.GetValue("ReadTimeout");
            if (regVal != null)
                nTimeOut = (int)regVal;
        }

        static public string GetConnectionString(string Machine)
        {
            /*Looking at the current trend there should be a shift from binary network transfers to
             * http network transfers */
            return string.Format("{0}://{1}:{2}/SolviToLogReader",
                "http",
                Machine,
                strPort);
        }

        static public int TimeOut
        {
            get
            {
                return nTimeOut;
            }
        }

        static public int ReadPort
        {
            get
            {
                return int.Parse(strPort);
            }
        }
    }

	public class RNADiagnosticsService : ServiceBase
    {

        [DllImport("KERNEL32.DLL", SetLastError = true, ExactSpelling = true,
		CallingConvention = CallingConvention.StdCall)]
		public static extern bool AllocConsole();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public RNADiagnosticsService()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// The main entry point for the process
		static void Main(string[] args)
		{
			ServiceBase[] ServicesToRun;

			ServicesToRun = new ServiceBase[] { new RNADiagnosticsService() };

			// if there is /debug on the command line then we are going to launch a console 
			// to display output and wait for an input so that the user can debug the service
			if ((args.GetLength(0) > 0) && (args[0].Equals("/debug")))
			{
				RNADiagnosticsService srv = (RNADiagnosticsService)ServicesToRun[0];
				srv.OnStart(args);
				AllocConsole();
				Thread.Sleep(100);
				System.Console.OpenStandardOutput();
				System.Console.OpenStandardInput();
				System.Console.OpenStandardError();

				System.Console.WriteLine("SolviTo Diagnostic's Reading Service");
				System.Console.WriteLine("Executing in debug mode");
				System.Console.WriteLine("");
				System.Console.WriteLine("Press enter to exit");

				System.Console.ReadLine();
				srv.OnStop();
			}
			else
			{
				ServiceBase.Run(ServicesToRun);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// RNADiagnosticsService
			// 
			AutoLog = false;
			this.ServiceName = "RNADiagnosticsService";

		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			IDictionary props = new Hashtable();
			props["typeFilterLevel"] = "Low";
			BinaryServerFormatterSinkProvider serverFormatterSinkProvider =
				new BinaryServerFormatterSinkProvider(props, null);

			BinaryClientFormatterSinkProvider clientFormatterSinkProvider = 
				new BinaryClientFormatterSinkProvider();

			IDictionary propsChannel = new Hashtable();
			propsChannel["port"] = MachineSettings.ReadPort;

			HttpChannel channPort = new HttpChannel(
				propsChannel,
				clientFormatterSinkProvider,
				serverFormatterSinkProvider);
            ChannelServices.RegisterChannel(channPort);

            /* Expose the Object*/
            RemotingConfiguration.RegisterWellKnownServiceType(
                                typeof(ServiceLogReader),
                                @"SolviToLogReader",
                                WellKnownObjectMode.SingleCall);
        }

		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
		}
	}
}
