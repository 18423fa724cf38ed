/*
 * Stand-in for the vendor's native DLLs TORLENOR_API_FOR_CSHARP.dll and LUAWS_API_FOR_CSHARP.dll,
 * which the controller P/Invokes (C_export.cs, AWS.cs, MainPage.cs, Setting.cs). They front a
 * field encoding, a mail service, a software-update service and a usage-data upload service.
 * Built into libTORLENOR_API_FOR_CSHARP.so and libLUAWS_API_FOR_CSHARP.so. Here:
 *   caesar_encode / caesar_decode  shift ASCII letters and digits by SHIFT, every other byte kept;
 *   sendMailViaAWSSES              writes each mail as one file into $CAMCTRL_MAIL_DIR (./mail);
 *   getSoftwareInformationByName   reads $CAMCTRL_SOFTWARE_FILE (./software.txt): one record a
 *                                  line, Company TAB SW_Name TAB Version TAB DownloadLink TAB
 *                                  ReleaseNote, "\n" in the note standing for a line break;
 *   uploadUserExperienceToAWSS3    copies the file into $CAMCTRL_UPLOAD_DIR (./upload).
 * Functions returning char* return NULL on success and an error text otherwise.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define SHIFT 3

typedef struct {
    char *Company;
    char *SW_Name;
    char *Version;
    char *DownloadLink;
    char *ReleaseNote;
} SWInformation;

static __thread char *caesar_buffer;

static char *caesar(const char *source, int shift)
{
    size_t length = source ? strlen(source) : 0;
    char *result = realloc(caesar_buffer, length + 1);
    if (!result)
        return NULL;
    caesar_buffer = result;
    for (size_t i = 0; i < length; i++) {
        char c = source[i];
        if (c >= 'a' && c <= 'z')
            c = 'a' + (c - 'a' + shift + 26) % 26;
        else if (c >= 'A' && c <= 'Z')
            c = 'A' + (c - 'A' + shift + 26) % 26;
        else if (c >= '0' && c <= '9')
            c = '0' + (c - '0' + shift + 10) % 10;
        result[i] = c;
    }
    result[length] = '\0';
    return result;
}

char *caesar_encode(const char *source_string) { return caesar(source_string, SHIFT); }
char *caesar_decode(const char *source_string) { return caesar(source_string, -SHIFT); }

static const char *setting(const char *name, const char *fallback)
{
    const char *value = getenv(name);
    return value && *value ? value : fallback;
}

static int make_folder(const char *folder)
{
    return mkdir(folder, 0777) == 0 || errno == EEXIST;
}

/* A file name in folder that no earlier call used: time, process and a counter. */
static void unique_path(char *path, size_t size, const char *folder, const char *suffix)
{
    static int counter;
    snprintf(path, size, "%s/%ld-%d-%d%s", folder, (long)time(NULL), (int)getpid(), ++counter, suffix);
}

char *sendMailViaAWSSES(const char *sender, const char *recipient, const char *subject, const char *content)
{
    const char *folder = setting("CAMCTRL_MAIL_DIR", "mail");
    char path[4096];
    if (!make_folder(folder))
        return "mail folder cannot be created";
    unique_path(path, sizeof path, folder, ".eml");
    FILE *mail = fopen(path, "w");
    if (!mail)
        return "mail cannot be written";
    fprintf(mail, "From: %s\nTo: %s\nSubject: %s\n\n%s\n", sender, recipient, subject, content);
    return fclose(mail) == 0 ? NULL : "mail cannot be written";
}

static char *copy_of(const char *text)
{
    char *copy = malloc(strlen(text) + 1);
    strcpy(copy, text);
    return copy;
}

/* Replaces a field the caller handed in; the marshaler allocated the old value with malloc. */
static void set_field(char **field, const char *value)
{
    free(*field);
    *field = copy_of(value);
}

void getSoftwareInformationByName(const char *softwareName, SWInformation *information)
{
    FILE *records = fopen(setting("CAMCTRL_SOFTWARE_FILE", "software.txt"), "r");
    char line[8192];
    if (!records)
        return;
    while (fgets(line, sizeof line, records)) {
        char *fields[5] = {0};
        char *rest = line;
        line[strcspn(line, "\r\n")] = '\0';
        for (int i = 0; i < 5 && rest; i++) {
            fields[i] = rest;
            rest = i < 4 ? strchr(rest, '\t') : NULL;
            if (rest)
                *rest++ = '\0';
        }
        if (!fields[4] || strcmp(fields[1], softwareName) != 0)
            continue;
        for (char *escape; (escape = strstr(fields[4], "\\n"));) {
            *escape = '\n';
            memmove(escape + 1, escape + 2, strlen(escape + 2) + 1);
        }
        set_field(&information->Company, fields[0]);
        set_field(&information->SW_Name, fields[1]);
        set_field(&information->Version, fields[2]);
        set_field(&information->DownloadLink, fields[3]);
        set_field(&information->ReleaseNote, fields[4]);
        break;
    }
    fclose(records);
}

char *uploadUserExperienceToAWSS3(const char *applicationName, const char *uploadFileFullPath)
{
    const char *folder = setting("CAMCTRL_UPLOAD_DIR", "upload");
    char path[4096], suffix[512], buffer[8192];
    size_t count;
    if (!make_folder(folder))
        return "upload folder cannot be created";
    FILE *source = fopen(uploadFileFullPath, "rb");
    if (!source)
        return "file to upload cannot be read";
    snprintf(suffix, sizeof suffix, "-%s.csv", applicationName);
    unique_path(path, sizeof path, folder, suffix);
    FILE *target = fopen(path, "wb");
    if (!target) {
        fclose(source);
        return "upload cannot be written";
    }
    while ((count = fread(buffer, 1, sizeof buffer, source)) > 0)
        fwrite(buffer, 1, count, target);
    fclose(source);
    return fclose(target) == 0 ? NULL : "upload cannot be written";
}
