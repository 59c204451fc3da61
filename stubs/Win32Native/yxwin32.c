/*
 * Stand-in for the Windows API entry points (user32.dll, kernel32.dll, gdi32.dll, wininet.dll) that the program's own code
 * declares with [DllImport] and reaches on its ordinary paths, for Mono on Linux/X11. The exe's config maps those
 * libraries to this one (see stubs/Win32Native/dllmap.config). What has a meaning on this machine is done for real:
 *   - kernel32 GetPrivateProfileString / WritePrivateProfileString read and write ini files as Windows does;
 *     FormatMessage gives the system's text for an error number (under Mono the last error is errno);
 *     LoadLibrary loads a shared library (dlopen).
 *   - user32 SendMessage(WM_SYSCOMMAND, SC_MOVE/SC_SIZE) runs the move/size loop of a window while the left
 *     button is held (the borderless forms' drag); SetCursorPos and mouse_event move the pointer and click
 *     (XTest); AnimateWindow fades a window in or out (_NET_WM_WINDOW_OPACITY) and hides it; GetWindowDC /
 *     ReleaseDC give a GDI+ drawing context on the whole window (libgdiplus, the context Mono's Graphics.FromHdc
 *     takes); Get/SetWindowLong keep a window's style values, and WS_EX_TRANSPARENT lets clicks fall through
 *     (X input shape); SetWindowRgn shapes a top level (X SHAPE) with a region made by gdi32 CreateRectRgn /
 *     CombineRgn (union, copy) / DeleteObject.
 *   - wininet InternetGetConnectedState tells whether a network interface other than loopback is up.
 * Window handles under Mono's X11 driver are X window ids. Other messages, scroll-bar queries and calls without an
 * X display are answered neutrally (0 / no scroll range / success with no effect).
 * Built by Win32Native.csproj: gcc -shared -fPIC -o libyxwin32.so yxwin32.c -ldl -lpthread (no X headers needed:
 * libX11, libXtst, libXext and libgdiplus are opened at run time).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* ------------------------------------------------------------------------------------------------------------ */
/* ini files (kernel32)                                                                                           */
/* ------------------------------------------------------------------------------------------------------------ */

static pthread_mutex_t ini_lock = PTHREAD_MUTEX_INITIALIZER;

typedef struct {
    char *text;       /* whole file, lines cut in place */
    char **lines;     /* each line without its line ending */
    int count;
    const char *eol;  /* the file's line ending ("\r\n" for a new file, as Windows writes) */
} IniFile;

/* The program names ini files with Windows paths ("...\\pelrozo\\User.ini"): a backslash separates folders, as
 * MONO_IOMAP=all does for the program's own file calls. */
static const char *ini_path(const char *path, char *buf, size_t size)
{
    size_t i;
    for (i = 0; path[i] && i + 1 < size; i++)
        buf[i] = path[i] == '\\' ? '/' : path[i];
    buf[i] = 0;
    return buf;
}

static int ini_load(const char *path, IniFile *ini)
{
    FILE *f;
    long size;
    char *p;
    int cap = 16;
    char upath[4096];

    memset(ini, 0, sizeof(*ini));
    ini->eol = "\r\n";
    f = fopen(ini_path(path, upath, sizeof(upath)), "rb");
    if (!f)
        return 0;
    if (fseek(f, 0, SEEK_END) != 0 || (size = ftell(f)) < 0 || fseek(f, 0, SEEK_SET) != 0) {
        fclose(f);
        return 0;
    }
    ini->text = malloc((size_t)size + 1);
    ini->lines = malloc(sizeof(char *) * cap);
    if (!ini->text || !ini->lines || fread(ini->text, 1, (size_t)size, f) != (size_t)size) {
        fclose(f);
        free(ini->text);
        free(ini->lines);
        memset(ini, 0, sizeof(*ini));
        ini->eol = "\r\n";
        return 0;
    }
    fclose(f);
    ini->text[size] = 0;
    p = ini->text;
    /* a UTF-8 byte order mark is not part of the first line */
    if ((unsigned char)p[0] == 0xEF && (unsigned char)p[1] == 0xBB && (unsigned char)p[2] == 0xBF)
        p += 3;
    if (strchr(p, '\n') && !strstr(p, "\r\n"))
        ini->eol = "\n";
    while (*p) {
        char *nl = strchr(p, '\n');
        if (ini->count == cap) {
            cap *= 2;
            ini->lines = realloc(ini->lines, sizeof(char *) * cap);
        }
        ini->lines[ini->count++] = p;
        if (!nl)
            break;
        *nl = 0;
        if (nl > p && nl[-1] == '\r')
            nl[-1] = 0;
        p = nl + 1;
    }
    return 1;
}

static void ini_free(IniFile *ini)
{
    free(ini->text);
    free(ini->lines);
}

/* Copies s[0..n) trimmed of blanks into out (size outsize). */
static void trim_copy(const char *s, size_t n, char *out, size_t outsize)
{
    while (n > 0 && (*s == ' ' || *s == '\t')) { s++; n--; }
    while (n > 0 && (s[n - 1] == ' ' || s[n - 1] == '\t' || s[n - 1] == '\r')) n--;
    if (n >= outsize) n = outsize - 1;
    memcpy(out, s, n);
    out[n] = 0;
}

/* The section name of a "[name]" line into name, or 0 when the line is no section header. */
static int ini_section_of(const char *line, char *name, size_t size)
{
    const char *end;
    while (*line == ' ' || *line == '\t') line++;
    if (*line != '[')
        return 0;
    end = strchr(line, ']');
    if (!end)
        end = line + strlen(line);
    trim_copy(line + 1, (size_t)(end - line - 1), name, size);
    return 1;
}

