/* Stand-in for the kernel32 calls that Form1 makes, built as libkernel32.so for Mono.
   There are no Windows DLLs to load, so LoadLibrary returns NULL. WritePrivateProfileString
   does the real work on the INI file, with backslashes in the path read as slashes. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

void *LoadLibrary(const char *FileName)
{
    return NULL;
}

int FreeLibrary(void *hModule)
{
    return 1;
}

/* Only the form that Form1 uses is done: a NULL key removes the whole section. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    char path[4096], line[4096], *out = NULL;
    size_t len = 0;
    int skip = 0;
    FILE *f, *mem;

    if (section == NULL || key != NULL)
        return 0;
    strncpy(path, filePath, sizeof(path) - 1);
    path[sizeof(path) - 1] = 0;
    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    f = fopen(path, "r");
    if (f == NULL)
        return 1;
    mem = open_memstream(&out, &len);
    while (fgets(line, sizeof(line), f)) {
        char *s = line + strspn(line, " \t");
        if (*s == '[') {
            size_t n = strlen(section);
            skip = strncasecmp(s + 1, section, n) == 0 && s[n + 1] == ']';
        }
        if (!skip)
            fputs(line, mem);
    }
    fclose(f);
    fclose(mem);
    f = fopen(path, "w");
    if (f != NULL) {
        fwrite(out, 1, len, f);
        fclose(f);
    }
    free(out);
    return f != NULL;
}
