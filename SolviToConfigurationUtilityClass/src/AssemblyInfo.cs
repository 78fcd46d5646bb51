using System.Runtime.CompilerServices;

// The trace helpers (FTTrace, FTDiagnosticsHelpers, UnitTest in FTD_ConfigurationService.cs) are
// internal, as in every copy; this assembly's copy is the one built, so the programs that call
// them, and the tests, see this assembly's internals.
[assembly: InternalsVisibleTo("FtdConfigurationWizard")]
[assembly: InternalsVisibleTo("SilentFTDCW")]
[assembly: InternalsVisibleTo("UpdateActionsInSchema")]
[assembly: InternalsVisibleTo("Program.Tests")]
