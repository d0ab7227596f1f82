/*
 * Stand-in for the two kernel32 profile functions that IniOperator imports
 * (GetPrivateProfileString, WritePrivateProfileString), which Mono has no
 * Windows host for. Mapped to "kernel32" by FentaZa.Common.dll.config.
 * It reads and writes real ini files: [section] lines and key=value lines,
 * names compared without case, as Windows does.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Is this line "[section]"? */
static int is_section(const char *line, const char *section, int *any)
{
    char buf[1024];
    char *t, *close;
    snprintf(buf, sizeof buf, "%s", line);
    t = trim(buf);
    *any = 0;
    if (*t != '[' || (close = strchr(t, ']')) == NULL) return 0;
    *any = 1;
    *close = '\0';
    return strcasecmp(trim(t + 1), section) == 0;
}

/* Is this line "key=..."? Then *value points at the value in line. */
static int is_key(char *line, const char *key, char **value)
{
    char *eq = strchr(line, '=');
    char name[1024];
    size_t n;
    if (eq == NULL) return 0;
    n = (size_t)(eq - line) < sizeof name - 1 ? (size_t)(eq - line) : sizeof name - 1;
    memcpy(name, line, n);
    name[n] = '\0';
    if (strcasecmp(trim(name), key) != 0) return 0;
    *value = eq + 1;
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    FILE *f = fopen(path, "r");
    char line[4096];
    const char *found = def ? def : "";
    char *value = NULL;
    int in = 0, any, len;
    if (f != NULL) {
        while (fgets(line, sizeof line, f)) {
            int sec = is_section(line, section, &any);
            if (any) { in = sec; continue; }
            if (in && is_key(line, key, &value)) { found = trim(value); break; }
        }
    }
    if (size <= 0) { if (f) fclose(f); return 0; }
    len = (int)strlen(found);
    if (len > size - 1) len = size - 1;
    memcpy(ret, found, (size_t)len);
    ret[len] = '\0';
    if (f) fclose(f);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *path)
{
    FILE *f = fopen(path, "r");
    char *text = NULL, *out, *line, *next, *value;
    size_t len = 0, cap;
    int in = 0, done = 0, seen = 0, any;

    if (f != NULL) {
        fseek(f, 0, SEEK_END);
        len = (size_t)ftell(f);
        fseek(f, 0, SEEK_SET);
        text = malloc(len + 2);
        len = fread(text, 1, len, f);
        fclose(f);
        if (len > 0 && text[len - 1] != '\n') text[len++] = '\n';
        text[len] = '\0';
    }
    cap = len + strlen(section) + strlen(key) + (val ? strlen(val) : 0) + 16;
    out = calloc(cap, 1);

    for (line = text; line != NULL && *line; line = next) {
        char copy[4096];
        next = strchr(line, '\n');
        next = next ? next + 1 : line + strlen(line);
        snprintf(copy, sizeof copy, "%.*s", (int)(next - line), line);
        if (!done) {
            int sec = is_section(copy, section, &any);
            if (any) {
                if (in && !done) { /* leaving the section without the key: add it here */
                    if (val) sprintf(out + strlen(out), "%s=%s\n", key, val);
                    done = 1;
                }
                in = sec;
                seen |= sec;
            } else if (in && is_key(copy, key, &value)) {
                if (val) sprintf(out + strlen(out), "%s=%s\n", key, val);
                done = 1;
                continue;
            }
        }
        strncat(out, line, (size_t)(next - line));
    }
    if (!done && val) {
        if (!seen) sprintf(out + strlen(out), "[%s]\n", section);
        sprintf(out + strlen(out), "%s=%s\n", key, val);
    }
    f = fopen(path, "w");
    if (f == NULL) { free(text); free(out); return 0; }
    fputs(out, f);
    fclose(f);
    free(text);
    free(out);
    return 1;
}