/* The key of a "key=value" line into key and a pointer to the value (untrimmed), or 0. Comment lines (';') have no key. */
static int ini_key_of(const char *line, char *key, size_t size, const char **value)
{
    const char *eq;
    const char *s = line;
    while (*s == ' ' || *s == '\t') s++;
    if (*s == ';' || *s == 0 || *s == '[')
        return 0;
    eq = strchr(s, '=');
    if (!eq)
        return 0;
    trim_copy(s, (size_t)(eq - s), key, size);
    if (value)
        *value = eq + 1;
    return 1;
}

/* Index of the header line of section, or -1. */
static int ini_find_section(const IniFile *ini, const char *section)
{
    char name[1024];
    int i;
    for (i = 0; i < ini->count; i++)
        if (ini_section_of(ini->lines[i], name, sizeof(name)) && strcasecmp(name, section) == 0)
            return i;
    return -1;
}

/* Index of the line after the last line of the section whose header is at index head. */
static int ini_section_end(const IniFile *ini, int head)
{
    char name[1024];
    int i;
    for (i = head + 1; i < ini->count; i++)
        if (ini_section_of(ini->lines[i], name, sizeof(name)))
            break;
    return i;
}

/* Index of the key's line in the section whose header is at index head, or -1. */
static int ini_find_key(const IniFile *ini, int head, const char *key)
{
    char name[1024];
    int end = ini_section_end(ini, head), i;
    for (i = head + 1; i < end; i++)
        if (ini_key_of(ini->lines[i], name, sizeof(name), NULL) && strcasecmp(name, key) == 0)
            return i;
    return -1;
}

/* Number of bytes of s that fit in n bytes without cutting a UTF-8 character. */
static size_t utf8_fit(const char *s, size_t len, size_t n)
{
    if (len <= n)
        return len;
    while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80)
        n--;
    return n;
}

/* Copies one string into the caller's buffer of size bytes; returns the bytes copied without the terminator. */
static int copy_out(const char *s, size_t len, char *buf, int size)
{
    size_t n;
    if (!buf || size <= 0)
        return 0;
    n = utf8_fit(s, len, (size_t)size - 1);
    memcpy(buf, s, n);
    buf[n] = 0;
    return (int)n;
}

/* Appends a name to a list of NUL-terminated names ending in an extra NUL (as Windows returns section and key lists). */
static int list_add(char *buf, int size, int *used, int *full, const char *s)
{
    size_t len = strlen(s), room;
    if (*full)
        return 0;
    room = (size_t)size - (size_t)*used - 2;   /* keep room for the name's and the list's terminators */
    if (len > room) {
        size_t n = utf8_fit(s, len, room);
        memcpy(buf + *used, s, n);
        *used += (int)n;
        buf[(*used)++] = 0;
        *full = 1;
        return 0;
    }
    memcpy(buf + *used, s, len);
    *used += (int)len;
    buf[(*used)++] = 0;
    return 1;
}

EXPORT int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size,
                                   const char *path)
{
    IniFile ini;
    int result = 0;

    if (!buf || size <= 0)
        return 0;
    buf[0] = 0;
    pthread_mutex_lock(&ini_lock);
    ini_load(path ? path : "", &ini);

    if (!section) {
        /* all section names */
        char name[1024];
        int used = 0, full = 0, i;
        if (size < 2) { buf[0] = 0; result = 0; }
        else {
            for (i = 0; i < ini.count; i++)
                if (ini_section_of(ini.lines[i], name, sizeof(name)))
                    list_add(buf, size, &used, &full, name);
            buf[used] = 0;
            result = full ? size - 2 : (used > 0 ? used : 0);
            if (used == 0 && size > 1) buf[1] = 0;
        }
    } else {
        int head = ini_find_section(&ini, section);
        if (!key) {
            /* all keys of the section */
            char name[1024];
            int used = 0, full = 0, i, end;
            if (size < 2) { buf[0] = 0; result = 0; }
            else {
                if (head >= 0) {
                    end = ini_section_end(&ini, head);
                    for (i = head + 1; i < end; i++)
                        if (ini_key_of(ini.lines[i], name, sizeof(name), NULL))
                            list_add(buf, size, &used, &full, name);
                }
                buf[used] = 0;
                result = full ? size - 2 : used;
                if (used == 0 && size > 1) buf[1] = 0;
            }
        } else {
            int line = head >= 0 ? ini_find_key(&ini, head, key) : -1;
            if (line >= 0) {
                char name[1024];
                const char *v = NULL;
                size_t len;
                ini_key_of(ini.lines[line], name, sizeof(name), &v);
                while (*v == ' ' || *v == '\t') v++;
                len = strlen(v);
                while (len > 0 && (v[len - 1] == ' ' || v[len - 1] == '\t')) len--;
                /* a value in matching quotes is given without them */
                if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) {
                    v++;
                    len -= 2;
                }
                result = copy_out(v, len, buf, size);
            } else {
                /* the default, without its trailing blanks */
                const char *d = def ? def : "";
                size_t len = strlen(d);
                while (len > 0 && (d[len - 1] == ' ' || d[len - 1] == '\t')) len--;
                result = copy_out(d, len, buf, size);
            }
        }
    }
    ini_free(&ini);
    pthread_mutex_unlock(&ini_lock);
    return result;
}

EXPORT int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *buf, int size,
                                    const char *path)
{
    return GetPrivateProfileString(section, key, def, buf, size, path);
}

static int write_lines(const char *path, char **lines, int count, const char *eol)
{
    char upath[4096];
    FILE *f = fopen(ini_path(path, upath, sizeof(upath)), "wb");
    int i, ok = 1;
    if (!f)
        return 0;
    for (i = 0; i < count; i++)
        if (fputs(lines[i], f) < 0 || fputs(eol, f) < 0)
            ok = 0;
    if (fclose(f) != 0)
        ok = 0;
    return ok;
}

