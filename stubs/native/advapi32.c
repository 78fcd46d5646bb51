/*
 * Stand-in for the two ADVAPI32.DLL functions the configuration library (009) calls in SIDDefined,
 * to learn whether a Windows account that the directory names by its SID (the "SID" property of a
 * Windows-linked group or user) is known on this machine:
 *     ConvertStringSidToSid(string strSid, ref IntPtr pSid)    the binary SID (the caller frees it
 *                                                              with FreeHGlobal: malloc here)
 *     LookupAccountSid(null, pSid, name, ref cchName, domain, ref cchDomain, out nUse)
 * 009 declares them CharSet.Auto, so Mono calls the narrow forms (the A entries, UTF-8 strings).
 * This machine has no Windows accounts of its own and no domain: it knows the built-in accounts
 * that the configuration links into a scope's groups by SID (BUILTIN\Administrators and
 * NT AUTHORITY\Authenticated Users) and no other.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SID_REVISION			1
#define SID_MAX_SUB_AUTHORITIES	15

/* SID_NAME_USE of the accounts below. */
#define SidTypeWellKnownGroup	5
#define SidTypeAlias			4

/* A SID as Windows lays it out: the authority big-endian, the sub-authorities in machine order. */
typedef struct
{
	uint8_t		Revision;
	uint8_t		SubAuthorityCount;
	uint8_t		IdentifierAuthority[6];
	uint32_t	SubAuthority[SID_MAX_SUB_AUTHORITIES];
} SID;

static const struct
{
	const char	*strSid;
	const char	*strDomain;
	const char	*strName;
	int32_t		nUse;
} g_aAccounts[] =
{
	{ "S-1-5-32-544",	"BUILTIN",		"Administrators",		SidTypeAlias },
	{ "S-1-5-11",		"NT AUTHORITY",	"Authenticated Users",	SidTypeWellKnownGroup },
};

/* Reads the decimal (or 0x hexadecimal) number at *pstr, past a '-' when bDash; 0 when none. */
static int ReadNumber(const char **pstr, int bDash, uint64_t *pnValue)
{
	const char	*str = *pstr;
	char		*strEnd;

	if (bDash && '-' != *str++)
		return 0;
	if (!isdigit((unsigned char)*str))
		return 0;
	*pnValue = strtoull(str, &strEnd, 0);
	*pstr = strEnd;
	return 1;
}

/* "S-1-5-32-544" to its binary SID, in memory the caller frees; nonzero when the text is a SID. */
int32_t ConvertStringSidToSidA(const char *strSid, SID **ppSid)
{
	SID			oSid;
	uint64_t	nValue;
	size_t		cbSid;
	int			i;

	if (NULL == strSid || NULL == ppSid || 0 != strncmp(strSid, "S-", 2))
		return 0;
	strSid += 2;
	memset(&oSid, 0, sizeof(oSid));
	if (!ReadNumber(&strSid, 0, &nValue) || SID_REVISION != nValue)
		return 0;
	oSid.Revision = SID_REVISION;
	if (!ReadNumber(&strSid, 1, &nValue) || nValue >> 48)
		return 0;
	for (i = 0; i < 6; i++)
		oSid.IdentifierAuthority[i] = (uint8_t)(nValue >> (8 * (5 - i)));
	while ('\0' != *strSid)
	{
		if (SID_MAX_SUB_AUTHORITIES == oSid.SubAuthorityCount || !ReadNumber(&strSid, 1, &nValue) || nValue > UINT32_MAX)
			return 0;
		oSid.SubAuthority[oSid.SubAuthorityCount++] = (uint32_t)nValue;
	}
	cbSid = 8 + 4 * oSid.SubAuthorityCount;
	*ppSid = malloc(cbSid);
	if (NULL == *ppSid)
		return 0;
	memcpy(*ppSid, &oSid, cbSid);
	return 1;
}

/*
 * The account a SID names on this machine (strSystem null or empty): its name and domain. When a
 * buffer is too small, answers 0 with the sizes they need (terminator included) in the counts;
 * when it succeeds, the counts hold the lengths written. 0 as well for a SID no account has.
 */
int32_t LookupAccountSidA(const char *strSystem, const SID *pSid, char *strName, int32_t *pcchName,
	char *strDomain, int32_t *pcchDomain, int32_t *pnUse)
{
	char	strSid[16 + 11 * SID_MAX_SUB_AUTHORITIES];
	size_t	cch, cchName, cchDomain, i;
	uint64_t	nAuthority = 0;

	if ((NULL != strSystem && '\0' != *strSystem) || NULL == pSid || SID_MAX_SUB_AUTHORITIES < pSid->SubAuthorityCount)
		return 0;
	for (i = 0; i < 6; i++)
		nAuthority = (nAuthority << 8) | pSid->IdentifierAuthority[i];
	cch = (size_t)snprintf(strSid, sizeof(strSid), "S-%u-%llu", pSid->Revision, (unsigned long long)nAuthority);
	for (i = 0; i < pSid->SubAuthorityCount; i++)
		cch += (size_t)snprintf(strSid + cch, sizeof(strSid) - cch, "-%u", pSid->SubAuthority[i]);

	for (i = 0; i < sizeof(g_aAccounts) / sizeof(g_aAccounts[0]); i++)
	{
		if (0 != strcmp(strSid, g_aAccounts[i].strSid))
			continue;
		cchName = strlen(g_aAccounts[i].strName);
		cchDomain = strlen(g_aAccounts[i].strDomain);
		if (NULL == strName || NULL == strDomain || *pcchName <= (int32_t)cchName || *pcchDomain <= (int32_t)cchDomain)
		{
			*pcchName = (int32_t)cchName + 1;
			*pcchDomain = (int32_t)cchDomain + 1;
			return 0;
		}
		memcpy(strName, g_aAccounts[i].strName, cchName + 1);
		memcpy(strDomain, g_aAccounts[i].strDomain, cchDomain + 1);
		*pcchName = (int32_t)cchName;
		*pcchDomain = (int32_t)cchDomain;
		*pnUse = g_aAccounts[i].nUse;
		return 1;
	}
	return 0;
}
