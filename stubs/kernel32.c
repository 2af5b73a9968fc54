/*
 * Stand-in for kernel32.dll's GetPrivateProfileString and WritePrivateProfileString, which
 * InitFile imports and Linux lacks. Reads and writes "key=value" lines under "[section]" in a
 * plain INI file. Mono finds it through the dllmap in App.config.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LINE_MAX_LEN 1024

static int is_section(const char *line, const char *section)
{
    size_t n = strlen(section);
    return line[0] == '[' && strncmp(line + 1, section, n) == 0 && line[n + 1] == ']';
}

static const char *key_value(const char *line, const char *key)
{
    size_t n = strlen(key);
    return strncmp(line, key, n) == 0 && line[n] == '=' ? line + n + 1 : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char line[LINE_MAX_LEN];
    const char *found = def ? def : "";
    char value[LINE_MAX_LEN] = "";
    int in_section = 0;
    FILE *fp = fopen(file, "r");

    if (fp) {
        while (fgets(line, sizeof line, fp)) {
            line[strcspn(line, "\r\n")] = '\0';
            if (line[0] == '[') {
                in_section = is_section(line, section);
            } else if (in_section && key_value(line, key)) {
                strcpy(value, key_value(line, key));
                found = value;
                break;
            }
        }
        fclose(fp);
    }
    if (size <= 0)
        return 0;
    strncpy(ret, found, size - 1);
    ret[size - 1] = '\0';
    return (int)strlen(ret);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    char line[LINE_MAX_LEN];
    char *out = NULL;
    size_t len = 0;
    int in_section = 0, seen_section = 0, written = 0;
    FILE *fp = fopen(file, "r");
    FILE *mem = open_memstream(&out, &len);

    if (fp) {
        while (fgets(line, sizeof line, fp)) {
            line[strcspn(line, "\r\n")] = '\0';
            if (line[0] == '[') {
                if (in_section && !written) {
                    fprintf(mem, "%s=%s\n", key, value);
                    written = 1;
                }
                in_section = is_section(line, section);
                seen_section |= in_section;
            } else if (in_section && key_value(line, key)) {
                if (!written)
                    fprintf(mem, "%s=%s\n", key, value);
                written = 1;
                continue;
            }
            fprintf(mem, "%s\n", line);
        }
        fclose(fp);
    }
    if (!written) {
        if (!seen_section)
            fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, value);
    }
    fclose(mem);

    fp = fopen(file, "w");
    if (fp) {
        fwrite(out, 1, len, fp);
        fclose(fp);
    }
    free(out);
    return fp != NULL;
}