/* Returns nonzero on success; on failure 0 with errno set (the caller's GetLastWin32Error under Mono). */
EXPORT int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    IniFile ini;
    char **out = NULL;
    char *newline = NULL, *header = NULL;
    int n = 0, ok, i, head;

    if (!section || !path || !*path) {
        errno = EINVAL;
        return 0;
    }
    pthread_mutex_lock(&ini_lock);
    errno = 0;
    if (!ini_load(path, &ini) && errno != ENOENT && errno != 0) {
        int e = errno;
        pthread_mutex_unlock(&ini_lock);
        errno = e;
        return 0;
    }
    out = malloc(sizeof(char *) * (ini.count + 3));
    if (key && value) {
        newline = malloc(strlen(key) + strlen(value) + 2);
        sprintf(newline, "%s=%s", key, value);
    }
    head = ini_find_section(&ini, section);
    if (head < 0) {
        /* a new section at the end of the file (nothing to delete when key or value is missing) */
        for (i = 0; i < ini.count; i++)
            out[n++] = ini.lines[i];
        /* the file's last line may be empty because the file ends with a line ending */
        if (n > 0 && out[n - 1][0] == 0)
            n--;
        if (newline) {
            header = malloc(strlen(section) + 3);
            sprintf(header, "[%s]", section);
            out[n++] = header;
            out[n++] = newline;
        }
    } else {
        int end = ini_section_end(&ini, head);
        if (!key) {
            /* delete the whole section */
            for (i = 0; i < ini.count; i++)
                if (i < head || i >= end)
                    out[n++] = ini.lines[i];
        } else {
            int line = ini_find_key(&ini, head, key);
            if (line >= 0) {
                /* replace the key's line, or delete it when there is no value */
                for (i = 0; i < ini.count; i++) {
                    if (i == line) {
                        if (newline) out[n++] = newline;
                    } else {
                        out[n++] = ini.lines[i];
                    }
                }
            } else {
                /* a new key after the last non-empty line of the section */
                int at = end;
                while (at > head + 1 && ini.lines[at - 1][0] == 0)
                    at--;
                for (i = 0; i < ini.count; i++) {
                    if (i == at && newline) out[n++] = newline;
                    out[n++] = ini.lines[i];
                }
                if (at == ini.count && newline) out[n++] = newline;
            }
        }
        if (n > 0 && out[n - 1][0] == 0)
            n--;
    }
    ok = write_lines(path, out, n, ini.eol);
    i = errno;
    free(out);
    free(newline);
    free(header);
    ini_free(&ini);
    pthread_mutex_unlock(&ini_lock);
    errno = i;
    return ok;
}

EXPORT int64_t WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *path)
{
    return WritePrivateProfileString(section, key, value, path);
}

/* ------------------------------------------------------------------------------------------------------------ */
/* kernel32: messages and libraries                                                                               */
/* ------------------------------------------------------------------------------------------------------------ */

#define FORMAT_MESSAGE_ALLOCATE_BUFFER 0x0100
#define FORMAT_MESSAGE_FROM_SYSTEM 0x1000

/* The system's text for error number msgid, ending in "\r\n" as Windows' system messages do. With
 * FORMAT_MESSAGE_ALLOCATE_BUFFER *buf receives a new string (malloc; at least size bytes), else buf is the
 * caller's buffer of size bytes. Returns the length, 0 on failure. */
EXPORT int FormatMessage(int flags, void **source, int msgid, int langid, char **buf, int size, void **args)
{
    char text[512];
    size_t len;
    (void)source; (void)langid; (void)args;
    if (!(flags & FORMAT_MESSAGE_FROM_SYSTEM) || !buf) {
        errno = EINVAL;
        return 0;
    }
    snprintf(text, sizeof(text), "%s\r\n", strerror(msgid));
    len = strlen(text);
    if (flags & FORMAT_MESSAGE_ALLOCATE_BUFFER) {
        size_t cap = len + 1 > (size_t)(size > 0 ? size : 0) ? len + 1 : (size_t)size;
        char *p = malloc(cap);
        if (!p)
            return 0;
        memcpy(p, text, len + 1);
        *buf = p;
        return (int)len;
    }
    return copy_out(text, len, (char *)buf, size);
}

EXPORT int FormatMessageA(int flags, void **source, int msgid, int langid, char **buf, int size, void **args)
{
    return FormatMessage(flags, source, msgid, langid, buf, size, args);
}

EXPORT void *LoadLibrary(const char *name)
{
    return name ? dlopen(name, RTLD_LAZY | RTLD_LOCAL) : NULL;
}

EXPORT void *LoadLibraryA(const char *name)
{
    return LoadLibrary(name);
}

/* ------------------------------------------------------------------------------------------------------------ */
/* wininet                                                                                                        */
/* ------------------------------------------------------------------------------------------------------------ */

#define INTERNET_CONNECTION_LAN 0x02

/* Connected when an interface other than loopback is up and running with an IPv4 or IPv6 address. */
EXPORT int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    int up = 0;
    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (a = list; a; a = a->ifa_next) {
            if (!a->ifa_addr || (a->ifa_flags & IFF_LOOPBACK))
                continue;
            if (!(a->ifa_flags & IFF_UP) || !(a->ifa_flags & IFF_RUNNING))
                continue;
            if (a->ifa_addr->sa_family == 2 /* AF_INET */ || a->ifa_addr->sa_family == 10 /* AF_INET6 */) {
                up = 1;
                break;
            }
        }
        freeifaddrs(list);
    }
    if (flags)
        *flags = up ? INTERNET_CONNECTION_LAN : 0;
    return up;
}

/* ------------------------------------------------------------------------------------------------------------ */
/* X11 (opened at run time)                                                                                       */
/* ------------------------------------------------------------------------------------------------------------ */

