/*
 * STAND-IN for DNA.dll, the native licensing library that ProtectionApi (src/PFS.cs) calls through
 * P/Invoke and that can't be had. stubs/stubs.targets builds it with gcc into libDNA.so beside the
 * program, where Mono finds it for DllImport("DNA.dll"). It exports the entry points ProtectionApi
 * declares, holds no licence and no key, and refuses every call: each returns a positive status,
 * and DNA_Param hands back no licence parameter. Only DNA_Error succeeds, to say why.
 */
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define REFUSED 1

static const char message[] = "No licence: this build's licence library is a stand-in that refuses every check.";

/* Copies text into the caller's buffer of *len chars and sets *len to the length written. */
static void copy_out(const char *text, char *buf, int *len)
{
	int n = (int)strlen(text);
	if (buf == NULL || len == NULL || *len <= 0)
		return;
	if (n > *len - 1)
		n = *len - 1;
	memcpy(buf, text, n);
	buf[n] = '\0';
	*len = n;
}

EXPORT int DNA_ProtectionOK(const char *code, int p1, int p2) { return REFUSED; }
EXPORT int DNA_Error(int status, char *buf, int *len) { copy_out(message, buf, len); return 0; }
EXPORT int DNA_Param(const char *name, char *buf, int *len) { copy_out("", buf, len); return REFUSED; }
EXPORT int DNA_Activate(const char *p0, const char *p1, const char *p2, const char *p3) { return REFUSED; }
EXPORT int DNA_Reactivate(const char *p0, const char *p1, const char *p2, const char *p3) { return REFUSED; }
EXPORT int DNA_Validate(const char *code) { return REFUSED; }
EXPORT int DNA_Validate2(const char *code) { return REFUSED; }
EXPORT int DNA_Validate3(const char *code) { return REFUSED; }
EXPORT int DNA_Validate4(const char *code) { return REFUSED; }
EXPORT int DNA_Validate5(const char *code) { return REFUSED; }
EXPORT int DNA_Deactivate(const char *code, const char *key) { return REFUSED; }
EXPORT int DNA_SendPassword(const char *code, const char *email) { return REFUSED; }
EXPORT int DNA_Query(const char *code, const char *key) { return REFUSED; }
EXPORT int DNA_InfoTag(const char *code, const char *key, const char *tag) { return REFUSED; }
EXPORT int DNA_SetBuildNo(const char *build) { return REFUSED; }
EXPORT int DNA_SendEvalCode(const char *code, const char *email, int p2) { return REFUSED; }
EXPORT int DNA_SetCDMPathName(const char *path) { return REFUSED; }
EXPORT int DNA_SetINIPathName(const char *path) { return REFUSED; }
EXPORT int DNA_SetProxy(const char *p0, const char *p1, const char *p2, const char *p3) { return REFUSED; }
EXPORT int DNA_SetLanguage(int language) { return REFUSED; }
EXPORT int DNA_EvaluateNow(const char *code) { return REFUSED; }
EXPORT int DNA_UseIESettings(int use) { return REFUSED; }
