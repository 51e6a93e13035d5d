/*
 * Stand-in for Windows' user32.dll and oleacc.dll, built into libuser32.so and
 * liboleacc.so beside LayoutIndicator.exe so that Mono's DllImport finds them.
 * Only the functions NativeMethods declares. It is a plain Windows desktop:
 * one taskbar (Shell_TrayWnd) along the bottom of a 1024x768 screen, a foreground
 * window owned by the calling process, keyboard layout handle 0 (the one layout
 * Mono lists), hooks accepted and never fired, no caret, no tray language button,
 * no accessibility server. Calls that would change the desktop print one line to
 * stderr saying what was asked.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef void *HWND;
typedef int BOOL;
typedef uint16_t WCHAR;

#define SCREEN_W 1024
#define SCREEN_H 768
#define TASKBAR_H 40

static HWND const TASKBAR = (HWND)0x10010;
static HWND const FOREGROUND = (HWND)0x20020;

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t x, y; } POINT;

typedef struct {
    uint32_t cbSize, flags;
    HWND hwndActive, hwndFocus, hwndCapture, hwndMenuOwner, hwndMoveSize, hwndCaret;
    RECT rcCaret;
} GUITHREADINFO;

typedef struct { int32_t cbSize, flags; void *hCursor; POINT pt; } CURSORINFO;

typedef struct { int32_t state, flags, gradientColor, animationId; } ACCENTPOLICY;
typedef struct { int32_t attribute; void *data; int32_t size; } WINDOWCOMPOSITIONATTRIBDATA;

/* compares a UTF-16 string with an ASCII one */
static int wequals(const WCHAR *w, const char *a)
{
    if (!w) return a == NULL;
    while (*w && *a && *w == (WCHAR)*a) { w++; a++; }
    return *w == 0 && *a == 0;
}

HWND GetForegroundWindow(void) { return FOREGROUND; }

uint32_t GetWindowThreadProcessId(HWND hwnd, int32_t *processId)
{
    if (hwnd != FOREGROUND && hwnd != TASKBAR) { if (processId) *processId = 0; return 0; }
    if (processId) *processId = (int32_t)getpid();
    return (uint32_t)getpid();
}

void *GetKeyboardLayout(uint32_t thread) { (void)thread; return 0; }

BOOL GetGUIThreadInfo(uint32_t thread, GUITHREADINFO *info)
{
    (void)thread;
    uint32_t size = info->cbSize;
    memset(info, 0, sizeof(*info));
    info->cbSize = size;
    info->hwndActive = FOREGROUND;
    info->hwndFocus = FOREGROUND;
    return 1;
}

BOOL PostMessageW(HWND hwnd, uint32_t msg, uint32_t wParam, uint32_t lParam)
{
    fprintf(stderr, "user32: PostMessage hwnd=%p msg=0x%x wParam=%u lParam=%u%s\n", hwnd, msg, wParam, lParam,
            msg == 0x50 ? (lParam ? " (next layout requested)" : " (previous layout requested)") : "");
    return 1;
}
BOOL PostMessage(HWND hwnd, uint32_t msg, uint32_t wParam, uint32_t lParam) { return PostMessageW(hwnd, msg, wParam, lParam); }

BOOL ShowWindow(HWND hwnd, int cmd) { (void)hwnd; (void)cmd; return 1; }

BOOL GetCursorInfo(CURSORINFO *info)
{
    info->flags = 1; /* CURSOR_SHOWING */
    info->hCursor = (void *)0x10003;
    info->pt.x = info->pt.y = 0;
    return 1;
}

/* client areas start at the screen's origin */
BOOL ClientToScreen(HWND hwnd, POINT *p) { (void)hwnd; (void)p; return 1; }

BOOL GetWindowRect(HWND hwnd, RECT *r)
{
    if (hwnd == TASKBAR) { r->left = 0; r->top = SCREEN_H - TASKBAR_H; r->right = SCREEN_W; r->bottom = SCREEN_H; return 1; }
    if (hwnd == FOREGROUND) { r->left = 100; r->top = 100; r->right = 900; r->bottom = 600; return 1; }
    memset(r, 0, sizeof(*r));
    return 0;
}

HWND FindWindowExW(HWND parent, HWND after, const WCHAR *className, const WCHAR *title)
{
    (void)title;
    if (parent == 0 && after == 0 && wequals(className, "Shell_TrayWnd")) return TASKBAR;
    return 0;
}
HWND FindWindowEx(HWND parent, HWND after, const WCHAR *className, const WCHAR *title) { return FindWindowExW(parent, after, className, title); }

BOOL DestroyIcon(void *icon) { (void)icon; return 1; }

BOOL SetWindowCompositionAttribute(HWND hwnd, WINDOWCOMPOSITIONATTRIBDATA *data)
{
    const ACCENTPOLICY *p = (const ACCENTPOLICY *)data->data;
    fprintf(stderr, "user32: SetWindowCompositionAttribute hwnd=%p accent state=%d gradient color=0x%08x\n",
            hwnd, p ? p->state : -1, p ? (uint32_t)p->gradientColor : 0);
    return 1;
}

BOOL SetLayeredWindowAttributes(HWND hwnd, uint32_t key, uint8_t alpha, uint32_t flags)
{
    (void)key; (void)flags;
    fprintf(stderr, "user32: SetLayeredWindowAttributes hwnd=%p alpha=%u\n", hwnd, alpha);
    return 1;
}

static int hookCount;
void *SetWindowsHookExW(int id, void *proc, void *module, uint32_t thread)
{
    (void)id; (void)proc; (void)module; (void)thread;
    return (void *)(intptr_t)(0x7000 + ++hookCount);
}
void *SetWindowsHookEx(int id, void *proc, void *module, uint32_t thread) { return SetWindowsHookExW(id, proc, module, thread); }
BOOL UnhookWindowsHookEx(void *hook) { (void)hook; return 1; }
void *CallNextHookEx(void *hook, int code, void *wParam, void *lParam) { (void)hook; (void)code; (void)wParam; (void)lParam; return 0; }

void *SetWinEventHook(uint32_t min, uint32_t max, void *module, void *proc, uint32_t process, uint32_t thread, uint32_t flags)
{
    (void)min; (void)max; (void)module; (void)proc; (void)process; (void)thread; (void)flags;
    return (void *)(intptr_t)(0x7100 + ++hookCount);
}
BOOL UnhookWinEvent(void *hook) { (void)hook; return 1; }

/* oleacc: there is no accessibility server */
int32_t AccessibleObjectFromWindow(HWND hwnd, uint32_t id, void *iid, void **object)
{
    (void)hwnd; (void)id; (void)iid;
    if (object) *object = 0;
    return (int32_t)0x80004005; /* E_FAIL */
}
