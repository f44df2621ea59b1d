/* Stand-in for the SCADA product's settings store: the plain INI file of ini.c. */
#include <stddef.h>
const char *ini_path(void);
int ini_get(const char *sec, const char *key, char *out, size_t n);
int ini_set(const char *sec, const char *key, const char *value);
int copy_out(char *buf, int len, const char *s);
int env_value(const char *key, char *buf, int len);
int env_dir(const char *key, char *buf, int len);
int open_lock(const char *path);
void close_lock(int fd);
