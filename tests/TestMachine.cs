using System;
using System.IO;
using ServerStandIns;

namespace Program.Tests
{
	/// <summary>
	/// The machine state the tests install, in one registry folder for the whole test process and
	/// the programs it starts: Mono reads MONO_REGISTRY_PATH once, at the first registry access.
	/// </summary>
	static class TestMachine
	{
		static readonly string REGISTRY = Path.Combine(Path.GetTempPath(), "ProgramTests-registry");

		internal static void Install(string strBase)
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", REGISTRY);
			InstalledState.Install(strBase);
		}

		internal static void Uninstall()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", REGISTRY);
			InstalledState.Uninstall();
		}
	}
}
