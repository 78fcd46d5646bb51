// Stand-in for the installers of ADSI, MSXML 3 and 4 and the directory server: the registry keys
// and values of theirs that the programs check or read, written into Mono's registry (files:
// HKLM and HKCR under /etc/mono/registry, or under $MONO_REGISTRY_PATH when that is set).
using System;
using System.IO;
using Microsoft.Win32;

namespace ServerStandIns
{
	/// <summary>
	/// Installs (or removes) the machine state the programs check: the silent configurator (002)
	/// checks ADSI, the wizard (004) and the configuration library (009) check MSXML 3 and 4,
	/// UpdateActionsInSchema (003) reads the directory server's version, base folder and server
	/// computer, and the configuration library (009) the base folder for its backups.
	/// </summary>
	public static class InstalledState
	{
		/// <summary>HKCR: ADSI's IADs interface (002, Form1).</summary>
		public const string ADSI_IADS_KEY = "Interface\\{FD8256D0-FD15-11CE-ABC4-02608C9E7553}";

		/// <summary>HKLM: MSXML 3's class, whose VersionList holds "3.0" (004, 009).</summary>
		public const string MSXML3_CLASS_KEY = "SOFTWARE\\Classes\\CLSID\\{2933BF90-7B36-11d2-B20E-00C04F983E60}";

		/// <summary>HKLM: MSXML 4's class (004, 009).</summary>
		public const string MSXML4_CLASS_KEY = "SOFTWARE\\Classes\\CLSID\\{88d969c1-f192-11d4-a65f-0040963251e5}";

		/// <summary>
		/// HKLM: the directory server's Version, Base Directory and Server Computer (003); 009 reads
		/// Base Directory here too, as RNA_DIRECTORY_BASE_REGISTRY_LOCATION ("RNA": Mono's registry,
		/// like Windows', takes key names without regard to case).
		/// </summary>
		public const string DIRECTORY_KEY = "Software\\Fenlevio Software\\Rna\\Directory";

		/// <summary>
		/// The directory server's version: a major version above 1, whose schema takes the actions
		/// that UpdateActionsInSchema adds.
		/// </summary>
		public const string DIRECTORY_VERSION = "2.0.0.0";

		/// <summary>The directory server's base folder unless one is given: ~/.local/share/RnaDirectory.</summary>
		public static string DefaultBaseDirectory
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RnaDirectory"); }
		}

		/// <summary>
		/// Writes the keys and values, with strBaseDirectory (created if missing) as the directory
		/// server's base folder and this machine as its server computer.
		/// </summary>
		public static void Install(string strBaseDirectory)
		{
			System.IO.Directory.CreateDirectory(strBaseDirectory);
			SetValue(Registry.ClassesRoot, ADSI_IADS_KEY, "", "IADs");
			SetValue(Registry.LocalMachine, MSXML3_CLASS_KEY + "\\VersionList", "3.0", "3.0");
			Registry.LocalMachine.CreateSubKey(MSXML4_CLASS_KEY).Close();
			SetValue(Registry.LocalMachine, DIRECTORY_KEY, "Version", DIRECTORY_VERSION);
			SetValue(Registry.LocalMachine, DIRECTORY_KEY, "Base Directory", strBaseDirectory);
			SetValue(Registry.LocalMachine, DIRECTORY_KEY, "Server Computer", Environment.MachineName);
		}

		/// <summary>
		/// Removes the keys Install writes (not the base folder), so the programs meet their own
		/// "not installed" paths.
		/// </summary>
		public static void Uninstall()
		{
			Registry.ClassesRoot.DeleteSubKeyTree(ADSI_IADS_KEY, false);
			foreach (string strKey in new string[] { MSXML3_CLASS_KEY, MSXML4_CLASS_KEY, DIRECTORY_KEY })
			{
				Registry.LocalMachine.DeleteSubKeyTree(strKey, false);
			}
		}

		private static void SetValue(RegistryKey oHive, string strKey, string strName, string strValue)
		{
			using (RegistryKey oKey = oHive.CreateSubKey(strKey))
			{
				oKey.SetValue(strName, strValue);
			}
		}
	}
}
