/* Stand-in for the three user32.dll calls of Program.cs (FindWindow, ShowWindow,
   SetForegroundWindow) on X11, mapped to this library by App.config's dllmap. */
#include <X11/Xlib.h>
#include <stdint.h>
#include <string.h>

/* UTF-16 (CharSet.Unicode) to UTF-8 */
static void to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    for (; s && *s && n + 4 < size; s++) {
        unsigned c = *s;
        if (c < 0x80) out[n++] = c;
        else if (c < 0x800) { out[n++] = 0xC0 | c >> 6; out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xE0 | c >> 12; out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

static Window find(Display *d, Window w, const char *title)
{
    char *name = NULL;
    Window root, parent, *children = NULL, found = 0;
    unsigned int i, n = 0;
    if (XFetchName(d, w, &name) && name) {
        if (strcmp(name, title) == 0) found = w;
        XFree(name);
    }
    if (!found && XQueryTree(d, w, &root, &parent, &children, &n)) {
        for (i = 0; i < n && !found; i++) found = find(d, children[i], title);
        if (children) XFree(children);
    }
    return found;
}

int32_t FindWindow(const uint16_t *sClass, const uint16_t *sWindow)
{
    char title[1024];
    Window w;
    Display *d = XOpenDisplay(NULL);
    if (!d) return 0;
    to_utf8(sWindow, title, sizeof title);
    w = find(d, DefaultRootWindow(d), title);
    XCloseDisplay(d);
    return (int32_t)w;
}

int ShowWindow(int hwnd, int nCmdShow)
{
    Display *d = XOpenDisplay(NULL);
    if (!d) return 0;
    if (nCmdShow == 0) XUnmapWindow(d, hwnd);   /* SW_HIDE */
    else XMapRaised(d, hwnd);                    /* SW_RESTORE and the rest */
    XCloseDisplay(d);
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    Display *d = XOpenDisplay(NULL);
    if (!d) return 0;
    XRaiseWindow(d, (Window)hWnd);
    XCloseDisplay(d);
    return 1;
}
