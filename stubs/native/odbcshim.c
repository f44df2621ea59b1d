/*
 * Stand-in for the ODBC dialect of the SCADA product's database driver and of the Jet/Access
 * ODBC driver: a driver library registered with unixODBC in front of the SQLite ODBC driver
 * (libsqlite3odbc.so, linked below it, so every ODBC call it does not define goes there unchanged).
 * Before a statement is prepared it rewrites, outside quoted text, just what SQLite reads
 * otherwise than those drivers did:
 *   LIMIT used as a column name     -> "LIMIT"   (a LIMIT clause, followed by a number or ?, stays)
 *   + next to a string literal      -> ||
 *   Jet #yyyy-mm-dd hh:mm:ss#       -> 'yyyy-mm-dd hh:mm:ss.000'
 *   {ts 'yyyy-mm-dd hh:mm:ss'}      -> {ts 'yyyy-mm-dd hh:mm:ss.000'}
 *   @name parameter markers (Jet)   -> ?
 *   LIKE x (backslash escapes)      -> LIKE x ESCAPE '\'
 *   UPDATE T SET T.col = ...        -> UPDATE T SET col = ...   (Jet's qualified names)
 *   a number run into AND/OR (1and) -> 1 and
 * The SQLite driver binds time parameters as text 'yyyy-mm-dd hh:mm:ss.fff' and SQLite compares
 * times as text, so the databases hold times in that form and time literals are brought to it.
 * On connecting, DBQ=<file> (the Access driver's keyword) becomes the SQLite driver's Database=<file>,
 * with backslashes read as folder separators and the file name matched regardless of letter case.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <dlfcn.h>
#include <dirent.h>
#include <unistd.h>
#include <sql.h>
#include <sqlext.h>

typedef struct { char *s; size_t n, cap; } sbuf;

static void put(sbuf *b, const char *s, size_t n)
{
	if (b->n + n + 1 > b->cap) {
		b->cap = (b->n + n + 1) * 2;
		b->s = realloc(b->s, b->cap);
	}
	memcpy(b->s + b->n, s, n);
	b->n += n;
	b->s[b->n] = 0;
}

static void puts_(sbuf *b, const char *s) { put(b, s, strlen(s)); }

static int is_word(int c) { return isalnum(c) || c == '_'; }

static const char *skip_space(const char *p)
{
	while (isspace((unsigned char)*p))
		p++;
	return p;
}

/* End of the quoted text starting at p (quote char q, doubled quote = the char itself). */
static const char *end_quoted(const char *p, char q)
{
	for (p++; *p; p++)
		if (*p == q) {
			if (p[1] == q)
				p++;
			else
				return p + 1;
		}
	return p;
}

static int word_is(const char *p, size_t n, const char *w)
{
	return strlen(w) == n && strncasecmp(p, w, n) == 0;
}

/* A time literal in the stored form: a date alone gets midnight, whole seconds get ".000". */
static void put_time(sbuf *b, const char *t, size_t n)
{
	put(b, t, n);
	if (n == 10 && t[4] == '-')
		puts_(b, " 00:00:00.000");
	else if (n == 19 && t[4] == '-' && t[16] == ':')
		puts_(b, ".000");
}

static char *rewrite(const char *sql)
{
	sbuf b = { 0 };
	const char *p = sql, *table = NULL;
	size_t table_len = 0;
	int last_string = 0, like_pending = 0;

	puts_(&b, "");
	/* the table an UPDATE changes: its name is dropped where it qualifies a column */
	if (strncasecmp(skip_space(sql), "UPDATE", 6) == 0 && isspace((unsigned char)skip_space(sql)[6])) {
		table = skip_space(skip_space(sql) + 6);
		while (is_word((unsigned char)table[table_len]))
			table_len++;
	}
	while (*p) {
		const char *start = p;
		int token_string = 0;	/* 1 string literal, 2 parameter marker */

		if (isspace((unsigned char)*p)) {
			while (isspace((unsigned char)*p))
				p++;
			put(&b, start, p - start);
			continue;
		}
		if (*p == '\'') {
			p = end_quoted(p, '\'');
			put(&b, start, p - start);
			token_string = 1;
		} else if (*p == '"' || *p == '[' || *p == '`') {
			p = end_quoted(p, *p == '[' ? ']' : *p);
			put(&b, start, p - start);
		} else if (*p == '{') {
			/* ODBC escapes such as {ts '...'} are the SQLite driver's to read */
			const char *q = strchr(p, '\''), *e = strchr(p, '}');
			if (!e)
				e = p + strlen(p) - 1;
			if (strncasecmp(skip_space(p + 1), "ts", 2) == 0 && q && q < e && strchr(q + 1, '\'')) {
				put(&b, start, q + 1 - start);
				put_time(&b, q + 1, strchr(q + 1, '\'') - q - 1);
				p = strchr(q + 1, '\'');
				put(&b, p, e + 1 - p);
			} else
				put(&b, start, e + 1 - start);
			p = e + 1;
		} else if (*p == '#' && isdigit((unsigned char)p[1]) && strchr(p + 1, '#')
			&& strspn(p + 1, "0123456789-/: .") == (size_t)(strchr(p + 1, '#') - p - 1)) {
			const char *e = strchr(p + 1, '#');
			puts_(&b, "'");
			put_time(&b, p + 1, e - p - 1);
			puts_(&b, "'");
			p = e + 1;
			token_string = 1;
		} else if (*p == '@' && is_word((unsigned char)p[1])) {
			for (p++; is_word((unsigned char)*p); p++)
				;
			puts_(&b, "?");
			token_string = 2;
		} else if (*p == '+' && (last_string || *skip_space(p + 1) == '\'')) {
			puts_(&b, "||");
			p++;
		} else if (is_word((unsigned char)*p)) {
			const char *n;
			for (; is_word((unsigned char)*p); p++)
				;
			if (table && p - start == (long)table_len && strncasecmp(start, table, table_len) == 0
				&& *p == '.' && start > table) {
				p++;
				continue;
			}
			for (n = start; isdigit((unsigned char)*n); n++)
				;
			if (n > start && (word_is(n, p - n, "AND") || word_is(n, p - n, "OR"))) {
				put(&b, start, n - start);
				puts_(&b, " ");
				start = n;
			}
			n = skip_space(p);
			if (word_is(start, p - start, "LIMIT") && !isdigit((unsigned char)*n) && *n != '?') {
				puts_(&b, "\"");
				put(&b, start, p - start);
				puts_(&b, "\"");
			} else
				put(&b, start, p - start);
			if (word_is(start, p - start, "LIKE")) {
				like_pending = 1;
				last_string = 0;
				continue;
			}
		} else {
			if (*p == '?')
				token_string = 2;
			put(&b, start, 1);
			p++;
		}
		last_string = token_string == 1;
		if (like_pending) {
			/* a pattern literal or parameter has been copied: add the escape unless one follows */
			const char *n = skip_space(p);
			like_pending = 0;
			if (token_string && (strncasecmp(n, "ESCAPE", 6) != 0 || is_word((unsigned char)n[6])))
				puts_(&b, " ESCAPE '\\'");
		}
	}
	return b.s;
}

