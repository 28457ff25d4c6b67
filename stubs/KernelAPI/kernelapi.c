/*
 * STAND-IN for the OCR engine library KernelAPI.dll, which is the host and is not rebuilt. It exports only
 * the entry points that the README examples of 002/003 call: kRecInit and kRecQuit, and the settings
 * store (settings collections, handles by name, types, integer values). The settings it knows are read
 * at kRecInit from KernelAPI.settings beside this library (name, type, default); every collection holds
 * its own values, copied from the collection it was created from.
 * Build: gcc -shared -fPIC -o libKernelAPI.so kernelapi.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned int RECERR;
#define REC_OK 0u
#define API_ERROR_ERR 0x80040101u
#define API_PARAMETER_ERR 0x80040102u
#define STSMN_PARAMETER_ERR 0x80040301u
#define MAX_SETTINGS 512
#define MAX_COLLECTIONS 64

/* STSTYPES as the .NET layer numbers them */
static const char *type_names[] = { "BOOL", "INT", "DBL", "STRING", "USTRING", "ENUM", "BOOL_A", "INT_A", "DBL_A", "ENUM_S", "BOOL_S" };

static struct { char name[128]; int type; int def; } settings[MAX_SETTINGS];
static int setting_count;
static int *values[MAX_COLLECTIONS];
static int initialized;

static int load_settings(void)
{
    Dl_info info;
    char path[4096], line[512], type[32];
    if (!dladdr((void *)load_settings, &info)) return 0;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    char *slash = strrchr(path, '/');
    size_t dir = slash ? (size_t)(slash + 1 - path) : 0;
    snprintf(path + dir, sizeof path - dir, "KernelAPI.settings");
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    setting_count = 0;
    while (fgets(line, sizeof line, f) && setting_count < MAX_SETTINGS) {
        if (line[0] == '#' || sscanf(line, "%127s %31s %d", settings[setting_count].name, type, &settings[setting_count].def) != 3)
            continue;
        settings[setting_count].type = 1;
        for (int t = 0; t < (int)(sizeof type_names / sizeof *type_names); t++)
            if (!strcmp(type, type_names[t])) settings[setting_count].type = t;
        setting_count++;
    }
    fclose(f);
    return 1;
}

RECERR kRecInit(const char *company, const char *product)
{
    (void)company; (void)product;
    if (!load_settings()) return API_ERROR_ERR;
    values[0] = realloc(values[0], sizeof(int) * MAX_SETTINGS);
    for (int i = 0; i < setting_count; i++) values[0][i] = settings[i].def;
    initialized = 1;
    return REC_OK;
}

RECERR kRecQuit(void)
{
    for (int s = 0; s < MAX_COLLECTIONS; s++) { free(values[s]); values[s] = NULL; }
    initialized = 0;
    return REC_OK;
}

int kRecCreateSettingsCollection(int from)
{
    if (!initialized || from < 0 || from >= MAX_COLLECTIONS || !values[from]) return -1;
    for (int s = 1; s < MAX_COLLECTIONS; s++)
        if (!values[s]) {
            values[s] = malloc(sizeof(int) * MAX_SETTINGS);
            memcpy(values[s], values[from], sizeof(int) * MAX_SETTINGS);
            return s;
        }
    return -1;
}

RECERR kRecDeleteSettingsCollection(int sid)
{
    if (sid <= 0 || sid >= MAX_COLLECTIONS || !values[sid]) return API_PARAMETER_ERR;
    free(values[sid]);
    values[sid] = NULL;
    return REC_OK;
}

/* A handle is the setting's index plus one, so no handle is null. */
RECERR kRecSettingGetHandle(void *root, const char *name, void **handle, int *has_setting)
{
    (void)root;
    if (!initialized) return API_ERROR_ERR;
    *handle = NULL;
    for (int i = 0; i < setting_count; i++)
        if (!strcmp(settings[i].name, name)) { *handle = (void *)(size_t)(i + 1); break; }
    if (has_setting) *has_setting = *handle != NULL;
    return REC_OK;
}

static int index_of(void *handle)
{
    size_t i = (size_t)handle;
    return initialized && i >= 1 && i <= (size_t)setting_count ? (int)i - 1 : -1;
}

RECERR kRecSettingGetType(void *handle, int *type)
{
    int i = index_of(handle);
    if (i < 0) return API_PARAMETER_ERR;
    *type = settings[i].type;
    return REC_OK;
}

static int *int_value(int sid, void *handle, RECERR *rc)
{
    int i = index_of(handle);
    *rc = REC_OK;
    if (i < 0 || sid < 0 || sid >= MAX_COLLECTIONS || !values[sid]) { *rc = API_PARAMETER_ERR; return NULL; }
    if (settings[i].type != 0 && settings[i].type != 1 && settings[i].type != 5) { *rc = STSMN_PARAMETER_ERR; return NULL; }
    return &values[sid][i];
}

RECERR kRecSettingGetInt(int sid, void *handle, int *value)
{
    RECERR rc;
    int *v = int_value(sid, handle, &rc);
    if (v) *value = *v;
    return rc;
}

RECERR kRecSettingSetInt(int sid, void *handle, int value)
{
    RECERR rc;
    int *v = int_value(sid, handle, &rc);
    if (v) *v = value;
    return rc;
}

RECERR kRecFree(void *p)
{
    free(p);
    return REC_OK;
}