typedef struct _XDisplay Display;
typedef unsigned long XID;
typedef XID Window;
typedef XID Atom;
typedef int Bool;
typedef int Status;
typedef struct { int type; Display *display; XID resourceid; unsigned long serial; unsigned char error_code;
                 unsigned char request_code; unsigned char minor_code; } XErrorEvent;
typedef int (*XErrorHandler)(Display *, XErrorEvent *);
typedef struct { short x, y; unsigned short width, height; } XRectangle;
typedef struct {
    int x, y, width, height, border_width, depth;
    void *visual;
    Window root;
    int class_, bit_gravity, win_gravity, backing_store;
    unsigned long backing_planes, backing_pixel;
    Bool save_under;
    XID colormap;
    Bool map_installed;
    int map_state;
    long all_event_masks, your_event_mask, do_not_propagate_mask;
    Bool override_redirect;
    void *screen;
} XWindowAttributes;

#define Button1Mask (1 << 8)
#define IsViewable 2
#define XA_CARDINAL ((Atom)6)
#define PropModeReplace 0
#define ShapeBounding 0
#define ShapeInput 2
#define ShapeSet 0

static struct {
    Display *(*OpenDisplay)(const char *);
    Window (*DefaultRootWindow)(Display *);
    int (*DefaultScreen)(Display *);
    int (*DisplayWidth)(Display *, int);
    int (*DisplayHeight)(Display *, int);
    Status (*QueryTree)(Display *, Window, Window *, Window *, Window **, unsigned int *);
    Bool (*QueryPointer)(Display *, Window, Window *, Window *, int *, int *, int *, int *, unsigned int *);
    Bool (*TranslateCoordinates)(Display *, Window, Window, int, int, int *, int *, Window *);
    Status (*GetGeometry)(Display *, Window, Window *, int *, int *, unsigned int *, unsigned int *, unsigned int *,
                          unsigned int *);
    Status (*GetWindowAttributes)(Display *, Window, XWindowAttributes *);
    int (*GetWindowProperty)(Display *, Window, Atom, long, long, Bool, Atom, Atom *, int *, unsigned long *,
                             unsigned long *, unsigned char **);
    int (*ChangeProperty)(Display *, Window, Atom, Atom, int, int, const unsigned char *, int);
    int (*DeleteProperty)(Display *, Window, Atom);
    Atom (*InternAtom)(Display *, const char *, Bool);
    int (*MoveWindow)(Display *, Window, int, int);
    int (*MoveResizeWindow)(Display *, Window, int, int, unsigned int, unsigned int);
    int (*MapRaised)(Display *, Window);
    int (*UnmapWindow)(Display *, Window);
    int (*WarpPointer)(Display *, Window, Window, int, int, unsigned int, unsigned int, int, int);
    int (*Flush)(Display *);
    int (*Sync)(Display *, Bool);
    int (*Free)(void *);
    XErrorHandler (*SetErrorHandler)(XErrorHandler);
    /* libXtst, libXext (optional) */
    int (*TestFakeButtonEvent)(Display *, unsigned int, Bool, unsigned long);
    int (*TestFakeMotionEvent)(Display *, int, int, int, unsigned long);
    int (*TestFakeRelativeMotionEvent)(Display *, int, int, unsigned long);
    void (*ShapeCombineRectangles)(Display *, Window, int, int, int, XRectangle *, int, int, int);
    void (*ShapeCombineMask)(Display *, Window, int, int, int, XID, int);
    /* libgdiplus (optional) */
    int (*GdipCreateFromXDrawable_linux)(Window, Display *, void **);
    int (*GdipDeleteGraphics)(void *);
} X;

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static int x_tried;
static int x_error;
static XErrorHandler x_prev_handler;

static int x_on_error(Display *d, XErrorEvent *e)
{
    (void)d; (void)e;
    x_error = 1;
    return 0;
}

#define LOAD(lib, field, name) (X.field = (typeof(X.field))dlsym(lib, name))

/* Opens the display once. Returns 0 when there is no X display or libX11 (the callers then answer neutrally). */
static int x_open(void)
{
    void *x11, *xtst, *xext, *gdip;
    if (x_tried)
        return dpy != NULL;
    x_tried = 1;
    x11 = dlopen("libX11.so.6", RTLD_LAZY | RTLD_LOCAL);
    if (!x11)
        return 0;
    if (!LOAD(x11, OpenDisplay, "XOpenDisplay") || !LOAD(x11, DefaultRootWindow, "XDefaultRootWindow")
        || !LOAD(x11, DefaultScreen, "XDefaultScreen") || !LOAD(x11, DisplayWidth, "XDisplayWidth")
        || !LOAD(x11, DisplayHeight, "XDisplayHeight") || !LOAD(x11, QueryTree, "XQueryTree")
        || !LOAD(x11, QueryPointer, "XQueryPointer") || !LOAD(x11, TranslateCoordinates, "XTranslateCoordinates")
        || !LOAD(x11, GetGeometry, "XGetGeometry") || !LOAD(x11, GetWindowAttributes, "XGetWindowAttributes")
        || !LOAD(x11, GetWindowProperty, "XGetWindowProperty") || !LOAD(x11, ChangeProperty, "XChangeProperty")
        || !LOAD(x11, DeleteProperty, "XDeleteProperty") || !LOAD(x11, InternAtom, "XInternAtom")
        || !LOAD(x11, MoveWindow, "XMoveWindow") || !LOAD(x11, MoveResizeWindow, "XMoveResizeWindow")
        || !LOAD(x11, MapRaised, "XMapRaised") || !LOAD(x11, UnmapWindow, "XUnmapWindow")
        || !LOAD(x11, WarpPointer, "XWarpPointer") || !LOAD(x11, Flush, "XFlush") || !LOAD(x11, Sync, "XSync")
        || !LOAD(x11, Free, "XFree") || !LOAD(x11, SetErrorHandler, "XSetErrorHandler"))
        return 0;
    xtst = dlopen("libXtst.so.6", RTLD_LAZY | RTLD_LOCAL);
    if (xtst) {
        LOAD(xtst, TestFakeButtonEvent, "XTestFakeButtonEvent");
        LOAD(xtst, TestFakeMotionEvent, "XTestFakeMotionEvent");
        LOAD(xtst, TestFakeRelativeMotionEvent, "XTestFakeRelativeMotionEvent");
    }
    xext = dlopen("libXext.so.6", RTLD_LAZY | RTLD_LOCAL);
    if (xext) {
        LOAD(xext, ShapeCombineRectangles, "XShapeCombineRectangles");
        LOAD(xext, ShapeCombineMask, "XShapeCombineMask");
    }
    gdip = dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_LOCAL);
    if (!gdip)
        gdip = dlopen("libgdiplus.so", RTLD_LAZY | RTLD_LOCAL);
    if (gdip) {
        LOAD(gdip, GdipCreateFromXDrawable_linux, "GdipCreateFromXDrawable_linux");
        LOAD(gdip, GdipDeleteGraphics, "GdipDeleteGraphics");
    }
    dpy = X.OpenDisplay(NULL);
    return dpy != NULL;
}