static char *text_of(SQLCHAR *text, SQLINTEGER len)
{
	if (len == SQL_NTS || len < 0)
		return strdup((const char *)text);
	return strndup((const char *)text, len);
}

/* With IGSS_ODBC_TRACE set, every rewritten statement goes to stderr. */
static void trace(const char *sql)
{
	if (getenv("IGSS_ODBC_TRACE"))
		fprintf(stderr, "odbcshim: %s\n", sql);
}

static void *next_fn(const char *name)
{
	void *f = dlsym(RTLD_NEXT, name);
	if (!f) {
		void *h = dlopen("libsqlite3odbc.so", RTLD_LAZY | RTLD_NOLOAD);
		f = h ? dlsym(h, name) : NULL;
	}
	return f;
}

SQLRETURN SQL_API SQLPrepare(SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
	static SQLRETURN (SQL_API *next)(SQLHSTMT, SQLCHAR *, SQLINTEGER);
	char *in, *out;
	SQLRETURN r;
	if (!next)
		next = next_fn("SQLPrepare");
	if (!text)
		return next(stmt, text, len);
	in = text_of(text, len);
	out = rewrite(in);
	trace(out);
	r = next(stmt, (SQLCHAR *)out, SQL_NTS);
	free(in);
	free(out);
	return r;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
	static SQLRETURN (SQL_API *next)(SQLHSTMT, SQLCHAR *, SQLINTEGER);
	char *in, *out;
	SQLRETURN r;
	if (!next)
		next = next_fn("SQLExecDirect");
	if (!text)
		return next(stmt, text, len);
	in = text_of(text, len);
	out = rewrite(in);
	trace(out);
	r = next(stmt, (SQLCHAR *)out, SQL_NTS);
	free(in);
	free(out);
	return r;
}

/* The file path of DBQ=: backslashes become '/', and where the file is not found as written,
   a file of the same name in other letter case is taken. */
static void local_path(sbuf *b, const char *p, size_t n)
{
	char *path = strndup(p, n), *slash, *c;
	DIR *d;
	struct dirent *e;
	for (c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	slash = strrchr(path, '/');
	if (access(path, F_OK) != 0 && slash) {
		*slash = 0;
		d = opendir(*path ? path : "/");
		*slash = '/';
		while (d && (e = readdir(d)))
			if (strcasecmp(e->d_name, slash + 1) == 0) {
				strcpy(slash + 1, e->d_name);
				break;
			}
		if (d)
			closedir(d);
	}
	puts_(b, path);
	free(path);
}

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC dbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT inLen,
	SQLCHAR *out, SQLSMALLINT outMax, SQLSMALLINT *outLen, SQLUSMALLINT completion)
{
	static SQLRETURN (SQL_API *next)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *,
		SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT);
	char *conn, *p;
	sbuf b = { 0 };
	SQLRETURN r;
	if (!next)
		next = next_fn("SQLDriverConnect");
	if (!in)
		return next(dbc, hwnd, in, inLen, out, outMax, outLen, completion);
	conn = text_of(in, inLen);
	puts_(&b, "");
	for (p = conn; *p; ) {
		char *semi = strchr(p, ';');
		size_t n = semi ? (size_t)(semi - p) : strlen(p);
		const char *k = skip_space(p);
		if (strncasecmp(k, "DBQ", 3) == 0 && *skip_space(k + 3) == '=') {
			puts_(&b, "Database=");
			local_path(&b, skip_space(skip_space(k + 3) + 1), n - (skip_space(skip_space(k + 3) + 1) - p));
		} else
			put(&b, p, n);
		if (!semi)
			break;
		puts_(&b, ";");
		p = semi + 1;
	}
	r = next(dbc, hwnd, (SQLCHAR *)b.s, SQL_NTS, out, outMax, outLen, completion);
	free(conn);
	free(b.s);
	return r;
}

