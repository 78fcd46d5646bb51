/*
 * Stand-in for RnaDirClientUtil.dll's RnaCreateSecurity, which the configuration library (009),
 * the security web application (008), the action group dialog (006) and the property grid (011)
 * call for the security server's IRNASecurity of a scope:
 *     HRESULT RnaCreateSecurity(BSTR strScopeCLSID, IRNASecurity **ppIRnaSecurity);
 * The security server is a managed stand-in: ServerStandIns.NativeEntry.RnaCreateSecurity answers
 * the HRESULT and the COM interface pointer of its IRNASecurity, which goes back through the out
 * parameter; Mono then hands the caller the managed object itself.
 */
#include "NativeEntry.h"

HRESULT RnaCreateSecurity(const WCHAR *strScopeCLSID, void **ppIRnaSecurity)
{
	void *pIRnaSecurity = NULL;
	void *ppArgs[2];
	int32_t hr = E_FAIL;

	if (NULL == ppIRnaSecurity)
		return E_POINTER;
	*ppIRnaSecurity = NULL;
	if (!NativeEntryResolve())
		return E_FAIL;
	ppArgs[0] = NativeEntryString(strScopeCLSID);
	ppArgs[1] = &pIRnaSecurity;
	if (S_OK != NativeEntryInvoke("RnaCreateSecurity", 2, ppArgs, &hr))
		return E_FAIL;
	*ppIRnaSecurity = pIRnaSecurity;
	return hr;
}
