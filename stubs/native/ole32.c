/*
 * Stand-in for OLE32.DLL's CreateStreamOnHGlobal, which the diagnostics reader service (005,
 * ServiceLogReader) calls for a stream over memory to load and save log items through:
 *     HRESULT CreateStreamOnHGlobal(HGLOBAL hGlobal, BOOL fDeleteOnRelease, IStream **ppstm);
 * hGlobal comes as the 32-bit int the service declares (it passes 0: new memory). The stream is a
 * managed stand-in: ServerStandIns.NativeEntry.CreateStreamOnHGlobal answers the HRESULT and the
 * stream's COM interface pointer, which goes back through the out parameter; Mono then hands the
 * caller the managed object itself.
 */
#include "NativeEntry.h"

HRESULT CreateStreamOnHGlobal(int32_t hGlobal, int32_t fDeleteOnRelease, void **ppstm)
{
	intptr_t hMemory = hGlobal;
	uint8_t bDeleteOnRelease = (0 != fDeleteOnRelease);
	void *pStream = NULL;
	void *ppArgs[3] = { &hMemory, &bDeleteOnRelease, &pStream };
	int32_t hr = E_FAIL;

	if (NULL == ppstm)
		return E_POINTER;
	*ppstm = NULL;
	if (S_OK != NativeEntryInvoke("CreateStreamOnHGlobal", 3, ppArgs, &hr))
		return E_FAIL;
	*ppstm = pStream;
	return hr;
}