/* Takes the X lock and opens the display; while held, X errors (e.g. a window already gone) are recorded in
 * x_error instead of ending the process. Returns 0 (lock not held) when there is no display. */
static int x_begin(void)
{
    pthread_mutex_lock(&x_lock);
    if (!x_open()) {
        pthread_mutex_unlock(&x_lock);
        return 0;
    }
    x_error = 0;
    x_prev_handler = X.SetErrorHandler(x_on_error);
    return 1;
}

static void x_end(void)
{
    X.Sync(dpy, 0);
    X.SetErrorHandler(x_prev_handler);
    pthread_mutex_unlock(&x_lock);
}

static int x_has_property(Window w, Atom prop)
{
    Atom type = 0;
    int format = 0;
    unsigned long n = 0, after = 0;
    unsigned char *data = NULL;
    if (X.GetWindowProperty(dpy, w, prop, 0, 0, 0, 0 /* AnyPropertyType */, &type, &format, &n, &after, &data) != 0)
        return 0;
    if (data)
        X.Free(data);
    return type != 0;
}

/* The top-level window of w: the ancestor the window manager manages (it carries WM_STATE), else the child of
 * the root. 0 when w is no window. */
static Window x_toplevel(Window w)
{
    Atom wm_state = X.InternAtom(dpy, "WM_STATE", 0);
    while (w) {
        Window root = 0, parent = 0, *children = NULL;
        unsigned int n = 0;
        x_error = 0;
        if (!X.QueryTree(dpy, w, &root, &parent, &children, &n) || x_error)
            return 0;
        if (children)
            X.Free(children);
        if (x_has_property(w, wm_state) || parent == root || parent == 0)
            return w;
        w = parent;
    }
    return 0;
}

/* Whether hwnd is a top level's own window (the top level itself, or its client window right inside it) and not a
 * child control somewhere inside it. */
static int x_is_toplevel_handle(Window w, Window top)
{
    Window root = 0, parent = 0, *children = NULL;
    unsigned int n = 0;
    if (w == top)
        return 1;
    x_error = 0;
    if (!X.QueryTree(dpy, w, &root, &parent, &children, &n) || x_error)
        return 0;
    if (children)
        X.Free(children);
    return parent == top;
}

static void msleep(int ms)
{
    struct timespec ts;
    ts.tv_sec = ms / 1000;
    ts.tv_nsec = (long)(ms % 1000) * 1000000L;
    nanosleep(&ts, NULL);
}

/* ------------------------------------------------------------------------------------------------------------ */
/* user32                                                                                                         */
/* ------------------------------------------------------------------------------------------------------------ */

#define WM_SYSCOMMAND 0x0112
#define SC_SIZE 0xF000
#define SC_MOVE 0xF010
#define WMSZ_LEFT 1
#define WMSZ_RIGHT 2
#define WMSZ_TOP 3
#define WMSZ_TOPLEFT 4
#define WMSZ_TOPRIGHT 5
#define WMSZ_BOTTOM 6
#define WMSZ_BOTTOMLEFT 7
#define WMSZ_BOTTOMRIGHT 8

/* The modal move (edge 0) or size loop of SC_MOVE / SC_SIZE: while the left button stays down, the window's top
 * level follows the pointer; it returns when the button is released. */
