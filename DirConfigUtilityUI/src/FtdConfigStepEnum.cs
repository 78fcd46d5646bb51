/*
 * Names nine configuration steps with explicit values 0 through 8, from overview to summary.
 */
namespace DirConfigUtilityUI
{
	public enum FtdConfigStepEnum
	{
		enOverview = 0,
		enSwitchToLocal = 1,
		enCreateComputer = 2,
		enCreateUser = 3,
		enLoginUser = 4,
		enAskToOpenUpSecurity = 5,
		enSwitchBack = 6,
		enCreateComputerForLocal = 7,
		enSummary = 8,
	}
}
