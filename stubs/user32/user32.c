/* Stand-in for the Windows window manager's user32, which is not on this machine. It keeps a small
 * table of windows: any non-zero handle is a 640x480 window at the screen's origin, created on first
 * use with the overlapped-window style and a 23-pixel caption. Styles, the window procedure and the
 * class background brush are stored per window, so what is set reads back. Messages go to the
 * window procedure set through GWLP_WNDPROC, else to DefWindowProcW. */
#include <stdint.h>
#include <string.h>

typedef intptr_t LONG_PTR;
typedef LONG_PTR (*WNDPROC)(void *hwnd, int msg, LONG_PTR wparam, LONG_PTR lparam);

#define GWL_STYLE (-16)
#define GWL_EXSTYLE (-20)
#define GWLP_WNDPROC (-4)
#define GCLP_HBRBACKGROUND (-10)
#define WS_OVERLAPPEDWINDOW 0x00CF0000
#define WS_CAPTION 0x00C00000
#define WM_NCHITTEST 0x0084
#define WIDTH 640
#define HEIGHT 480
#define CAPTION_HEIGHT 23
#define MAX_WINDOWS 256

struct window { void *hwnd; LONG_PTR style, exstyle, background; WNDPROC proc; };
static struct window windows[MAX_WINDOWS];

static struct window *find(void *hwnd)
{
    int i;
    if (hwnd == 0) return 0;
    for (i = 0; i < MAX_WINDOWS; i++) {
        if (windows[i].hwnd == hwnd) return &windows[i];
        if (windows[i].hwnd == 0) {
            memset(&windows[i], 0, sizeof windows[i]);
            windows[i].hwnd = hwnd;
            windows[i].style = WS_OVERLAPPEDWINDOW;
            return &windows[i];
        }
    }
    return 0;
}

static LONG_PTR *slot(void *hwnd, int index)
{
    struct window *w = find(hwnd);
    if (w == 0) return 0;
    switch (index) {
    case GWL_STYLE: return &w->style;
    case GWL_EXSTYLE: return &w->exstyle;
    case GWLP_WNDPROC: return (LONG_PTR *)&w->proc;
    default: return 0;
    }
}

LONG_PTR GetWindowLongPtrW(void *hwnd, int index)
{
    LONG_PTR *value = slot(hwnd, index);
    return value ? *value : 0;
}

LONG_PTR SetWindowLongPtrW(void *hwnd, int index, LONG_PTR value)
{
    LONG_PTR *target = slot(hwnd, index), old;
    if (target == 0) return 0;
    old = *target;
    *target = value;
    return old;
}

int32_t GetWindowLongW(void *hwnd, int index) { return (int32_t)GetWindowLongPtrW(hwnd, index); }
int32_t SetWindowLongW(void *hwnd, int index, int32_t value) { return (int32_t)SetWindowLongPtrW(hwnd, index, value); }
int32_t GetWindowLong(void *hwnd, int index) { return GetWindowLongW(hwnd, index); }
int32_t SetWindowLong(void *hwnd, int index, int32_t value) { return SetWindowLongW(hwnd, index, value); }

/* System brushes are handles numbered from 0x1000 by colour index. */
LONG_PTR GetSysColorBrush(int index) { return 0x1000 + index; }

LONG_PTR GetClassLongPtrW(void *hwnd, int index)
{
    struct window *w = find(hwnd);
    return w && index == GCLP_HBRBACKGROUND ? w->background : 0;
}

LONG_PTR SetClassLongPtrW(void *hwnd, int index, LONG_PTR value)
{
    struct window *w = find(hwnd);
    LONG_PTR old;
    if (w == 0 || index != GCLP_HBRBACKGROUND) return 0;
    old = w->background;
    w->background = value;
    return old;
}

LONG_PTR DefWindowProcW(void *hwnd, int msg, LONG_PTR wparam, LONG_PTR lparam)
{
    struct window *w = find(hwnd);
    int x = (int16_t)(lparam & 0xFFFF), y = (int16_t)((lparam >> 16) & 0xFFFF);
    if (w == 0 || msg != WM_NCHITTEST) return 0;
    if (x < 0 || y < 0 || x >= WIDTH || y >= HEIGHT) return 0; /* HTNOWHERE */
    if ((w->style & WS_CAPTION) == WS_CAPTION && y < CAPTION_HEIGHT) return 2; /* HTCAPTION */
    return 1; /* HTCLIENT */
}

LONG_PTR SendMessageW(void *hwnd, int msg, LONG_PTR wparam, LONG_PTR lparam)
{
    struct window *w = find(hwnd);
    if (w == 0) return 0;
    return w->proc ? w->proc(hwnd, msg, wparam, lparam) : DefWindowProcW(hwnd, msg, wparam, lparam);
}

LONG_PTR SendMessage(void *hwnd, int msg, LONG_PTR wparam, LONG_PTR lparam) { return SendMessageW(hwnd, msg, wparam, lparam); }
LONG_PTR SendMessageA(void *hwnd, int msg, LONG_PTR wparam, LONG_PTR lparam) { return SendMessageW(hwnd, msg, wparam, lparam); }