static void x_track(Window hwnd, int edge)
{
    Window top, root, child;
    int px0, py0, px, py, wx, wy, x0, y0, lastx, lasty, held;
    unsigned int mask, w0, h0, border, depth;
    int gx, gy;

    if (!x_begin())
        return;
    root = X.DefaultRootWindow(dpy);
    top = x_toplevel(hwnd);
    held = top && X.QueryPointer(dpy, root, &root, &child, &px0, &py0, &wx, &wy, &mask) && (mask & Button1Mask)
        && X.GetGeometry(dpy, top, &root, &gx, &gy, &w0, &h0, &border, &depth) && !x_error
        && X.TranslateCoordinates(dpy, top, root, 0, 0, &x0, &y0, &child) && !x_error;
    x_end();
    lastx = px0;
    lasty = py0;
    /* the X lock is taken per step, so other threads' calls go on while the loop waits for the button */
    while (held) {
        msleep(10);
        if (!x_begin())
            return;
        if (!X.QueryPointer(dpy, root, &root, &child, &px, &py, &wx, &wy, &mask) || !(mask & Button1Mask)) {
            held = 0;
        } else if (px != lastx || py != lasty) {
            lastx = px;
            lasty = py;
            if (edge == 0) {
                X.MoveWindow(dpy, top, x0 + px - px0, y0 + py - py0);
            } else {
                int dx = px - px0, dy = py - py0;
                int x = x0, y = y0, w = (int)w0, h = (int)h0;
                if (edge == WMSZ_LEFT || edge == WMSZ_TOPLEFT || edge == WMSZ_BOTTOMLEFT) { x += dx; w -= dx; }
                if (edge == WMSZ_RIGHT || edge == WMSZ_TOPRIGHT || edge == WMSZ_BOTTOMRIGHT) w += dx;
                if (edge == WMSZ_TOP || edge == WMSZ_TOPLEFT || edge == WMSZ_TOPRIGHT) { y += dy; h -= dy; }
                if (edge == WMSZ_BOTTOM || edge == WMSZ_BOTTOMLEFT || edge == WMSZ_BOTTOMRIGHT) h += dy;
                if (w < 1) w = 1;
                if (h < 1) h = 1;
                X.MoveResizeWindow(dpy, top, x, y, (unsigned int)w, (unsigned int)h);
            }
            X.Flush(dpy);
            if (x_error)
                held = 0;   /* the window is gone */
        }
        x_end();
    }
}

/* WM_SYSCOMMAND SC_MOVE (any hit-test code, e.g. SC_MOVE + HTCAPTION) and SC_SIZE + WMSZ_* run the move or size
 * loop; every other message is answered with 0. wParam is read in its low 32 bits (callers pass int or IntPtr). */
EXPORT intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    (void)lparam;
    if (msg == WM_SYSCOMMAND) {
        int cmd = (int)(wparam & 0xFFF0), edge = (int)(wparam & 0x000F);
        if (cmd == SC_MOVE)
            x_track((Window)(uintptr_t)hwnd, 0);
        else if (cmd == SC_SIZE && edge >= WMSZ_LEFT && edge <= WMSZ_BOTTOMRIGHT)
            x_track((Window)(uintptr_t)hwnd, edge);
    }
    return 0;
}

EXPORT intptr_t SendMessageA(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    return SendMessage(hwnd, msg, wparam, lparam);
}

/* Mono keeps its own pointer grabs; the move loop above reads the pointer whoever holds it. */
EXPORT int ReleaseCapture(void)
{
    return 1;
}

EXPORT int SetCursorPos(int x, int y)
{
    int ok;
    if (!x_begin())
        return 0;
    X.WarpPointer(dpy, 0, X.DefaultRootWindow(dpy), 0, 0, 0, 0, x, y);
    X.Flush(dpy);
    ok = !x_error;
    x_end();
    return ok;
}

#define MOUSEEVENTF_MOVE 0x0001
#define MOUSEEVENTF_LEFTDOWN 0x0002
#define MOUSEEVENTF_LEFTUP 0x0004
#define MOUSEEVENTF_RIGHTDOWN 0x0008
#define MOUSEEVENTF_RIGHTUP 0x0010
#define MOUSEEVENTF_MIDDLEDOWN 0x0020
#define MOUSEEVENTF_MIDDLEUP 0x0040
#define MOUSEEVENTF_WHEEL 0x0800
#define MOUSEEVENTF_ABSOLUTE 0x8000

/* Synthesizes pointer motion, button presses and wheel turns through the XTest extension (nothing without it). */
EXPORT void mouse_event(int flags, int dx, int dy, int data, intptr_t extra)
{
    (void)extra;
    if (!x_begin())
        return;
    if (X.TestFakeButtonEvent) {
        if (flags & MOUSEEVENTF_MOVE) {
            if (flags & MOUSEEVENTF_ABSOLUTE) {
                int s = X.DefaultScreen(dpy);
                X.TestFakeMotionEvent(dpy, s, (int)((long)dx * X.DisplayWidth(dpy, s) / 65536),
                                      (int)((long)dy * X.DisplayHeight(dpy, s) / 65536), 0);
            } else if (X.TestFakeRelativeMotionEvent) {
                X.TestFakeRelativeMotionEvent(dpy, dx, dy, 0);
            }
        }
        if (flags & MOUSEEVENTF_LEFTDOWN) X.TestFakeButtonEvent(dpy, 1, 1, 0);
        if (flags & MOUSEEVENTF_LEFTUP) X.TestFakeButtonEvent(dpy, 1, 0, 0);
        if (flags & MOUSEEVENTF_RIGHTDOWN) X.TestFakeButtonEvent(dpy, 3, 1, 0);
        if (flags & MOUSEEVENTF_RIGHTUP) X.TestFakeButtonEvent(dpy, 3, 0, 0);
        if (flags & MOUSEEVENTF_MIDDLEDOWN) X.TestFakeButtonEvent(dpy, 2, 1, 0);
        if (flags & MOUSEEVENTF_MIDDLEUP) X.TestFakeButtonEvent(dpy, 2, 0, 0);
        if (flags & MOUSEEVENTF_WHEEL) {
            int clicks = data / 120, button = clicks > 0 ? 4 : 5, i;
            if (clicks < 0) clicks = -clicks;
            for (i = 0; i < clicks; i++) {
                X.TestFakeButtonEvent(dpy, (unsigned int)button, 1, 0);
                X.TestFakeButtonEvent(dpy, (unsigned int)button, 0, 0);
            }
        }
        X.Flush(dpy);
    }
    x_end();
}

#define AW_HIDE 0x00010000
#define AW_ACTIVATE 0x00020000
#define AW_BLEND 0x00080000

