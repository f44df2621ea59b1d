/*
 * Stand-in for the SCADA product's settings store used by its native support DLLs
 * (msacsupp7/8.dll, shmemmgr7/8.dll): one plain INI file.
 * The file is $IGSS_INI, else $HOME/.igss/igss.ini. Section and key names match regardless of
 * letter case. Every call reads the file anew, every write rewrites it, so all processes share it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <unistd.h>
#include <sys/file.h>
#include "ini.h"

const char *ini_path(void)
{
	static char path[1024];
	const char *p = getenv("IGSS_INI");
	if (p && *p)
		return p;
	snprintf(path, sizeof path, "%s/.igss/igss.ini", getenv("HOME") ? getenv("HOME") : ".");
	return path;
}

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s))
		s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		*--e = 0;
	return s;
}

/* Is the line "[section]"? */
static int is_section(const char *line, const char *sec)
{
	char buf[1024], *s;
	snprintf(buf, sizeof buf, "%s", line);
	s = trim(buf);
	if (*s != '[' || s[strlen(s) - 1] != ']')
		return 0;
	s[strlen(s) - 1] = 0;
	return sec == NULL || strcasecmp(trim(s + 1), sec) == 0;
}

/* Is the line "key=..."? Then *val points at the value inside line. */
static int is_key(char *line, const char *key, char **val)
{
	char buf[1024], *eq = strchr(line, '=');
	if (!eq || (size_t)(eq - line) >= sizeof buf)
		return 0;
	memcpy(buf, line, eq - line);
	buf[eq - line] = 0;
	if (strcasecmp(trim(buf), key) != 0)
		return 0;
	*val = eq + 1;
	return 1;
}

int ini_get(const char *sec, const char *key, char *out, size_t n)
{
	char line[16384], *val;
	int in = 0, found = 0;
	FILE *f = fopen(ini_path(), "r");
	if (!f)
		return 0;
	while (!found && fgets(line, sizeof line, f)) {
		if (is_section(line, NULL))
			in = is_section(line, sec);
		else if (in && is_key(line, key, &val)) {
			val = trim(val);
			snprintf(out, n, "%s", val);
			found = 1;
		}
	}
	fclose(f);
	return found;
}

int ini_set(const char *sec, const char *key, const char *value)
{
	const char *path = ini_path();
	char tmp[1100], line[16384], *val;
	int in = 0, done = 0, lockfd;
	FILE *f, *o;

	snprintf(tmp, sizeof tmp, "%s.lock", path);
	lockfd = open_lock(tmp);
	f = fopen(path, "r");
	snprintf(tmp, sizeof tmp, "%s.%d.tmp", path, (int)getpid());
	o = fopen(tmp, "w");
	if (!o) {
		if (f)
			fclose(f);
		close_lock(lockfd);
		return 0;
	}
	while (f && fgets(line, sizeof line, f)) {
		if (is_section(line, NULL)) {
			if (in && !done && value) {
				fprintf(o, "%s=%s\n", key, value);
				done = 1;
			}
			in = is_section(line, sec);
		} else if (in && !done && is_key(line, key, &val)) {
			if (value)
				fprintf(o, "%s=%s\n", key, value);
			done = 1;
			continue;
		}
		fputs(line, o);
		if (line[strlen(line) - 1] != '\n')
			fputc('\n', o);
	}
	if (!done && value) {
		if (!in)
			fprintf(o, "[%s]\n", sec);
		fprintf(o, "%s=%s\n", key, value);
	}
	if (f)
		fclose(f);
	fclose(o);
	done = rename(tmp, path) == 0;
	close_lock(lockfd);
	return done;
}

/* Copies at most len characters of s and a terminating null; gives the number copied. */
int copy_out(char *buf, int len, const char *s)
{
	int n = (int)strlen(s);
	if (!buf || len < 0)
		return 0;
	if (n > len)
		n = len;
	memcpy(buf, s, n);
	buf[n] = 0;
	return n;
}

/* An [Environment] value of the INI into buf (at most len characters); its length. */
int env_value(const char *key, char *buf, int len)
{
	char v[1024] = "";
	ini_get("Environment", key, v, sizeof v);
	return copy_out(buf, len, v);
}

/* The same for a folder, ended with a separator, as the callers append names to it directly. */
int env_dir(const char *key, char *buf, int len)
{
	int n = env_value(key, buf, len - 1);
	if (n > 0 && buf[n - 1] != '/' && buf[n - 1] != '\\') {
		buf[n++] = '/';
		buf[n] = 0;
	}
	return n;
}

int open_lock(const char *path)
{
	FILE *f = fopen(path, "a");
	int fd = f ? dup(fileno(f)) : -1;
	if (f)
		fclose(f);
	if (fd >= 0)
		flock(fd, LOCK_EX);
	return fd;
}

void close_lock(int fd)
{
	if (fd >= 0)
		close(fd);
}
