/*
 * Stand-in for the SCADA product's shared-memory manager shmemmgr8.dll (built as libshmemmgr8.so)
 * and shmemmgr7.dll (built with -DSHMEMMGR7 as libshmemmgr7.so). Written from the DllImport
 * declarations and callers in 003 Win32.cs, 007 IgssAccess.cs and 009 CPortalUtilServerWorker.cs.
 * The product's "private profile" settings (system and user destination alike) live in the one
 * INI file of ini.c; binary values are stored as hex text. IGSSWORK, the all-users folder and the
 * current user id are read from its [Environment] section; app states are kept in [AppStatus].
 * The licence reader of shmemmgr8 always refuses.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "ini.h"

unsigned int myGetPrivateProfileString(const char *sec, const char *key, const char *def,
	char *buf, unsigned int size, int regDest)
{
	char v[4096];
	if (!buf || size == 0)
		return 0;
	if (!sec || !key || !ini_get(sec, key, v, sizeof v))
		snprintf(v, sizeof v, "%s", def ? def : "");
	return (unsigned int)copy_out(buf, (int)size - 1, v);
}

int myGetPrivateProfileInt(const char *sec, const char *key, int def, int regDest)
{
	char v[64];
	if (!sec || !key || !ini_get(sec, key, v, sizeof v) || !*v)
		return def;
	return (int)strtol(v, NULL, 10);
}

/* A null value deletes the key. */
int myWritePrivateProfileString(const char *sec, const char *key, const char *val, int regDest)
{
	return sec && key && ini_set(sec, key, val);
}

/* The callers give no length: they allocate 255 or 256 bytes. */
void getIGSSWORK(char *buf) { env_dir("IGSSWORK", buf, 254); }

#ifdef SHMEMMGR7
void getAllUsersPath(char *buf) { env_dir("AllUsersPath", buf, 254); }
#else
int myWritePrivateProfileInt(const char *sec, const char *key, int val, int regDest)
{
	char v[32];
	snprintf(v, sizeof v, "%d", val);
	return myWritePrivateProfileString(sec, key, v, regDest);
}

int myWritePrivateProfileBinary(const char *sec, const char *key, const unsigned char *data,
	int size, int regDest)
{
	char *hex;
	int i, ok;
	if (!data || size < 0)
		return 0;
	hex = malloc(2 * size + 1);
	for (i = 0; i < size; i++)
		sprintf(hex + 2 * i, "%02X", data[i]);
	hex[2 * size] = 0;
	ok = myWritePrivateProfileString(sec, key, hex, regDest);
	free(hex);
	return ok;
}

/* The stored value's size in bytes, also into *size; 0 when there is none. */
int myGetPrivateProfileBinarySize(const char *sec, const char *key, int *size, int regDest)
{
	static char v[65536];
	int n = 0;
	if (sec && key && ini_get(sec, key, v, sizeof v))
		n = (int)strlen(v) / 2;
	if (size)
		*size = n;
	return n;
}

/* Copies up to size bytes of the stored value into buf, or of def when there is none;
   gives the number of bytes copied. */
int myGetPrivateProfileBinary(const char *sec, const char *key, const unsigned char *def,
	unsigned char *buf, int size, int regDest)
{
	static char v[65536];
	int i, n;
	if (!buf || size <= 0)
		return 0;
	if (!sec || !key || !ini_get(sec, key, v, sizeof v)) {
		if (!def)
			return 0;
		memcpy(buf, def, size);
		return size;
	}
	n = (int)strlen(v) / 2;
	if (n > size)
		n = size;
	for (i = 0; i < n; i++) {
		unsigned int b;
		sscanf(v + 2 * i, "%2x", &b);
		buf[i] = (unsigned char)b;
	}
	return n;
}

/* App states: one value per application and driver in [AppStatus], bits 1 loaded,
   2 initialised, 4 active. */
static void set_app_state(int appId, int drvId, int bit, int state)
{
	char key[64], v[32] = "0";
	int bits;
	snprintf(key, sizeof key, "App%d_%d", appId, drvId);
	ini_get("AppStatus", key, v, sizeof v);
	bits = (int)strtol(v, NULL, 10);
	bits = state ? (bits | bit) : (bits & ~bit);
	snprintf(v, sizeof v, "%d", bits);
	ini_set("AppStatus", key, v);
}

void SetAppStatusLoaded(int appId, int drvId, int state) { set_app_state(appId, drvId, 1, state); }
void SetAppStatusInitialised(int appId, int drvId, int state) { set_app_state(appId, drvId, 2, state); }
void SetAppStatusActive(int appId, int drvId, int state) { set_app_state(appId, drvId, 4, state); }

int getCurrentUserIDEx(void)
{
	return myGetPrivateProfileInt("Environment", "CurrentUserID", 0, 0);
}

/* 001's licence and backup-mode reader (win32 in its Support.cs): no shared memory of a licensed
 * host here, so the licence always refuses and this station is never a backup or distributed. */
void AttachSharedMemoryRo(void *hwnd) { }
int getAMSmodule(int option) { return 0; }
int IsDistributedDriver(void) { return 0; }
int StartAsSingleUserBackup(void) { return 0; }
void DetachSharedMemory(void) { }
#endif