static void x_set_opacity(Window top, Atom prop, double level)
{
    long v = (long)(level * 4294967295.0);
    X.ChangeProperty(dpy, top, prop, XA_CARDINAL, 32, PropModeReplace, (const unsigned char *)&v, 1);
    X.Flush(dpy);
}

/* Shows (fading in with AW_BLEND) or, with AW_HIDE, fades out and hides the window's top level over dwTime ms.
 * The window's own opacity setting is restored afterwards. */
EXPORT int AnimateWindow(void *hwnd, int time, int flags)
{
    Window top;
    XWindowAttributes attr;
    Atom prop, type = 0;
    int format = 0, steps, i, had = 0, ok = 0;
    unsigned long n = 0, after = 0, saved = 0xFFFFFFFFUL;
    unsigned char *data = NULL;

    if (!x_begin())
        return 0;
    top = x_toplevel((Window)(uintptr_t)hwnd);
    if (top && !x_is_toplevel_handle((Window)(uintptr_t)hwnd, top)) {
        /* A child window (a control shown or hidden inside a form): Windows animates that window only, and Mono
         * has already shown or hidden it; the top level around it is left as it is. */
        x_end();
        return 1;
    }
    if (top && X.GetWindowAttributes(dpy, top, &attr) && !x_error) {
        int mapped = attr.map_state == IsViewable;
        prop = X.InternAtom(dpy, "_NET_WM_WINDOW_OPACITY", 0);
        if (X.GetWindowProperty(dpy, top, prop, 0, 1, 0, XA_CARDINAL, &type, &format, &n, &after, &data) == 0
            && data) {
            if (type == XA_CARDINAL && format == 32 && n == 1) {
                had = 1;
                saved = *(unsigned long *)data & 0xFFFFFFFFUL;
            }
            X.Free(data);
        }
        steps = time > 0 ? (time + 9) / 10 : 1;
        if (flags & AW_HIDE) {
            if (mapped) {
                if (flags & AW_BLEND)
                    for (i = steps - 1; i >= 0; i--) {
                        x_set_opacity(top, prop, (double)saved / 4294967295.0 * i / steps);
                        msleep(time / steps);
                    }
                X.UnmapWindow(dpy, top);
                ok = 1;
            }
        } else {
            if (flags & AW_BLEND)
                x_set_opacity(top, prop, 0);
            if (!mapped)
                X.MapRaised(dpy, top);
            if (flags & AW_BLEND)
                for (i = 1; i <= steps; i++) {
                    msleep(time / steps);
                    x_set_opacity(top, prop, (double)saved / 4294967295.0 * i / steps);
                }
            ok = 1;
        }
        if (flags & AW_BLEND) {
            if (had)
                x_set_opacity(top, prop, (double)saved / 4294967295.0);
            else
                X.DeleteProperty(dpy, top, prop);
        }
        X.Flush(dpy);
    }
    x_end();
    return ok;
}

/* Window style values (GWL_STYLE, GWL_EXSTYLE, ...) as last set for a window; 0 before. */
typedef struct StyleEntry { uintptr_t hwnd; int index; int value; struct StyleEntry *next; } StyleEntry;
static StyleEntry *styles[256];
static pthread_mutex_t style_lock = PTHREAD_MUTEX_INITIALIZER;

#define GWL_EXSTYLE (-20)
#define WS_EX_TRANSPARENT 0x00000020

static StyleEntry *style_find(uintptr_t hwnd, int index, int create)
{
    StyleEntry **head = &styles[(hwnd ^ (uintptr_t)index) & 255], *e;
    for (e = *head; e; e = e->next)
        if (e->hwnd == hwnd && e->index == index)
            return e;
    if (!create)
        return NULL;
    e = calloc(1, sizeof(*e));
    if (!e)
        return NULL;
    e->hwnd = hwnd;
    e->index = index;
    e->next = *head;
    *head = e;
    return e;
}

EXPORT intptr_t GetWindowLong(void *hwnd, int index)
{
    StyleEntry *e;
    int v;
    pthread_mutex_lock(&style_lock);
    e = style_find((uintptr_t)hwnd, index, 0);
    v = e ? e->value : 0;
    pthread_mutex_unlock(&style_lock);
    return (intptr_t)v;
}

EXPORT intptr_t GetWindowLongA(void *hwnd, int index)
{
    return GetWindowLong(hwnd, index);
}

/* Keeps the value and returns the previous one. A WS_EX_TRANSPARENT change makes the top level let clicks through
 * (an empty X input shape) or take them again. */
EXPORT intptr_t SetWindowLong(void *hwnd, int index, int value)
{
    StyleEntry *e;
    int old = 0;
    pthread_mutex_lock(&style_lock);
    e = style_find((uintptr_t)hwnd, index, 1);
    if (e) {
        old = e->value;
        e->value = value;
    }
    pthread_mutex_unlock(&style_lock);
    if (index == GWL_EXSTYLE && ((old ^ value) & WS_EX_TRANSPARENT) && x_begin()) {
        Window top = x_toplevel((Window)(uintptr_t)hwnd);
        if (top && X.ShapeCombineRectangles && X.ShapeCombineMask) {
            if (value & WS_EX_TRANSPARENT)
                X.ShapeCombineRectangles(dpy, top, ShapeInput, 0, 0, NULL, 0, ShapeSet, 0);
            else
                X.ShapeCombineMask(dpy, top, ShapeInput, 0, 0, 0, ShapeSet);
            X.Flush(dpy);
        }
        x_end();
    }
    return (intptr_t)old;
}

EXPORT intptr_t SetWindowLongA(void *hwnd, int index, int value)
{
    return SetWindowLong(hwnd, index, value);
}

/* A drawing context on the whole window, frame included: a GDI+ graphics on the X window that holds the control's
 * client window (what Mono's Graphics.FromHdc takes as an HDC). 0 when there is none. */
