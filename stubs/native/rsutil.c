/*
 * Stand-in for rsutil.dll's FTHelpFilePath, which the wizard (004), its Overview screen (007) and
 * the action group dialog (006) call for the path of a help file, from its root name and extension:
 *     int FTHelpFilePath(string strRootFilename, out string strResult, string strFileExt);
 * The help files sit in the "Help" folder beside the program (the folder this library is copied
 * to). It answers 0 and "<that folder>/Help/<root><ext>" when that file is there; otherwise
 * ERROR_FILE_NOT_FOUND and no path (null), which the callers take as "no help".
 * The callers marshal the result two ways, and Mono frees it accordingly:
 * - FTHelpFilePath, as 004 and 007 declare it (CharSet.Unicode out string): UTF-16 text from the
 *   COM task allocator (g_malloc here), which Mono frees with g_free;
 * - FTHelpFilePathBSTR, as 006 declares it ([MarshalAs(UnmanagedType.BStr)] out string): a BSTR as
 *   Mono lays it out (32-bit byte length, then the UTF-16 text), which Mono frees from the length.
 *   006's assembly config maps its FTHelpFilePath to this entry (<dllentry>).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t WCHAR;

#define ERROR_SUCCESS			0
#define ERROR_FILE_NOT_FOUND	2
#define ERROR_OUTOFMEMORY		14
#define ERROR_INVALID_PARAMETER	87

int FTHelpFilePath(const WCHAR *strRootFilename, WCHAR **pstrResult, const WCHAR *strFileExt);

/* Appends UTF-16 text to a UTF-8 buffer of 4 bytes a unit; answers the end. */
static char *AppendUtf8(char *szOut, const WCHAR *wszText)
{
	for (; *wszText; wszText++)
	{
		uint32_t nCode = *wszText;
		if (nCode >= 0xD800 && nCode < 0xDC00 && wszText[1] >= 0xDC00 && wszText[1] < 0xE000)
			nCode = 0x10000 + ((nCode - 0xD800) << 10) + (*++wszText - 0xDC00);
		if (nCode < 0x80)
			*szOut++ = (char)nCode;
		else if (nCode < 0x800)
			*szOut++ = (char)(0xC0 | nCode >> 6), *szOut++ = (char)(0x80 | (nCode & 0x3F));
		else if (nCode < 0x10000)
			*szOut++ = (char)(0xE0 | nCode >> 12), *szOut++ = (char)(0x80 | (nCode >> 6 & 0x3F)),
			*szOut++ = (char)(0x80 | (nCode & 0x3F));
		else
			*szOut++ = (char)(0xF0 | nCode >> 18), *szOut++ = (char)(0x80 | (nCode >> 12 & 0x3F)),
			*szOut++ = (char)(0x80 | (nCode >> 6 & 0x3F)), *szOut++ = (char)(0x80 | (nCode & 0x3F));
	}
	*szOut = 0;
	return szOut;
}

static size_t WideLength(const WCHAR *wszText)
{
	size_t nLength = 0;
	while (wszText[nLength])
		nLength++;
	return nLength;
}

/* Converts UTF-8 to NUL-terminated UTF-16 in wszOut (room for strlen(szText) + 1 units); answers the length. */
static size_t ToUtf16(const char *szText, WCHAR *wszOut)
{
	const unsigned char *p = (const unsigned char *)szText;
	size_t nLength = 0;

	while (*p)
	{
		uint32_t nCode = *p++;
		int nMore = (nCode >= 0xF0) ? 3 : (nCode >= 0xE0) ? 2 : (nCode >= 0xC0) ? 1 : 0;
		if (nMore)
			nCode &= 0x3F >> nMore;
		for (; nMore && (*p & 0xC0) == 0x80; nMore--)
			nCode = nCode << 6 | (*p++ & 0x3F);
		if (nCode >= 0x10000)
		{
			wszOut[nLength++] = (WCHAR)(0xD800 + ((nCode - 0x10000) >> 10));
			nCode = 0xDC00 + (nCode & 0x3FF);
		}
		wszOut[nLength++] = (WCHAR)nCode;
	}
	wszOut[nLength] = 0;
	return nLength;
}

/* The help file's path (UTF-8, malloc'd) when it exists; NULL otherwise. */
static char *FindHelpFile(const WCHAR *strRootFilename, const WCHAR *strFileExt)
{
	Dl_info oInfo;
	const char *szSlash;
	char *szPath, *szEnd;
	size_t nFolder;

	if (!dladdr((void *)FTHelpFilePath, &oInfo) || NULL == oInfo.dli_fname)
		return NULL;
	szSlash = strrchr(oInfo.dli_fname, '/');
	nFolder = (NULL == szSlash) ? 0 : (size_t)(szSlash - oInfo.dli_fname + 1);
	szPath = malloc(nFolder + sizeof("Help/") + 4 * (WideLength(strRootFilename) + WideLength(strFileExt)));
	if (NULL == szPath)
		return NULL;
	memcpy(szPath, oInfo.dli_fname, nFolder);
	strcpy(szPath + nFolder, "Help/");
	szEnd = AppendUtf8(szPath + nFolder + strlen("Help/"), strRootFilename);
	AppendUtf8(szEnd, strFileExt);
	if (0 == access(szPath, F_OK))
		return szPath;
	free(szPath);
	return NULL;
}

/* Finds the help file and hands its path back, nPrefix bytes into a new block (4 for a BSTR). */
static int HelpFilePath(const WCHAR *strRootFilename, WCHAR **pstrResult, const WCHAR *strFileExt, size_t nPrefix)
{
	char *szPath, *pBlock;
	size_t nLength;

	if (NULL == pstrResult)
		return ERROR_INVALID_PARAMETER;
	*pstrResult = NULL;
	if (NULL == strRootFilename || NULL == strFileExt)
		return ERROR_INVALID_PARAMETER;
	szPath = FindHelpFile(strRootFilename, strFileExt);
	if (NULL == szPath)
		return ERROR_FILE_NOT_FOUND;
	pBlock = malloc(nPrefix + (strlen(szPath) + 1) * sizeof(WCHAR));
	if (NULL != pBlock)
	{
		nLength = ToUtf16(szPath, (WCHAR *)(pBlock + nPrefix));
		if (nPrefix)
			*(uint32_t *)pBlock = (uint32_t)(nLength * sizeof(WCHAR));
		*pstrResult = (WCHAR *)(pBlock + nPrefix);
	}
	free(szPath);
	return (NULL == pBlock) ? ERROR_OUTOFMEMORY : ERROR_SUCCESS;
}

int FTHelpFilePath(const WCHAR *strRootFilename, WCHAR **pstrResult, const WCHAR *strFileExt)
{
	return HelpFilePath(strRootFilename, pstrResult, strFileExt, 0);
}

int FTHelpFilePathBSTR(const WCHAR *strRootFilename, WCHAR **pstrResult, const WCHAR *strFileExt)
{
	return HelpFilePath(strRootFilename, pstrResult, strFileExt, sizeof(uint32_t));
}
