/*
 * kernel32.c - STAND-IN for the four Windows kernel32 calls that RefProp.DLLinit makes
 * (LoadLibrary, GetProcAddress, FreeLibrary, SearchPath), for Mono on Linux, where kernel32
 * doesn't exist. The program's config (src/App.config) maps "kernel32" to this library with a
 * <dllmap>; each call is handed on to the C library's dynamic loader (dlopen, dlsym, dlclose).
 */
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* Copies a Windows path into buf with each '\' turned into '/'. */
static void unixpath(char *buf, size_t n, const char *path)
{
	size_t i;
	for (i = 0; path[i] && i + 1 < n; i++)
		buf[i] = path[i] == '\\' ? '/' : path[i];
	buf[i] = '\0';
}

void *LoadLibrary(const char *name)
{
	char path[4096];
	if (name == NULL)
		return NULL;
	unixpath(path, sizeof path, name);
	return dlopen(path, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *module, const char *name)
{
	return module && name ? dlsym(module, name) : NULL;
}

int FreeLibrary(void *module)
{
	return module != NULL && dlclose(module) == 0;
}

/*
 * Looks for file (with ext appended when given) in the folders of path, or when path is NULL
 * in the current folder and then the folders of PATH. Writes the full name into buf and
 * returns its length; returns the size needed when buf is too small, 0 when not found.
 * filepart, when given, receives the address of the file name inside buf.
 */
int SearchPath(const char *path, const char *file, const char *ext, int buflen, char *buf, char **filepart)
{
	char dirs[8192], name[1024], full[9300], abs[PATH_MAX];
	char *dir, *save = NULL;
	const char *env = getenv("PATH");
	int n;

	if (file == NULL)
		return 0;
	snprintf(name, sizeof name, "%s%s", file, ext && !strchr(file, '.') ? ext : "");
	unixpath(name, sizeof name, name);
	if (path != NULL)
		unixpath(dirs, sizeof dirs, path);
	else
		snprintf(dirs, sizeof dirs, ".:%s", env ? env : "");
	for (dir = strtok_r(dirs, path ? ";" : ":", &save); dir; dir = strtok_r(NULL, path ? ";" : ":", &save)) {
		snprintf(full, sizeof full, "%s/%s", *dir ? dir : ".", name);
		if (access(full, F_OK) != 0 || realpath(full, abs) == NULL)
			continue;
		n = (int)strlen(abs);
		if (buf == NULL || n + 1 > buflen)
			return n + 1;
		strcpy(buf, abs);
		if (filepart)
			*filepart = strrchr(buf, '/') + 1;
		return n;
	}
	return 0;
}
