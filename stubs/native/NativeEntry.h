/*
 * Shared by the C stand-ins that answer through managed code (RnaDirClientUtil.c, ole32.c,
 * kernel32.c): calls a static method of ServerStandIns.NativeEntry (ServerStandIns.dll) through
 * Mono's embedding API. The mono binary exports that API; its functions are resolved with dlsym,
 * so these libraries link against nothing of Mono's.
 */
#ifndef NATIVE_ENTRY_H
#define NATIVE_ENTRY_H

#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stddef.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;

#define S_OK		((HRESULT)0)
#define E_POINTER	((HRESULT)0x80004003)
#define E_FAIL		((HRESULT)0x80004005)

/* The embedding API functions the call needs, resolved once. */
static struct
{
	int bResolved;
	void *(*domain_get)(void);
	void *(*get_root_domain)(void);
	void *(*thread_attach)(void *pDomain);
	void *(*assembly_name_new)(const char *szName);
	void *(*assembly_loaded)(void *pName);
	void *(*assembly_load)(void *pName, const char *szBaseDir, int *pnStatus);
	void *(*assembly_get_image)(void *pAssembly);
	void *(*class_from_name)(void *pImage, const char *szNamespace, const char *szName);
	void *(*class_get_method_from_name)(void *pClass, const char *szName, int nParams);
	void *(*runtime_invoke)(void *pMethod, void *pObject, void **ppArgs, void **ppException);
	void *(*object_unbox)(void *pObject);
	void *(*string_new_utf16)(void *pDomain, const WCHAR *wszText, int32_t nLength);
	void *pAssemblyName;
} s_oMono;

/* Resolves the embedding API from the running process; 0 when it is not running under Mono. */
static int NativeEntryResolve(void)
{
	if (s_oMono.bResolved)
		return 1;
#define NATIVE_ENTRY_RESOLVE(name) if (!(*(void **)&s_oMono.name = dlsym(RTLD_DEFAULT, "mono_" #name))) return 0
	NATIVE_ENTRY_RESOLVE(domain_get);
	NATIVE_ENTRY_RESOLVE(get_root_domain);
	NATIVE_ENTRY_RESOLVE(thread_attach);
	NATIVE_ENTRY_RESOLVE(assembly_name_new);
	NATIVE_ENTRY_RESOLVE(assembly_loaded);
	NATIVE_ENTRY_RESOLVE(assembly_load);
	NATIVE_ENTRY_RESOLVE(assembly_get_image);
	NATIVE_ENTRY_RESOLVE(class_from_name);
	NATIVE_ENTRY_RESOLVE(class_get_method_from_name);
	NATIVE_ENTRY_RESOLVE(runtime_invoke);
	NATIVE_ENTRY_RESOLVE(object_unbox);
	NATIVE_ENTRY_RESOLVE(string_new_utf16);
#undef NATIVE_ENTRY_RESOLVE
	s_oMono.pAssemblyName = s_oMono.assembly_name_new("ServerStandIns");
	s_oMono.bResolved = (NULL != s_oMono.pAssemblyName);
	return s_oMono.bResolved;
}

/* The calling thread's application domain (the caller is managed code, so it has one). */
static void *NativeEntryDomain(void)
{
	void *pDomain = s_oMono.domain_get();
	if (NULL == pDomain)
	{
		pDomain = s_oMono.get_root_domain();
		s_oMono.thread_attach(pDomain);
	}
	return pDomain;
}

/* A managed string holding the NUL-terminated UTF-16 text (a BSTR or an LPWSTR), or NULL. */
static inline void *NativeEntryString(const WCHAR *wszText)
{
	int32_t nLength = 0;
	if (NULL == wszText)
		return NULL;
	while (wszText[nLength])
		nLength++;
	return s_oMono.string_new_utf16(NativeEntryDomain(), wszText, nLength);
}

/*
 * Invokes the static method ServerStandIns.NativeEntry.<szMethod> (nArgs arguments, laid out as
 * mono_runtime_invoke takes them) and stores its int result in *pnResult. ServerStandIns is
 * taken from the calling domain, or loaded there by name as the domain loads any assembly.
 * Answers E_FAIL when Mono, the assembly or the method can't be had, or the method throws.
 */
static HRESULT NativeEntryInvoke(const char *szMethod, int nArgs, void **ppArgs, int32_t *pnResult)
{
	void *pAssembly, *pImage, *pClass, *pMethod, *pResult, *pException = NULL;
	int nStatus = 0;

	if (!NativeEntryResolve())
		return E_FAIL;
	NativeEntryDomain();
	pAssembly = s_oMono.assembly_loaded(s_oMono.pAssemblyName);
	if (NULL == pAssembly)
		pAssembly = s_oMono.assembly_load(s_oMono.pAssemblyName, NULL, &nStatus);
	if (NULL == pAssembly || NULL == (pImage = s_oMono.assembly_get_image(pAssembly)))
		return E_FAIL;
	pClass = s_oMono.class_from_name(pImage, "ServerStandIns", "NativeEntry");
	pMethod = (NULL == pClass) ? NULL : s_oMono.class_get_method_from_name(pClass, szMethod, nArgs);
	if (NULL == pMethod)
		return E_FAIL;
	pResult = s_oMono.runtime_invoke(pMethod, NULL, ppArgs, &pException);
	if (NULL != pException || NULL == pResult)
		return E_FAIL;
	*pnResult = *(int32_t *)s_oMono.object_unbox(pResult);
	return S_OK;
}

#endif
