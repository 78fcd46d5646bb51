// Stand-in for the installers: the install step, which writes into Mono's registry the machine
// state the programs check (ServerStandIns.InstalledState), or removes it.
using System;
using ServerStandIns;

namespace InstallState
{
	/// <summary>
	/// InstallState.exe [base folder]: installs, with the directory server's base folder given or
	/// InstalledState.DefaultBaseDirectory. InstallState.exe /uninstall: removes.
	/// </summary>
	class InstallStateMain
	{
		static int Main(string[] args)
		{
			try
			{
				if (args.Length > 0 && "/uninstall" == args[0].ToLowerInvariant())
				{
					InstalledState.Uninstall();
					return 0;
				}
				string strBaseDirectory = (args.Length > 0) ? args[0] : InstalledState.DefaultBaseDirectory;
				InstalledState.Install(strBaseDirectory);
				Console.WriteLine("Installed; directory base folder: " + strBaseDirectory);
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
		}
	}
}
