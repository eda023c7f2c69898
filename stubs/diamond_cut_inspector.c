/*
 * Stand-in for the scanner maker's native library diamond_cut_inspector.dll (the detection engine
 * under SparkCore\ and the hearts-and-arrows renderer under GarleDor\). That device software can't
 * be had here; this plain stand-in lets the SDK's C# code run unchanged. It is not the real
 * algorithm: it reads the request, checks its images and answers in the shape the SDK reads.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>

static volatile int cancel_requested;

/* ---- reading the request JSON ---- */

static const char *skip_ws(const char *p)
{
    while (*p && isspace((unsigned char)*p)) p++;
    return p;
}

/* Reads the string at p (on its opening quote) into a new buffer; returns the end, NULL if bad. */
static const char *read_string(const char *p, char **out)
{
    size_t n = 0;
    char *s = malloc(strlen(p) + 1);
    *out = s;
    if (!s || *p++ != '"') return NULL;
    while (*p && *p != '"') {
        char c = *p++;
        if (c == '\\') {
            c = *p++;
            if (c == 'n') c = '\n';
            else if (c == 't') c = '\t';
            else if (c == 'r') c = '\r';
            else if (c == 'b') c = '\b';
            else if (c == 'f') c = '\f';
            else if (c == 'u') {
                unsigned v = 0;
                if (sscanf(p, "%4x", &v) != 1) return NULL;
                p += 4;
                if (v >= 0x800) { s[n++] = (char)(0xE0 | v >> 12); s[n++] = (char)(0x80 | (v >> 6 & 0x3F)); c = (char)(0x80 | (v & 0x3F)); }
                else if (v >= 0x80) { s[n++] = (char)(0xC0 | v >> 6); c = (char)(0x80 | (v & 0x3F)); }
                else c = (char)v;
            } else if (!c) return NULL;
        }
        s[n++] = c;
    }
    s[n] = '\0';
    return *p == '"' ? p + 1 : NULL;
}

/* Skips one value (string, object, array or literal); returns the ',', '}' or ']' after it. */
static const char *skip_value(const char *p)
{
    int depth = 0;
    while (*p && (depth > 0 || !strchr(",}]", *p))) {
        if (*p == '"') {
            char *s = NULL;
            p = read_string(p, &s);
            free(s);
            if (!p) return NULL;
            continue;
        }
        if (*p == '{' || *p == '[') depth++;
        else if (*p == '}' || *p == ']') depth--;
        p++;
    }
    return *p ? p : NULL;
}

/* Finds the value of a top-level key of the object in json; NULL when absent. */
static const char *find_key(const char *json, const char *key)
{
    const char *p = skip_ws(json);
    if (*p++ != '{') return NULL;
    for (;;) {
        char *name = NULL;
        int hit;
        p = skip_ws(p);
        if (*p != '"') return NULL;
        p = read_string(p, &name);
        hit = p && strcmp(name, key) == 0;
        free(name);
        if (!p) return NULL;
        p = skip_ws(p);
        if (*p++ != ':') return NULL;
        p = skip_ws(p);
        if (hit) return p;
        if (!(p = skip_value(p))) return NULL;
        p = skip_ws(p);
        if (*p++ != ',') return NULL;
    }
}

/* The string value of a top-level key, in a new buffer; NULL when absent or not a string. */
static char *get_string(const char *json, const char *key)
{
    char *s = NULL;
    const char *p = find_key(json, key);
    if (!p || *p != '"' || !read_string(p, &s)) { free(s); return NULL; }
    return s;
}

/* ---- writing the reply ---- */

/* Appends the JSON-escaped form of s to out, which has room for it (6 bytes per input byte). */
static void append_escaped(char *out, const char *s)
{
    out += strlen(out);
    for (; *s; s++) {
        unsigned char c = (unsigned char)*s;
        if (c == '"' || c == '\\') { *out++ = '\\'; *out++ = (char)c; }
        else if (c < 0x20) out += sprintf(out, "\\u%04x", c);
        else *out++ = (char)c;
    }
    *out = '\0';
}

/* {"Status":"<status>","<key>":"<text>"<tail>}, text JSON-escaped; tail is written as it is. */
static char *reply(const char *status, const char *key, const char *text, const char *tail)
{
    char *out = malloc(strlen(status) + strlen(key) + 6 * strlen(text) + strlen(tail) + 32);
    if (!out) return NULL;
    sprintf(out, "{\"Status\":\"%s\",\"%s\":\"", status, key);
    append_escaped(out, text);
    strcat(out, "\"");
    strcat(out, tail);
    strcat(out, "}");
    return out;
}

static char *join_path(const char *dir, const char *name)
{
    size_t n = strlen(dir);
    char *path = malloc(n + strlen(name) + 2);
    if (path) sprintf(path, "%s%s%s", dir, n && (dir[n - 1] == '/' || dir[n - 1] == '\\') ? "" : "/", name);
    return path;
}

static int is_file(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISREG(st.st_mode);
}

/* ---- the detection engine ---- */

