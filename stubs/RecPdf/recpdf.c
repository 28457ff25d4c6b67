/*
 * STAND-IN for the native PDF library recpdf.dll of the OCR engine, which is the host and is not rebuilt.
 * It exports only what the README example of 011 calls: rPdfInit and rPdfQuit, opening a PDF file
 * (rPdfOpenW: the file must start with "%PDF-"), its page count (the "/Type /Page" objects in it), its
 * path, its operation (never one here) and closing it. The password is not checked.
 * Build: gcc -shared -fPIC -o librecpdf.so recpdf.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned int RECERR;
#define REC_OK 0u
#define API_ERROR_ERR 0x80040101u
#define API_PARAMETER_ERR 0x80040102u
#define PDF_FILE_ERR 0x80040701u
#define PDF_FORMAT_ERR 0x80040702u

typedef struct { uint16_t path[4096]; size_t pages; } document;
static int initialized;

RECERR rPdfInit(void) { initialized = 1; return REC_OK; }
RECERR rPdfQuit(void) { initialized = 0; return REC_OK; }

/* UTF-16 (as the .NET layer passes it) to UTF-8, for fopen. */
static void to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    for (; *in && n + 4 < size; in++) {
        unsigned c = *in;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | c >> 6); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | c >> 12); out[n++] = (char)(0x80 | (c >> 6 & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
}

static size_t count_pages(const char *data, size_t length)
{
    size_t pages = 0;
    for (size_t i = 0; i + 5 < length; i++) {
        if (memcmp(data + i, "/Type", 5)) continue;
        size_t j = i + 5;
        while (j < length && (data[j] == ' ' || data[j] == '\r' || data[j] == '\n')) j++;
        if (j + 5 <= length && !memcmp(data + j, "/Page", 5) && (j + 5 == length || data[j + 5] != 's')) pages++;
    }
    return pages;
}

RECERR rPdfOpenW(const uint16_t *fileName, const uint16_t *password, document **handle)
{
    char path[4 * 4096];
    (void)password;
    *handle = NULL;
    if (!initialized) return API_ERROR_ERR;
    if (!fileName) return API_PARAMETER_ERR;
    to_utf8(fileName, path, sizeof path);
    FILE *f = fopen(path, "rb");
    if (!f) return PDF_FILE_ERR;
    fseek(f, 0, SEEK_END);
    long length = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(length > 0 ? (size_t)length : 1);
    size_t got = fread(data, 1, length > 0 ? (size_t)length : 0, f);
    fclose(f);
    if (got < 5 || memcmp(data, "%PDF-", 5)) { free(data); return PDF_FORMAT_ERR; }
    document *d = calloc(1, sizeof *d);
    for (size_t i = 0; fileName[i] && i + 1 < 4096; i++) d->path[i] = fileName[i];
    d->pages = count_pages(data, got);
    free(data);
    *handle = d;
    return REC_OK;
}

RECERR rPdfClose(document *d) { free(d); return REC_OK; }

RECERR rPdfGetPageCount(document *d, size_t *count)
{
    if (!d) return API_PARAMETER_ERR;
    *count = d->pages;
    return REC_OK;
}

RECERR rPdfGetPathW(document *d, uint16_t *buffer, unsigned size)
{
    if (!d || !buffer || !size) return API_PARAMETER_ERR;
    size_t i = 0;
    for (; d->path[i] && i + 1 < size; i++) buffer[i] = d->path[i];
    buffer[i] = 0;
    return REC_OK;
}

/* No operations are kept here: a document never belongs to one. */
RECERR rPdfGetOp(document *d, void **operation)
{
    if (!d) return API_PARAMETER_ERR;
    *operation = NULL;
    return REC_OK;
}
