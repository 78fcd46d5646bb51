/*
 * Stand-in for the two KERNEL32.DLL functions the diagnostics reader service (005) calls:
 * GetSystemDefaultLCID (ServiceLogReader, the culture it reads records in) and AllocConsole
 * (RNADiagnosticsService, in /debug mode). The kernel32 functions the other programs call in
 * their console-session check are not stood in for: those programs catch their failure.
 */
#include "NativeEntry.h"
#include <fcntl.h>

/* LOCALE_INVARIANT: the answer when the machine's locale can't be had from managed code. */
#define LOCALE_INVARIANT 0x007F

/*
 * The machine's locale as an LCID: ServerStandIns.NativeEntry.GetSystemDefaultLCID answers it from
 * the locale the environment gives the process (LC_ALL, LANG).
 */
int32_t GetSystemDefaultLCID(void)
{
	int32_t nLCID = LOCALE_INVARIANT;

	if (S_OK != NativeEntryInvoke("GetSystemDefaultLCID", 0, NULL, &nLCID))
		return LOCALE_INVARIANT;
	return nLCID;
}

/*
 * Here a process's console is the standard streams it inherits: there is none to create. Answers
 * nonzero when the process has one (any of its standard streams is open).
 */
int32_t AllocConsole(void)
{
	int nStream;

	for (nStream = 0; nStream < 3; nStream++)
	{
		if (-1 != fcntl(nStream, F_GETFD))
			return 1;
	}
	return 0;
}
