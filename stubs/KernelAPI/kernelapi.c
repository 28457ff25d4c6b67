/*
 * STAND-IN for the OCR engine library KernelAPI.dll, which is the host and is not rebuilt. It exports only
 * the entry points that the README examples of 002/003 and 010 call: kRecInit and kRecQuit, the settings
 * store (settings collections, handles by name, types, integer values), the last error, temp names, and
 * pages: loading an uncompressed 24/32-bit BMP, page files, blank-page detection. The settings it knows
 * are read at kRecInit from KernelAPI.settings beside this library (name, type, default); every
 * collection holds its own values, copied from the collection it was created from. It holds no licence:
 * kRecSetLicense and kRecSetLicenseExW refuse every licence, and RecTestAuthorized authorizes no feature.
 * Build: gcc -shared -fPIC -o libKernelAPI.so kernelapi.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <unistd.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned int RECERR;
#define REC_OK 0u
#define API_ERROR_ERR 0x80040101u
#define API_PARAMETER_ERR 0x80040102u
#define STSMN_PARAMETER_ERR 0x80040301u
#define IMF_READ_ERR 0x80040501u      /* the stand-in's own code for an image or page file it cannot read */
#define LICENSE_REFUSED 0x8004C413u   /* the code Engine.TestAuthorized reports for a missing authorization */
#define MAX_SETTINGS 512
#define MAX_COLLECTIONS 64

/* The last error, as kRecGetLastError reports it; the stand-in gives no extended codes (0). Every call
 * but the last-error readers and kRecFree sets it: a call that succeeds leaves it at REC_OK. */
static RECERR last_rc;
static char last_desc[256];

static RECERR fail(RECERR rc, const char *desc)
{
    last_rc = rc;
    snprintf(last_desc, sizeof last_desc, "%s", desc);
    return rc;
}

static RECERR no_error(void) { return fail(REC_OK, ""); }
static RECERR bad_parameter(void) { return fail(API_PARAMETER_ERR, "A parameter is not valid."); }
static RECERR not_started(void) { return fail(API_ERROR_ERR, "The engine is not started."); }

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
    if (!load_settings()) return fail(API_ERROR_ERR, "KernelAPI.settings cannot be read.");
    values[0] = realloc(values[0], sizeof(int) * MAX_SETTINGS);
    for (int i = 0; i < setting_count; i++) values[0][i] = settings[i].def;
    initialized = 1;
    return no_error();
}

RECERR kRecQuit(void)
{
    for (int s = 0; s < MAX_COLLECTIONS; s++) { free(values[s]); values[s] = NULL; }
    initialized = 0;
    return no_error();
}

int kRecCreateSettingsCollection(int from)
{
    if (!initialized) return not_started(), -1;
    if (from < 0 || from >= MAX_COLLECTIONS || !values[from]) return bad_parameter(), -1;
    for (int s = 1; s < MAX_COLLECTIONS; s++)
        if (!values[s]) {
            values[s] = malloc(sizeof(int) * MAX_SETTINGS);
            memcpy(values[s], values[from], sizeof(int) * MAX_SETTINGS);
            return no_error(), s;
        }
    return fail(API_ERROR_ERR, "No settings collection is left."), -1;
}

RECERR kRecDeleteSettingsCollection(int sid)
{
    if (sid <= 0 || sid >= MAX_COLLECTIONS || !values[sid]) return bad_parameter();
    free(values[sid]);
    values[sid] = NULL;
    return no_error();
}

/* A handle is the setting's index plus one, so no handle is null. */
RECERR kRecSettingGetHandle(void *root, const char *name, void **handle, int *has_setting)
{
    (void)root;
    if (!initialized) return not_started();
    *handle = NULL;
    for (int i = 0; i < setting_count; i++)
        if (!strcmp(settings[i].name, name)) { *handle = (void *)(size_t)(i + 1); break; }
    if (has_setting) *has_setting = *handle != NULL;
    return no_error();
}

static int index_of(void *handle)
{
    size_t i = (size_t)handle;
    return initialized && i >= 1 && i <= (size_t)setting_count ? (int)i - 1 : -1;
}

RECERR kRecSettingGetType(void *handle, int *type)
{
    int i = index_of(handle);
    if (i < 0) return bad_parameter();
    *type = settings[i].type;
    return no_error();
}