char *DetectDiamond(const char *json)
{
    char *shape, *base, *missing = NULL, *result = NULL;
    const char *files;
    int count = 0;
    struct stat st;
    struct timespec slice = { 0, 10 * 1000 * 1000 };

    cancel_requested = 0;
    if (!json || !*skip_ws(json)) return NULL;

    shape = get_string(json, "shape");
    base = get_string(json, "image_file_base_path");
    if (!shape || !*shape) { result = reply("PARAM_ERROR", "ErrorMsg", "shape", ""); goto done; }
    if (!base || !*base) { result = reply("PARAM_ERROR", "ErrorMsg", "image_file_base_path", ""); goto done; }
    if (stat(base, &st) != 0 || !S_ISDIR(st.st_mode)) { result = reply("IMAGE_NOT_FOUND", "ErrorMsg", base, ""); goto done; }

    files = find_key(json, "image_files");
    if (files && *files == '[' && *skip_ws(files + 1) != ']') {
        /* The images named in image_files, each of which must exist. */
        for (const char *p = files + 1;; p++) {
            char *name = NULL;
            p = read_string(skip_ws(p), &name);
            missing = p ? join_path(base, name) : strdup(base);
            free(name);
            if (!missing || !is_file(missing)) break;
            free(missing);
            missing = NULL;
            count++;
            p = skip_ws(p);
            if (*p != ',') break;
        }
    } else {
        /* Every .bmp file of the folder. */
        DIR *dir = opendir(base);
        struct dirent *entry;
        while (dir && (entry = readdir(dir))) {
            size_t n = strlen(entry->d_name);
            char *path = join_path(base, entry->d_name);
            if (n > 4 && strcasecmp(entry->d_name + n - 4, ".bmp") == 0 && path && is_file(path)) count++;
            free(path);
        }
        if (dir) closedir(dir);
    }
    if (missing || count == 0) { result = reply("IMAGE_NOT_FOUND", "ErrorMsg", missing ? missing : base, ""); goto done; }

    /* The stand-in's analysis: about 100 ms an image, stopping when CancelDetection is called. */
    for (int i = 0; i < count * 10 && !cancel_requested; i++) nanosleep(&slice, NULL);
    if (cancel_requested) { result = reply("CANCELED", "ErrorMsg", "", ""); goto done; }
    {
        char *tail = malloc(6 * strlen(shape) + 64);
        if (tail) {
            strcpy(tail, ",\"Shape\":\"");
            append_escaped(tail, shape);
            strcat(tail, "\",\"Facets\":[],\"Measurements\":{}");
            result = reply("SUCCESS", "ErrorMsg", "", tail);
            free(tail);
        }
    }
done:
    free(shape);
    free(base);
    free(missing);
    return result;
}

/* ---- the hearts-and-arrows renderer ---- */

/* The integer value of a top-level key; 0 when absent or not a number. */
static long get_long(const char *json, const char *key)
{
    const char *p = find_key(json, key);
    return p ? strtol(p, NULL, 10) : 0;
}

static void put_le(unsigned char *at, unsigned long value, int bytes)
{
    for (int i = 0; i < bytes; i++) at[i] = (unsigned char)(value >> 8 * i);
}

/* Writes a blank 24-bit BMP of width x height; 0 when it can't be written. */
static int write_blank_bmp(const char *path, long width, long height)
{
    unsigned char header[54] = { 'B', 'M' };
    unsigned long row = (unsigned long)(width * 3 + 3) / 4 * 4;
    unsigned char *pixels = calloc(row, 1);
    FILE *f = fopen(path, "wb");
    int ok = f && pixels;

    put_le(header + 2, 54 + row * height, 4); /* file size */
    put_le(header + 10, 54, 4);               /* pixel data offset */
    put_le(header + 14, 40, 4);               /* info header size */
    put_le(header + 18, width, 4);
    put_le(header + 22, height, 4);
    put_le(header + 26, 1, 2);                /* planes */
    put_le(header + 28, 24, 2);               /* bits per pixel */
    put_le(header + 34, row * height, 4);     /* image size */
    ok = ok && fwrite(header, sizeof header, 1, f) == 1;
    for (long y = 0; ok && y < height; y++) ok = fwrite(pixels, row, 1, f) == 1;
    if (f && fclose(f) != 0) ok = 0;
    free(pixels);
    return ok;
}

char *RenderHeartsArrows(const char *json)
{
    char *obj = get_string(json, "obj"), *heart = get_string(json, "heart"), *arrow = get_string(json, "arrow");
    long width = get_long(json, "width"), height = get_long(json, "height");
    char *message = malloc((obj ? strlen(obj) : 0) + (heart ? strlen(heart) : 0) + (arrow ? strlen(arrow) : 0) + 128);
    const char *status = "FAIL";
    FILE *model = obj && is_file(obj) ? fopen(obj, "rb") : NULL;
    char *result = NULL;

    if (!message) goto done;
    if (!model) sprintf(message, "obj not found: %s", obj ? obj : "");
    else if (!heart || !*heart) strcpy(message, "heart missing");
    else if (!arrow || !*arrow) strcpy(message, "arrow missing");
    else if (width <= 0 || height <= 0) sprintf(message, "width and height must be above 0: %ldx%ld", width, height);
    else if (!write_blank_bmp(heart, width, height)) sprintf(message, "cannot write %s", heart);
    else if (!write_blank_bmp(arrow, width, height)) sprintf(message, "cannot write %s", arrow);
    else {
        /* A blank image stands for the rendered pattern. */
        status = "SUCCESS";
        sprintf(message, "%s %s %ldx%ld", heart, arrow, width, height);
    }
    result = reply(status, "Meassage", message, "");
done:
    if (model) fclose(model);
    free(obj);
    free(heart);
    free(arrow);
    free(message);
    return result;
}

/* ---- shared ---- */

void CancelDetection(void)
{
    cancel_requested = 1;
}

void FreeString(char *str)
{
    free(str);
}
