/*
 * Stand-in for the private-profile (INI file) functions of Windows' Kernel32, which Mono lacks:
 * those that ALROREN.Common.Profile's called members use (GetInt, GetString, GetSectionNames,
 * WriteInt, WriteString; BACstack.Config loads and saves the stack's bacstackd.ini with them).
 * Strings come as UTF-8 (CharSet.Auto is ANSI under Mono), so sizes count bytes. The file name is
 * a Windows path: its backslashes are folder separators. The file holds "[section]" lines, each
 * followed by its "key=value" lines; section and key names match without regard to case, blanks
 * around names and values do not count. A write creates the file when it is missing.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define API __attribute__((visibility("default")))

typedef struct { char **line; int count; } Lines;

static char *trim(char *s)
{
    char *end = s + strlen(s);
    while (isspace((unsigned char)*s)) s++;
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

static FILE *open_file(const char *fileName, const char *mode)
{
    char path[4096];
    size_t i;
    if (!fileName) return NULL;
    for (i = 0; fileName[i] && i < sizeof path - 1; i++)
        path[i] = fileName[i] == '\\' ? '/' : fileName[i];
    path[i] = 0;
    return fopen(path, mode);
}

/* the file's lines, without their line ends; none when the file is missing */
static Lines load(const char *fileName)
{
    Lines lines = { NULL, 0 };
    FILE *f = open_file(fileName, "r");
    char buffer[4096];
    while (f && fgets(buffer, sizeof buffer, f)) {
        buffer[strcspn(buffer, "\r\n")] = 0;
        lines.line = realloc(lines.line, (lines.count + 1) * sizeof *lines.line);
        lines.line[lines.count++] = strdup(buffer);
    }
    if (f) fclose(f);
    return lines;
}

static void release(Lines *lines)
{
    for (int i = 0; i < lines->count; i++) free(lines->line[i]);
    free(lines->line);
}

/* the name of a "[name]" line, in name; 0 when the line is no section line */
static int section_name(const char *line, char *name, size_t size)
{
    char copy[4096];
    snprintf(copy, sizeof copy, "%s", line);
    char *s = trim(copy), *end = strchr(s, ']');
    if (*s != '[' || !end) return 0;
    *end = 0;
    snprintf(name, size, "%s", trim(s + 1));
    return 1;
}

/* the index of the section's "[name]" line, or -1 */
static int find_section(const Lines *lines, const char *section)
{
    char name[4096];
    for (int i = 0; section && i < lines->count; i++)
        if (section_name(lines->line[i], name, sizeof name) && !strcasecmp(name, section)) return i;
    return -1;
}

/* the index after the section's last line */
static int section_end(const Lines *lines, int start)
{
    char name[4096];
    int i = start + 1;
    while (i < lines->count && !section_name(lines->line[i], name, sizeof name)) i++;
    return i;
}

/* the index of the key's line in the section that starts at start, or -1; value gets its value */
static int find_key(const Lines *lines, int start, const char *key, char *value, size_t size)
{
    char copy[4096];
    for (int i = start + 1; key && start >= 0 && i < section_end(lines, start); i++) {
        snprintf(copy, sizeof copy, "%s", lines->line[i]);
        char *equals = strchr(copy, '=');
        if (!equals) continue;
        *equals = 0;
        if (strcasecmp(trim(copy), key)) continue;
        if (value) snprintf(value, size, "%s", trim(equals + 1));
        return i;
    }
    return -1;
}

/* copies the key's value, or the default when the key is missing, into buffer (size bytes with
 * the terminating null, longer values are cut); returns the bytes copied without the null */
API unsigned GetPrivateProfileString(const char *section, const char *key, const char *valueDefault,
                                     char *buffer, unsigned size, const char *fileName)
{
    char value[4096];
    Lines lines = load(fileName);
    if (find_key(&lines, find_section(&lines, section), key, value, sizeof value) < 0)
        snprintf(value, sizeof value, "%s", valueDefault ? valueDefault : "");
    release(&lines);
    if (!buffer || !size) return 0;
    snprintf(buffer, size, "%s", value);
    return (unsigned)strlen(buffer);
}

/* the key's value as a decimal number (0 when it is none), or the default when the key is missing
 * or empty */
API unsigned GetPrivateProfileInt(const char *section, const char *key, int valueDefault, const char *fileName)
{
    char value[64];
    if (!GetPrivateProfileString(section, key, "", value, sizeof value, fileName)) return (unsigned)valueDefault;
    return (unsigned)strtol(value, NULL, 10);
}

/* the section names, each ending in a null, the list in a second one; returns the bytes written
 * without the last null (size - 2 when the list is cut to fit) */
API unsigned GetPrivateProfileSectionNames(char *buffer, unsigned size, const char *fileName)
{
    char name[4096];
    unsigned used = 0;
    Lines lines = load(fileName);
    if (!buffer || size < 2) { release(&lines); return 0; }
    for (int i = 0; i < lines.count; i++) {
        if (!section_name(lines.line[i], name, sizeof name)) continue;
        size_t length = strlen(name);
        if (used + length + 2 > size) {
            length = size - 2 - used;
            memcpy(buffer + used, name, length);
            buffer[size - 2] = buffer[size - 1] = 0;
            release(&lines);
            return size - 2;
        }
        memcpy(buffer + used, name, length + 1);
        used += length + 1;
    }
    buffer[used] = 0;
    if (!used) buffer[1] = 0;
    release(&lines);
    return used;
}

static void insert(Lines *lines, int at, const char *text)
{
    lines->line = realloc(lines->line, (lines->count + 1) * sizeof *lines->line);
    memmove(lines->line + at + 1, lines->line + at, (lines->count - at) * sizeof *lines->line);
    lines->line[at] = strdup(text);
    lines->count++;
}

static void delete(Lines *lines, int from, int to)
{
    for (int i = from; i < to; i++) free(lines->line[i]);
    memmove(lines->line + from, lines->line + to, (lines->count - to) * sizeof *lines->line);
    lines->count -= to - from;
}

/* sets the key of the section to value, adding the section and the key where missing; a null
 * value deletes the key, a null key the whole section; returns 0 when the file cannot be written */
API int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *fileName)
{
    char text[8192];
    if (!section) return 0;
    Lines lines = load(fileName);
    int start = find_section(&lines, section), changed = 1, ok = 1;
    int at = find_key(&lines, start, key, NULL, 0);
    if (key && value) snprintf(text, sizeof text, "%s=%s", key, value);
    if (!key && start >= 0)
        delete(&lines, start, section_end(&lines, start));
    else if (key && !value && at >= 0)
        delete(&lines, at, at + 1);
    else if (key && value && at >= 0) {
        free(lines.line[at]);
        lines.line[at] = strdup(text);
    } else if (key && value && start >= 0) {
        at = section_end(&lines, start);
        while (at > start + 1 && !lines.line[at - 1][strspn(lines.line[at - 1], " \t")]) at--;   /* before blank lines */
        insert(&lines, at, text);
    } else if (key && value) {
        char header[4096];
        snprintf(header, sizeof header, "[%s]", section);
        insert(&lines, lines.count, header);
        insert(&lines, lines.count, text);
    } else
        changed = 0;
    if (changed) {
        FILE *f = open_file(fileName, "w");
        for (int i = 0; f && i < lines.count; i++) fprintf(f, "%s\n", lines.line[i]);
        ok = f && !fclose(f);
    }
    release(&lines);
    return ok;
}