static int *int_value(int sid, void *handle, RECERR *rc)
{
    int i = index_of(handle);
    if (i < 0 || sid < 0 || sid >= MAX_COLLECTIONS || !values[sid]) { *rc = bad_parameter(); return NULL; }
    if (settings[i].type != 0 && settings[i].type != 1 && settings[i].type != 5) { *rc = fail(STSMN_PARAMETER_ERR, "The setting holds no integer."); return NULL; }
    *rc = no_error();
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

RECERR kRecGetLastError(int *extended, char *desc, int capacity)
{
    if (extended) *extended = 0;
    if (desc && capacity > 0) snprintf(desc, (size_t)capacity, "%s", last_desc);
    return last_rc;
}

/* Strings handed back through a char** are malloc'd; the caller's marshaller frees them. */
RECERR kRecGetLastErrorEx(char **xml)
{
    char text[512];
    snprintf(text, sizeof text, "<Error Code=\"0x%08X\" Extended=\"0\">%s</Error>", last_rc, last_desc);
    *xml = strdup(text);
    return REC_OK;
}

RECERR kRecGetErrorUIText(RECERR rc, int extended, const char *info, char **message)
{
    char text[512];
    snprintf(text, sizeof text, "Engine error 0x%08X (%d): %s", rc, extended, info ? info : "");
    *message = strdup(text);
    return REC_OK;
}

RECERR kRecSetLicense(const char *file, const char *key)
{
    (void)file; (void)key;
    return fail(LICENSE_REFUSED, "No licence is accepted.");
}

RECERR kRecSetLicenseExW(const uint16_t *file, const uint16_t *version, const uint16_t *key)
{
    (void)file; (void)version; (void)key;
    return kRecSetLicense(NULL, NULL);
}

/* No feature is authorized: 0, with the same refusal as the last error. */
int RecTestAuthorized(unsigned feature)
{
    (void)feature;
    kRecSetLicense(NULL, NULL);
    return 0;
}

/* UTF-16 strings, as the W entry points take them. */
static int put16(uint16_t *out, int at, int len, const char *s)
{
    while (s && *s && at < len - 1) out[at++] = (unsigned char)*s++;
    return at;
}

static int copy16(uint16_t *out, int at, int len, const uint16_t *s)
{
    while (s && *s && at < len - 1) out[at++] = *s++;
    return at;
}

RECERR kRecGetTmpPathW(uint16_t *path, int len)
{
    const char *dir = getenv("TMPDIR");
    if (!path || len < 2) return bad_parameter();
    int n = put16(path, 0, len, dir && *dir ? dir : "/tmp");
    if (n > 0 && path[n - 1] != '/') n = put16(path, n, len, "/");
    path[n] = 0;
    return no_error();
}

RECERR kRecGetTmpFileNameW(const uint16_t *dir, const uint16_t *prefix, const uint16_t *postfix, uint16_t *name, int len)
{
    static unsigned counter;
    char unique[32];
    if (!name || len < 2) return bad_parameter();
    snprintf(unique, sizeof unique, "%d_%u", (int)getpid(), ++counter);
    int n = copy16(name, 0, len, dir);
    n = copy16(name, n, len, prefix);
    n = put16(name, n, len, unique);
    n = copy16(name, n, len, postfix);
    name[n] = 0;
    return no_error();
}

/* A page: a top-down 24-bit BGR image, and the page file it is linked to. */
typedef struct { int width, height, dpix, dpiy, bpl; unsigned char *bits; char file[4096]; } PAGE;

static uint32_t rd32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static PAGE *new_page(int width, int height, int dpix, int dpiy)
{
    PAGE *page = calloc(1, sizeof *page);
    page->width = width; page->height = height; page->dpix = dpix; page->dpiy = dpiy;
    page->bpl = (width * 3 + 3) / 4 * 4;
    page->bits = calloc((size_t)page->bpl, (size_t)height);
    return page;
}

RECERR kRecLoadImgF(int sid, const char *filename, PAGE **hpage, int index)
{
    unsigned char h[54] = { 0 };
    (void)sid;
    *hpage = NULL;
    if (!initialized) return not_started();
    if (index != 0) return fail(API_PARAMETER_ERR, "A bitmap file holds one image.");
    FILE *f = fopen(filename, "rb");
    if (!f) return fail(IMF_READ_ERR, "The image file cannot be opened.");
    int32_t width = 0, height = 0;
    int bpp = 0;
    if (fread(h, 1, sizeof h, f) == sizeof h && h[0] == 'B' && h[1] == 'M') {
        width = (int32_t)rd32(h + 18); height = (int32_t)rd32(h + 22); bpp = h[28] | h[29] << 8;
    }
    uint32_t compression = rd32(h + 30);
    if (width <= 0 || height == 0 || (bpp != 24 && bpp != 32) || (compression != 0 && compression != 3)) {
        fclose(f);
        return fail(IMF_READ_ERR, "Only uncompressed 24 and 32-bit bitmaps are read.");
    }
    int top_down = height < 0, rows = abs(height), src_bpl = (width * bpp + 31) / 32 * 4;
    PAGE *page = new_page(width, rows, (int)(rd32(h + 38) * 254 + 5000) / 10000, (int)(rd32(h + 42) * 254 + 5000) / 10000);
    unsigned char *row = malloc((size_t)src_bpl);
    int ok = 1;
    for (int y = 0; y < rows && ok; y++) {
        long at = (long)rd32(h + 10) + (long)(top_down ? y : rows - 1 - y) * src_bpl;
        ok = fseek(f, at, SEEK_SET) == 0 && fread(row, 1, (size_t)src_bpl, f) == (size_t)src_bpl;
        for (int x = 0; ok && x < width; x++)
            memcpy(page->bits + (size_t)y * page->bpl + x * 3, row + x * (bpp / 8), 3);
    }
    free(row);
    fclose(f);
    if (!ok) { free(page->bits); free(page); return fail(IMF_READ_ERR, "The bitmap is cut short."); }
    *hpage = page;
    return no_error();
}

RECERR kRecFreeImg(PAGE *page)
{
    if (!page) return bad_parameter();
    free(page->bits);
    free(page);
    return no_error();
}

/* A page file: the size, resolution and pixels of the page. */
static RECERR save_page(PAGE *page)
{
    if (!page || !page->file[0]) return bad_parameter();
    FILE *f = fopen(page->file, "wb");
    if (!f) return fail(IMF_READ_ERR, "The page file cannot be written.");
    int header[4] = { page->width, page->height, page->dpix, page->dpiy };
    int ok = fwrite(header, sizeof header, 1, f) == 1 && fwrite(page->bits, (size_t)page->bpl, (size_t)page->height, f) == (size_t)page->height;
    return fclose(f) == 0 && ok ? no_error() : fail(IMF_READ_ERR, "The page file cannot be written.");
}

RECERR kRecCreatePageFile(int sid, PAGE *page, const char *filename)
{
    (void)sid;
    if (!page || !filename) return bad_parameter();
    snprintf(page->file, sizeof page->file, "%s", filename);
    return save_page(page);
}

RECERR kRecSavePageFile(int sid, PAGE *page) { (void)sid; return save_page(page); }

RECERR kRecClosePageFile(int sid, PAGE *page)
{
    RECERR rc = kRecSavePageFile(sid, page);
    if (page) page->file[0] = 0;
    return rc;
}

RECERR kRecClosePageFileNoSave(int sid, PAGE *page)
{
    (void)sid;
    if (!page) return bad_parameter();
    page->file[0] = 0;
    return no_error();
}

RECERR kRecOpenPageFileX(int sid, const char *filename, PAGE **hpage, unsigned flags)
{
    int header[4];
    (void)sid; (void)flags;
    *hpage = NULL;
    FILE *f = fopen(filename, "rb");
    if (!f) return fail(IMF_READ_ERR, "The page file cannot be opened.");
    if (fread(header, sizeof header, 1, f) != 1 || header[0] <= 0 || header[1] <= 0) { fclose(f); return fail(IMF_READ_ERR, "Not a page file."); }
    PAGE *page = new_page(header[0], header[1], header[2], header[3]);
    int ok = fread(page->bits, (size_t)page->bpl, (size_t)page->height, f) == (size_t)page->height;
    fclose(f);
    if (!ok) { kRecFreeImg(page); return fail(IMF_READ_ERR, "The page file is cut short."); }
    snprintf(page->file, sizeof page->file, "%s", filename);
    *hpage = page;
    return no_error();
}

RECERR kRecSetSerializationFlag(PAGE *page, int bit, int value)
{
    (void)bit; (void)value;
    return page ? no_error() : bad_parameter();
}

/* The stand-in keeps no zones, so a page has none. */
RECERR kRecGetZoneCount(PAGE *page, int *count) { *count = 0; return page ? no_error() : bad_parameter(); }
RECERR kRecGetOCRZoneCount(PAGE *page, int *count) { *count = 0; return page ? no_error() : bad_parameter(); }

/* A page is blank when no pixel has a channel darker than mid-grey. */
RECERR kRecDetectBlankPage(int sid, PAGE *page, int *blank)
{
    (void)sid;
    if (!page) return bad_parameter();
    *blank = 1;
    for (int y = 0; y < page->height && *blank; y++)
        for (int x = 0; x < page->width * 3; x++)
            if (page->bits[(size_t)y * page->bpl + x] < 128) { *blank = 0; break; }
    return no_error();
}
