/* Stand-in for kernel32 on Linux: only the two profile calls that IniFiles declares,
   reading and writing plain INI files. Built as libkernel32.so beside the tests. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Cuts blanks from both ends in place */
static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        end--;
    *end = '\0';
    return s;
}

/* The name of a "[section]" line, or NULL */
static char *section_name(char *text)
{
    char *close = strchr(text, ']');
    if (*text != '[' || !close)
        return NULL;
    *close = '\0';
    return trim(text + 1);
}

/* The key of a "key=value" line, or NULL; the value goes to *value */
static char *key_name(char *text, char **value)
{
    char *eq = strchr(text, '=');
    if (!eq)
        return NULL;
    *eq = '\0';
    *value = trim(eq + 1);
    return trim(text);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    FILE *f = fopen(path, "r");
    char *line = NULL, *found = NULL, *name, *value;
    const char *result;
    size_t cap = 0;
    int in = 0, len;

    while (f && !found && getline(&line, &cap, f) != -1)
    {
        char *text = trim(line);
        if ((name = section_name(text)))
            in = strcasecmp(name, section) == 0;
        else if (in && (name = key_name(text, &value)) && strcasecmp(name, key) == 0)
            found = strdup(value);
    }
    if (f)
        fclose(f);
    free(line);

    result = found ? found : def;
    len = (int)strlen(result);
    if (len > size - 1)
        len = size - 1;
    memcpy(ret, result, len);
    ret[len] = '\0';
    free(found);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    FILE *f = fopen(path, "r");
    char **lines = NULL, *line = NULL, *name, *v;
    size_t cap = 0, n = 0, at = 0, i;
    long replace = -1;
    int in = 0, seen = 0;

    while (f && getline(&line, &cap, f) != -1)
    {
        lines = realloc(lines, (n + 1) * sizeof *lines);
        lines[n++] = strdup(line);
    }
    if (f)
        fclose(f);
    free(line);

    /* the key's line in the first matching section, else the place after that section's last line */
    for (i = 0; i < n; i++)
    {
        char *copy = strdup(lines[i]), *text = trim(copy);
        int blank = !*text;
        if ((name = section_name(text)))
        {
            in = !seen && strcasecmp(name, section) == 0;
            seen |= in;
        }
        else if (in && replace < 0 && (name = key_name(text, &v)) && strcasecmp(name, key) == 0)
            replace = (long)i;
        if (in && !blank)
            at = i + 1;
        free(copy);
    }
    if (!seen)
        at = n;

    f = fopen(path, "w");
    for (i = 0; f && i < n; i++)
    {
        if (i == at && replace < 0)
            fprintf(f, "%s=%s\n", key, value);
        if ((long)i == replace)
            fprintf(f, "%s=%s\n", key, value);
        else
            fputs(lines[i], f);
    }
    if (f && at == n && replace < 0)
    {
        if (n && lines[n - 1][strlen(lines[n - 1]) - 1] != '\n')
            fputc('\n', f);
        if (!seen)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }

    for (i = 0; i < n; i++)
        free(lines[i]);
    free(lines);
    return f && fclose(f) == 0;
}
