/*
 * Runs UpdateActionsInSchema.exe as a child mono process against a private copy of the example
 * schema store, then checks its exit status, the schema and string files it leaves, and its log.
 * xUnit makes a new instance for each test, so the constructor copies FTDSchema.xml and
 * FTDSchemaStrings.xml for both scopes, plus UpdateActions.xml, into a fresh temporary folder and
 * installs the machine state with that folder's Store as its base. Dispose deletes the folder
 * afterwards. RunSilent starts the program in that folder and sets its per-user data folder
 * beneath it, so the log ends up where Log reads it, and Load reads a scope's file back after a
 * run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// UpdateActionsInSchema.exe /silent, run as the README runs it (MONO_IOMAP=all, after the
	/// install step) on a copy of the example store of both scopes.
	/// </summary>
	public class UpdateActionsInSchemaTests : IDisposable
	{
		/// <summary>
		/// The folder of the test assembly: the built program and its example files under
		/// UpdateActionsInSchema are read from here.
		/// </summary>
		static readonly string s_strOutput = Path.GetDirectoryName(typeof(UpdateActionsInSchemaTests).Assembly.Location);
		/// <summary>
		/// The scope folder names under Store, each copied by the constructor and checked by the
		/// first test.
		/// </summary>
		static readonly string[] s_astrScopes = { "Local", "Global" };
		/// <summary>
		/// A new GUID for each instance keeps every test's files apart from the others'.
		/// </summary>
		readonly string m_strDir = Path.Combine(Path.GetTempPath(), "uas-" + Guid.NewGuid().ToString("N"));

		static UpdateActionsInSchemaTests()
		{
			// Keeps this process connected to the X server: Xvfb resets when its last client ends,
			// and refuses clients for that moment, which the program's next start could meet.
			new System.Windows.Forms.Control().Dispose();
		}

		public UpdateActionsInSchemaTests()
		{
			string strExamples = Path.Combine(s_strOutput, "UpdateActionsInSchema");
			foreach (string strScope in s_astrScopes)
			{
				// The layout Store/scope/RnaStore is the one Load reads, under the base handed to
				// TestMachine.Install below.
				string strStore = Path.Combine(m_strDir, "Store", strScope, "RnaStore");
				Directory.CreateDirectory(strStore);
				foreach (string strFile in new string[] { "FTDSchema.xml", "FTDSchemaStrings.xml" })
				{
					File.Copy(Path.Combine(strExamples, "Store", strScope, "RnaStore", strFile), Path.Combine(strStore, strFile));
				}
			}
			File.Copy(Path.Combine(strExamples, "UpdateActions.xml"), Path.Combine(m_strDir, "UpdateActions.xml"));
			// Runs after the copies, with the Store folder as the installed base.
			TestMachine.Install(Path.Combine(m_strDir, "Store"));
		}

		public void Dispose()
		{
			Directory.Delete(m_strDir, true);
		}

		/// <summary>The exit status of UpdateActionsInSchema.exe /silent strActionsFile.</summary>
		int RunSilent(string strActionsFile)
		{
			// The program path is quoted so that spaces in the temporary path survive; the actions
			// file is passed as given, a name relative to the working directory set below.
			ProcessStartInfo oStart = new ProcessStartInfo("mono", "\"" + Path.Combine(s_strOutput, "UpdateActionsInSchema.exe") + "\" /silent " + strActionsFile);
			oStart.UseShellExecute = false;
			oStart.WorkingDirectory = m_strDir;
			oStart.EnvironmentVariables["MONO_IOMAP"] = "all";
			// Moves the per-user data folder into the test folder: Log reads the log file from
			// there, and LogFolderThatCannotBeCreatedEndsWith10000 blocks it there.
			oStart.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(m_strDir, "data");
			using (Process oProcess = Process.Start(oStart))
			{
				// A run that hangs is killed after 60 seconds, so the test fails instead of
				// blocking; Assert.Fail throws, so ExitCode is read only after a normal exit.
				if (!oProcess.WaitForExit(60000))
				{
					oProcess.Kill();
					Assert.Fail("UpdateActionsInSchema.exe /silent did not end.");
				}
				return oProcess.ExitCode;
			}
		}

		XmlDocument Load(string strScope, string strFile)
		{
			XmlDocument oDoc = new XmlDocument();
			oDoc.Load(Path.Combine(m_strDir, "Store", strScope, "RnaStore", strFile));
			return oDoc;
		}

		string Log()
		{
			return File.ReadAllText(Path.Combine(m_strDir, "data", "Fenlevio", "Install Logs", "UpdateActionsInSchema.log"));
		}

		[Fact]
		public void SilentAddsBothActionsToBothScopes()
		{
			// 1: success, restart this computer (the install step names it the server computer)
			Assert.Equal(1, RunSilent("UpdateActions.xml"));
			foreach (string strScope in s_astrScopes)
			{
				XmlDocument oSchema = Load(strScope, "FTDSchema.xml");
				XmlNodeList oActions = oSchema.SelectNodes("/FTDSchema/FTDActionList[@Name='Reports']/Actions/Action");
				Assert.Equal(2, oActions.Count);
				// Of the two actions, the second must reference the ExportReportDN string of the
				// FTDReportsActions table.
				Assert.Equal("FTDReportsActions:ExportReportDN", oActions[1].SelectSingleNode("DisplayStrings/StringRef/@StringId").Value);
				Assert.Equal("101", oSchema.SelectSingleNode("/FTDSchema/FTDObject[@Name='Area']/Actions/ActionRef/@ActionID").Value);
				Assert.Equal("Print Report", Load(strScope, "FTDSchemaStrings.xml").SelectSingleNode("//StringTable[@Id='FTDReportsActions']/Language/String[@Id='PrintReportDN']").InnerText);
			}
		}

		[Fact]
		public void SecondRunFindsThemThere()
		{
			RunSilent("UpdateActions.xml");
			// A snapshot after the first run: the second run must exit with 0 and leave the file
			// with the same XML text.
			string strSchema = Load("Global", "FTDSchema.xml").OuterXml;
			Assert.Equal(0, RunSilent("UpdateActions.xml"));
			Assert.Contains("The Network directory schema is already up to date.", Log());
			Assert.Equal(strSchema, Load("Global", "FTDSchema.xml").OuterXml);
		}

		[Fact]
		public void ActionsFileBreakingTheSchemaEndsWith10005()
		{
			File.WriteAllText(Path.Combine(m_strDir, "Bad.xml"), "<UpdateActions><UpdateAction operation='add' scope='both'><Product>Reports</Product><Action>No ID</Action></UpdateAction></UpdateActions>");
			// The process's exit status keeps the low 8 bits of 10005 (Error_InputDataFilesNotFound).
			Assert.Equal(10005 & 0xFF, RunSilent("Bad.xml"));
			// The failed run must leave no Action element at all in the Local schema.
			Assert.Empty(Load("Local", "FTDSchema.xml").SelectNodes("//Action"));
		}

		[Fact]
		public void LogFolderThatCannotBeCreatedEndsWith10000()
		{
			// A file stands where the log folder's parent goes.
			Directory.CreateDirectory(Path.Combine(m_strDir, "data"));
			File.WriteAllText(Path.Combine(m_strDir, "data", "Fenlevio"), "");
			// The low 8 bits of 10000 (Error_UnhandledException).
			Assert.Equal(10000 & 0xFF, RunSilent("UpdateActions.xml"));
		}

		[Fact]
		public void ProductNameWithSpaceFindsItsGroupName()
		{
			foreach (string strScope in s_astrScopes)
			{
				foreach (string strFile in new string[] { "FTDSchema.xml", "FTDSchemaStrings.xml" })
				{
					string strPath = Path.Combine(m_strDir, "Store", strScope, "RnaStore", strFile);
					// Renames both the product and its string table prefix, so the program has to
					// map "My Reports" to the group name FTDMyReportsActions, which has no space.
					File.WriteAllText(strPath, File.ReadAllText(strPath).Replace("Name=\"Reports\"", "Name=\"My Reports\"").Replace("FTDReportsActions", "FTDMyReportsActions"));
				}
			}
			string strActions = Path.Combine(m_strDir, "UpdateActions.xml");
			File.WriteAllText(strActions, File.ReadAllText(strActions).Replace("<Product>Reports", "<Product>My Reports"));
			Assert.Equal(1, RunSilent("UpdateActions.xml"));
			// The two added actions are counted by StringId values that start with the renamed
			// prefix.
			Assert.Equal(2, Load("Global", "FTDSchema.xml").SelectNodes("//Action[DisplayStrings/StringRef[starts-with(@StringId, 'FTDMyReportsActions:')]]").Count);
		}
	}
}
