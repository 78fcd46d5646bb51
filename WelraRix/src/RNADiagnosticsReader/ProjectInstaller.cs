/*
 * Installs the RNADiagnosticsService Windows service so that it runs as LocalSystem and starts
 * automatically.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace RNADiagnosticsReader
{
	/// <summary>
	/// Install tools find and run this installer only because of this attribute.
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private ServiceProcessInstaller serviceProcessInstaller1;
		private ServiceInstaller serviceInstaller1;

		public ProjectInstaller()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The ServiceName set here matches the one RNADiagnosticsService sets in its own
		/// InitializeComponent, so keep the two equal.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller1 = new ServiceProcessInstaller();
			this.serviceInstaller1 = new ServiceInstaller();
			// 
			// serviceProcessInstaller1
			// 
			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;
			// 
			// serviceInstaller1
			// 
			this.serviceInstaller1.DisplayName = "SolviTo Diagnostics Local Reader";
			this.serviceInstaller1.ServiceName = "RNADiagnosticsService";
			this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[]
				{this.serviceProcessInstaller1,
					this.serviceInstaller1});

		}
	}
}