EXPORT void *GetWindowDC(void *hwnd)
{
    void *g = NULL;
    Window root = 0, parent = 0, *children = NULL, w = (Window)(uintptr_t)hwnd;
    unsigned int n = 0;
    if (!hwnd || !x_begin())
        return NULL;
    if (X.GdipCreateFromXDrawable_linux && X.QueryTree(dpy, w, &root, &parent, &children, &n) && !x_error) {
        if (children)
            X.Free(children);
        if (parent && parent != root)
            w = parent;
        if (X.GdipCreateFromXDrawable_linux(w, dpy, &g) != 0)
            g = NULL;
    }
    x_end();
    return g;
}

EXPORT int ReleaseDC(void *hwnd, void *hdc)
{
    (void)hwnd;
    if (!hdc || !x_begin())
        return 0;
    if (X.GdipDeleteGraphics)
        X.GdipDeleteGraphics(hdc);
    X.Flush(dpy);
    x_end();
    return 1;
}

/* Scroll bars of Mono's controls are controls of their own, not window scroll bars: a window has none. */
EXPORT int GetScrollPos(void *hwnd, int bar)
{
    (void)hwnd; (void)bar;
    return 0;
}

EXPORT int GetScrollRange(void *hwnd, int bar, int *min, int *max)
{
    (void)hwnd; (void)bar;
    if (min) *min = 0;
    if (max) *max = 0;
    return 1;
}

EXPORT int ShowScrollBar(void *hwnd, int bar, int show)
{
    (void)hwnd; (void)bar; (void)show;
    return 1;
}

/* ------------------------------------------------------------------------------------------------------------ */
/* gdi32 regions and user32 SetWindowRgn                                                                          */
/* ------------------------------------------------------------------------------------------------------------ */

/* A region is a list of rectangles (their union). CombineRgn does RGN_OR and RGN_COPY, the modes a window shape made
 * of rectangles needs; SetWindowRgn shapes the top level (X SHAPE, what is drawn and what takes the pointer) and then
 * owns the region, as on Windows. */
#define RGN_OR 2
#define RGN_COPY 5
#define RGN_MAGIC 0x52474e31u

typedef struct {
    unsigned int magic;
    int count, cap;
    XRectangle *rects;
} Rgn;

static Rgn *rgn_of(void *h)
{
    Rgn *r = (Rgn *)h;
    return r && r->magic == RGN_MAGIC ? r : NULL;
}

static int rgn_add(Rgn *r, const XRectangle *rects, int n)
{
    if (r->count + n > r->cap) {
        int cap = (r->count + n) * 2 + 4;
        XRectangle *more = realloc(r->rects, sizeof(XRectangle) * (size_t)cap);
        if (!more)
            return 0;
        r->rects = more;
        r->cap = cap;
    }
    memcpy(r->rects + r->count, rects, sizeof(XRectangle) * (size_t)n);
    r->count += n;
    return 1;
}

static int rgn_kind(const Rgn *r)
{
    return r->count == 0 ? 1 : r->count == 1 ? 2 : 3; /* NULLREGION, SIMPLEREGION, COMPLEXREGION */
}

EXPORT void *CreateRectRgn(int left, int top, int right, int bottom)
{
    Rgn *r = calloc(1, sizeof(Rgn));
    if (!r)
        return NULL;
    r->magic = RGN_MAGIC;
    if (right > left && bottom > top) {
        XRectangle rect;
        rect.x = (short)left;
        rect.y = (short)top;
        rect.width = (unsigned short)(right - left);
        rect.height = (unsigned short)(bottom - top);
        if (!rgn_add(r, &rect, 1)) {
            free(r);
            return NULL;
        }
    }
    return r;
}

EXPORT int CombineRgn(void *dst, void *src1, void *src2, int mode)
{
    Rgn *d = rgn_of(dst), *a = rgn_of(src1), *b = rgn_of(src2);
    Rgn tmp;
    if (!d || !a || (mode == RGN_OR && !b) || (mode != RGN_OR && mode != RGN_COPY))
        return 0; /* ERROR */
    memset(&tmp, 0, sizeof(tmp));
    tmp.magic = RGN_MAGIC;
    if (!rgn_add(&tmp, a->rects, a->count) || (mode == RGN_OR && !rgn_add(&tmp, b->rects, b->count))) {
        free(tmp.rects);
        return 0;
    }
    free(d->rects);
    d->rects = tmp.rects;
    d->count = tmp.count;
    d->cap = tmp.cap;
    return rgn_kind(d);
}

EXPORT int DeleteObject(void *obj)
{
    Rgn *r = rgn_of(obj);
    if (!r)
        return 0;
    r->magic = 0;
    free(r->rects);
    free(r);
    return 1;
}

EXPORT int SetWindowRgn(void *hwnd, void *hrgn, int redraw)
{
    Rgn *r = rgn_of(hrgn);
    Window top;
    int ok = 0;
    (void)redraw;
    if (hrgn && !r)
        return 0;
    if (x_begin()) {
        top = x_toplevel((Window)(uintptr_t)hwnd);
        if (top && X.ShapeCombineRectangles && X.ShapeCombineMask) {
            if (r) {
                X.ShapeCombineRectangles(dpy, top, ShapeBounding, 0, 0, r->rects, r->count, ShapeSet, 0);
                X.ShapeCombineRectangles(dpy, top, ShapeInput, 0, 0, r->rects, r->count, ShapeSet, 0);
            } else {
                X.ShapeCombineMask(dpy, top, ShapeBounding, 0, 0, 0, ShapeSet);
                X.ShapeCombineMask(dpy, top, ShapeInput, 0, 0, 0, ShapeSet);
            }
            X.Flush(dpy);
            ok = 1;
        }
        x_end();
    }
    if (r)
        DeleteObject(r);
    return ok;
}
