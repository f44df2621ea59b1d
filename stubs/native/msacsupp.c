/*
 * Stand-in for the SCADA product's native support library msacsupp8.dll (built as libmsacsupp8.so)
 * and msacsupp7.dll (built with -DMSACSUPP7 as libmsacsupp7.so). Written from the DllImport
 * declarations and callers in 003 Win32.cs, 007 IgssAccess.cs and 009 CPortalUtilServerWorker.cs.
 * The values come from section [Environment] of the INI file (see ini.c and stubs/host.md).
 * The getters copy at most len characters plus a terminating null and give the number copied;
 * folders are ended with a separator, as the callers append names to them directly.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/wait.h>
#include "ini.h"

int getRepPath(char *path, int len) { return env_dir("ReportPath", path, len); }
int getCfgPath(char *path, int len) { return env_dir("ConfigPath", path, len); }
int getCfgName(char *name, int len) { return env_value("ConfigName", name, len); }
int getLanguage(char *lang, int len) { return env_value("Language", lang, len); }
int getSecLanguage(char *lang, int len) { return env_value("SecLanguage", lang, len); }
int getODBCdsn(char *dsn, int len) { return env_value("ODBCdsn", dsn, len); }

#ifdef MSACSUPP7
int getSysPath(char *path, int len) { return env_dir("SysPath", path, len); }

/* Appends "date time [level] line" to [Environment] LogFile, default igss.log beside the INI. */
int logLine(int level, const char *line)
{
	char file[1024] = "", stamp[32];
	time_t now = time(NULL);
	FILE *f;

	if (!ini_get("Environment", "LogFile", file, sizeof file) || !*file) {
		char *slash;
		snprintf(file, sizeof file, "%s", ini_path());
		slash = strrchr(file, '/');
		snprintf(slash ? slash + 1 : file, sizeof file - (slash ? slash + 1 - file : 0), "igss.log");
	}
	f = fopen(file, "a");
	if (!f)
		return 0;
	strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
	fprintf(f, "%s [%d] %s\n", stamp, level, line ? line : "");
	fclose(f);
	return 1;
}

/* Splits a Windows command line: blanks separate, double quotes group, other characters stay. */
static char **split_cmdline(const char *cmd)
{
	size_t n = strlen(cmd);
	char **argv = calloc(n / 2 + 2, sizeof *argv), *buf = malloc(n + 1), *o = buf;
	int argc = 0, quoted = 0, inarg = 0;

	for (; ; cmd++) {
		if (*cmd == 0 || (!quoted && (*cmd == ' ' || *cmd == '\t'))) {
			if (inarg) {
				*o++ = 0;
				inarg = 0;
			}
			if (*cmd == 0)
				break;
			continue;
		}
		if (!inarg) {
			argv[argc++] = o;
			inarg = 1;
		}
		if (*cmd == '"')
			quoted = !quoted;
		else
			*o++ = *cmd;
	}
	argv[argc] = NULL;
	return argv;
}

/* Starts cmdline with stdin from ifile and stdout to ofile (where given) and, unless bNoWait,
   waits for it to end. True when the process started (and, when waited for, exited with 0). */
int runWaitProcess(const char *cmdline, const char *ifile, const char *ofile, int bNoWait)
{
	char **argv;
	int status;
	pid_t pid;

	if (!cmdline || !*cmdline)
		return 0;
	argv = split_cmdline(cmdline);
	if (!argv[0])
		return 0;
	pid = fork();
	if (pid == 0) {
		if (ifile && *ifile) {
			int fd = open(ifile, O_RDONLY);
			if (fd >= 0)
				dup2(fd, 0);
		}
		if (ofile && *ofile) {
			int fd = open(ofile, O_WRONLY | O_CREAT | O_TRUNC, 0644);
			if (fd >= 0)
				dup2(fd, 1);
		}
		execvp(argv[0], argv);
		_exit(127);
	}
	free(argv[0]);
	free(argv);
	if (pid < 0)
		return 0;
	if (bNoWait)
		return 1;
	if (waitpid(pid, &status, 0) < 0)
		return 0;
	return WIFEXITED(status) && WEXITSTATUS(status) == 0;
}
#endif
