/*
 * Stand-in for Windows: replaces the parts of user32.dll, kernel32.dll and
 * Magnification.dll that easyinvert calls, when it runs under Mono on X11.
 * Windows are X windows (the handle is the X window id), processes are /proc
 * entries, and the screen colour effect is only printed on stderr.
 * Hotkeys and the focus/title hook work on X connections and threads of
 * their own; the hook's callback runs on the thread that set it, from its
 * message loop's XPending (see there).
 */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/extensions/XRes.h>
#include <dlfcn.h>
#include <pthread.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>
#include <limits.h>

typedef void *HWND;
typedef int (*EnumWindowsProc)(HWND, int);
typedef void (*WinEventProc)(void *hook, unsigned ev, HWND hwnd, int idObject,
                             int idChild, unsigned thread, unsigned ms);
typedef struct { int Left, Top, Right, Bottom; } RECT;

#define EVENT_SYSTEM_FOREGROUND 3u
#define EVENT_OBJECT_NAMECHANGE 0x800Cu
#define WINEVENT_SKIPOWNPROCESS 2u
#define WM_HOTKEY 0x0312

/* ---- X connections and errors ------------------------------------------ */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *main_dpy;           /* used by the plain window calls */
static Display *mine[32];           /* every connection opened here */
static int (*prev_handler)(Display *, XErrorEvent *);
static volatile int hk_error;       /* set when a hotkey grab fails */
static Display *hk_dpy;             /* connection of the hotkey thread */

/* Errors on our own connections (vanished windows, taken grabs) are noted and
 * swallowed; errors on anyone else's (Mono's) go to the previous handler. */
static int on_x_error(Display *d, XErrorEvent *e)
{
    for (int i = 0; i < 32; i++)
        if (mine[i] == d) {
            if (d == hk_dpy)
                hk_error = 1;
            return 0;
        }
    return prev_handler ? prev_handler(d, e) : 0;
}

/* Puts on_x_error in front again if someone (Mono) set a handler since;
 * called with the lock held. */
static void ensure_handler(void)
{
    int (*old)(Display *, XErrorEvent *) = XSetErrorHandler(on_x_error);
    if (old != on_x_error)
        prev_handler = old;
}

static Display *open_dpy(void)
{
    XInitThreads();    /* threads share main_dpy and hk_dpy */
    Display *d = XOpenDisplay(NULL);
    pthread_mutex_lock(&lock);
    ensure_handler();
    for (int i = 0; d && i < 32; i++)
        if (!mine[i]) { mine[i] = d; break; }
    pthread_mutex_unlock(&lock);
    return d;
}

static void close_dpy(Display *d)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 32; i++)
        if (mine[i] == d) mine[i] = NULL;
    pthread_mutex_unlock(&lock);
    XCloseDisplay(d);
}

static void open_main(void) { main_dpy = open_dpy(); }

/* The connection for the plain window calls, opened on first use. */
static Display *dpy(void)
{
    static pthread_once_t once = PTHREAD_ONCE_INIT;
    pthread_once(&once, open_main);
    pthread_mutex_lock(&lock);
    ensure_handler();
    pthread_mutex_unlock(&lock);
    return main_dpy;
}

/* ---- window helpers ---------------------------------------------------- */

static Window root_child(Display *d, Window w)
{
    /* Walk up to the ancestor that is a direct child of the root. */
    Window root, parent, *kids;
    unsigned n;
    while (w) {
        if (!XQueryTree(d, w, &root, &parent, &kids, &n))
            return 0;
        if (kids) XFree(kids);
        if (w == root) return 0;
        if (parent == root) return w;
        w = parent;
    }
    return 0;
}

static int has_prop(Display *d, Window w, const char *name)
{
    int n = 0;
    Atom *props = XListProperties(d, w, &n), a = XInternAtom(d, name, False);
    int found = 0;
    for (int i = 0; i < n; i++)
        if (props[i] == a) found = 1;
    if (props) XFree(props);
    return found;
}

/* The application's own top-level: the window with WM_STATE below a window
 * manager's frame, or the root's child itself when there is no manager. */
static Window client_of(Display *d, Window top)
{
    Window root, parent, *kids;
    unsigned n;
    if (!top || has_prop(d, top, "WM_STATE")) return top;
    if (!XQueryTree(d, top, &root, &parent, &kids, &n)) return 0;
    Window found = 0;
    for (unsigned i = 0; i < n && !found; i++)
        if (has_prop(d, kids[i], "WM_STATE")) found = kids[i];
    if (kids) XFree(kids);
    return found ? found : top;
}

static Window toplevel(Display *d, Window w) { return client_of(d, root_child(d, w)); }

/* The handle that stands for a top-level.  Mono's Control.Handle of a Form is
 * the client window, the only child of the top-level X window, so that child
 * is answered; any handle passed in is walked back up with toplevel(). */
static HWND handle_of(Display *d, Window top)
{
    Window root, parent, *kids;
    unsigned n;
    if (!top || !XQueryTree(d, top, &root, &parent, &kids, &n)) return NULL;
    Window h = n == 1 ? kids[0] : top;
    if (kids) XFree(kids);
    return (HWND)h;
}

static unsigned char *get_prop(Display *d, Window w, const char *name, Atom *type, unsigned long *len)
{
    int fmt;
    unsigned long after;
    unsigned char *data = NULL;
    if (XGetWindowProperty(d, w, XInternAtom(d, name, False), 0, 65536, False,
                           AnyPropertyType, type, &fmt, len, &after, &data) != Success)
        return NULL;
    if (data && *type == None) { XFree(data); data = NULL; }
    return data;
}

/* Title in UTF-8 (malloc'd): _NET_WM_NAME, else WM_NAME (Latin-1 converted). */
static char *title_of(Display *d, Window top)
{
    Atom type;
    unsigned long len;
    unsigned char *p = get_prop(d, top, "_NET_WM_NAME", &type, &len);
    if (p) { char *s = strndup((char *)p, len); XFree(p); return s; }
    p = get_prop(d, top, "WM_NAME", &type, &len);
    if (!p) return strdup("");
    char *s = malloc(2 * len + 1), *o = s;
    for (unsigned long i = 0; i < len; i++) {
        if (p[i] < 0x80 || type != XA_STRING) *o++ = p[i];
        else { *o++ = 0xC0 | (p[i] >> 6); *o++ = 0x80 | (p[i] & 0x3F); }
    }
    *o = 0;
    XFree(p);
    return s;
}

/* Process id: _NET_WM_PID, else the X-Resource extension's client pid. */
static unsigned pid_of(Display *d, Window top)
{
    Atom type;
    unsigned long len;
    unsigned pid = 0;
    unsigned char *p = get_prop(d, top, "_NET_WM_PID", &type, &len);
    if (p) { if (len) pid = (unsigned)*(long *)p; XFree(p); }
    if (pid) return pid;
    int ev, er;
    if (!top || !XResQueryExtension(d, &ev, &er)) return 0;
    XResClientIdSpec spec = { top, XRES_CLIENT_ID_PID_MASK };
    long n = 0;
    XResClientIdValue *ids = NULL;
    if (XResQueryClientIds(d, 1, &spec, &n, &ids) == Success) {
        for (long i = 0; i < n; i++)
            if (XResGetClientIdType(&ids[i]) == XRES_CLIENT_ID_PID && XResGetClientPid(&ids[i]) > 0)
                pid = XResGetClientPid(&ids[i]);
        XResClientIdsDestroy(n, ids);
    }
    return pid;
}

/* The top-level holding the input focus (under the pointer when focus
 * follows the pointer), or 0. */
static Window foreground(Display *d)
{
    Window f, r, c;
    int rev, x, y;
    unsigned m;
    XGetInputFocus(d, &f, &rev);
    if (f == PointerRoot && XQueryPointer(d, DefaultRootWindow(d), &r, &c, &x, &y, &x, &y, &m))
        f = c;
    if (f == None || f == PointerRoot || f == DefaultRootWindow(d)) return 0;
    return toplevel(d, f);
}

/* ---- user32: windows --------------------------------------------------- */

HWND GetForegroundWindow(void) { Display *d = dpy(); return d ? handle_of(d, foreground(d)) : NULL; }

HWND GetShellWindow(void) { return NULL; }

int GetWindowTextLength(HWND h)
{
    Display *d = dpy();
    if (!d) return 0;
    char *s = title_of(d, toplevel(d, (Window)h));
    int n = strlen(s);    /* bytes, never fewer than UTF-16 units */
    free(s);
    return n;
}

int GetWindowText(HWND h, char *buf, int max)
{
    Display *d = dpy();
    if (!d || !buf || max <= 0) return 0;
    char *s = title_of(d, toplevel(d, (Window)h));
    int n = strlen(s);
    if (n > max - 1) {
        n = max - 1;
        while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80) n--;   /* keep UTF-8 whole */
    }
    memcpy(buf, s, n);
    buf[n] = 0;
    free(s);
    return n;
}

unsigned GetWindowThreadProcessId(HWND h, unsigned *pid)
{
    Display *d = dpy();
    unsigned p = d ? pid_of(d, toplevel(d, (Window)h)) : 0;
    if (pid) *pid = p;
    return p;    /* the main thread's id equals the pid */
}

int IsWindowVisible(HWND h)
{
    Display *d = dpy();
    XWindowAttributes a;
    return d && h && XGetWindowAttributes(d, (Window)h, &a) && a.map_state == IsViewable;
}

int GetWindowRect(HWND h, RECT *r)
{
    Display *d = dpy();
    XWindowAttributes a;
    Window w = d ? root_child(d, (Window)h) : 0;
    if (!w || !r || !XGetWindowAttributes(d, w, &a)) return 0;
    r->Left = a.x;
    r->Top = a.y;
    r->Right = a.x + a.width + 2 * a.border_width;
    r->Bottom = a.y + a.height + 2 * a.border_width;
    return 1;
}

/* Top-level windows, topmost first, until the callback answers false. */
int EnumWindows(EnumWindowsProc cb, int lParam)
{
    Display *d = dpy();
    Window root, parent, *kids = NULL;
    unsigned n;
    if (!d || !cb || !XQueryTree(d, DefaultRootWindow(d), &root, &parent, &kids, &n)) return 0;
    HWND *list = malloc((n + 1) * sizeof *list);
    for (unsigned i = 0; i < n; i++)
        list[i] = handle_of(d, client_of(d, kids[n - 1 - i]));
    if (kids) XFree(kids);
    for (unsigned i = 0; i < n; i++)
        if (list[i] && !cb(list[i], lParam)) break;
    free(list);
    return 1;
}

int SetForegroundWindow(HWND h)
{
    Display *d = dpy();
    Window top = d ? root_child(d, (Window)h) : 0;
    if (!top) return 0;
    Window client = client_of(d, top);
    /* ask a window manager, if any, then do it directly */
    XEvent e = { 0 };
    e.xclient.type = ClientMessage;
    e.xclient.window = client;
    e.xclient.message_type = XInternAtom(d, "_NET_ACTIVE_WINDOW", False);
    e.xclient.format = 32;
    e.xclient.data.l[0] = 2;    /* source: pager */
    XSendEvent(d, DefaultRootWindow(d), False,
               SubstructureRedirectMask | SubstructureNotifyMask, &e);
    XRaiseWindow(d, top);
    if (!IsWindowVisible(h)) return 0;
    XSetInputFocus(d, (Window)h, RevertToPointerRoot, CurrentTime);
    XSync(d, False);
    return 1;
}

/* ---- user32: hotkeys --------------------------------------------------- */

typedef struct { HWND hwnd; int id; KeyCode code; unsigned mods, fsmods, vk; } HotKey;
static HotKey hot[64];
static int nhot;

/* Windows virtual-key code -> X keysym (0 when unknown). */
static KeySym vk_to_keysym(unsigned vk)
{
    static const struct { unsigned short vk; KeySym ks; } named[] = {
        {0x08, XK_BackSpace}, {0x09, XK_Tab}, {0x0D, XK_Return}, {0x13, XK_Pause},
        {0x14, XK_Caps_Lock}, {0x1B, XK_Escape}, {0x20, XK_space}, {0x21, XK_Prior},
        {0x22, XK_Next}, {0x23, XK_End}, {0x24, XK_Home}, {0x25, XK_Left},
        {0x26, XK_Up}, {0x27, XK_Right}, {0x28, XK_Down}, {0x2C, XK_Print},
        {0x2D, XK_Insert}, {0x2E, XK_Delete}, {0x5D, XK_Menu}, {0x6A, XK_KP_Multiply},
        {0x6B, XK_KP_Add}, {0x6C, XK_KP_Separator}, {0x6D, XK_KP_Subtract},
        {0x6E, XK_KP_Decimal}, {0x6F, XK_KP_Divide}, {0x90, XK_Num_Lock},
        {0x91, XK_Scroll_Lock}, {0xBA, XK_semicolon}, {0xBB, XK_equal}, {0xBC, XK_comma},
        {0xBD, XK_minus}, {0xBE, XK_period}, {0xBF, XK_slash}, {0xC0, XK_grave},
        {0xDB, XK_bracketleft}, {0xDC, XK_backslash}, {0xDD, XK_bracketright},
        {0xDE, XK_apostrophe},
    };
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x60 && vk <= 0x69) return XK_KP_0 + (vk - 0x60);
    if (vk >= 0x70 && vk <= 0x87) return XK_F1 + (vk - 0x70);
    for (unsigned i = 0; i < sizeof named / sizeof named[0]; i++)
        if (named[i].vk == vk) return named[i].ks;
    return 0;
}

/* Grabs are repeated with Caps Lock and Num Lock (Mod2) on or off. */
static const unsigned lock_mods[4] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
#define HOT_MODS (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)

/* Posts WM_HOTKEY the way Mono's X11 driver takes posted messages: a
 * ClientMessage of type _SWF_PostMessageAtom with hwnd, msg, wParam, lParam. */
static void post_hotkey(const HotKey *k)
{
    XEvent e = { 0 };
    e.xclient.type = ClientMessage;
    e.xclient.window = (Window)k->hwnd;
    e.xclient.message_type = XInternAtom(hk_dpy, "_SWF_PostMessageAtom", False);
    e.xclient.format = 32;
    e.xclient.data.l[0] = (long)k->hwnd;
    e.xclient.data.l[1] = WM_HOTKEY;
    e.xclient.data.l[2] = k->id;
    e.xclient.data.l[3] = (long)((k->vk << 16) | (k->fsmods & 0xF));
    XSendEvent(hk_dpy, (Window)k->hwnd, False, NoEventMask, &e);
    XFlush(hk_dpy);
}

/* hk_dpy is used only with the lock held, so that no thread waits in Xlib
 * for events while another one asks the server something on it (libX11
 * aborts on that); hence the poll instead of a blocking XNextEvent. */
static void *hotkey_thread(void *arg)
{
    struct pollfd p = { ConnectionNumber(hk_dpy), POLLIN, 0 };
    (void)arg;
    for (;;) {
        pthread_mutex_lock(&lock);
        while (XPending(hk_dpy)) {
            XEvent e;
            XNextEvent(hk_dpy, &e);
            for (int i = 0; e.type == KeyPress && i < nhot; i++)
                if (hot[i].code == e.xkey.keycode && hot[i].mods == (e.xkey.state & HOT_MODS)) {
                    post_hotkey(&hot[i]);
                    break;
                }
        }
        pthread_mutex_unlock(&lock);
        poll(&p, 1, 200);
    }
    return NULL;
}

/* Ungrabs hot[i] and drops it; called with the lock held. */
static void drop_hotkey(int i)
{
    for (int j = 0; j < 4; j++)
        XUngrabKey(hk_dpy, hot[i].code, hot[i].mods | lock_mods[j], DefaultRootWindow(hk_dpy));
    XFlush(hk_dpy);
    hot[i] = hot[--nhot];
}

int RegisterHotKey(HWND hwnd, int id, unsigned fsModifiers, unsigned vk)
{
    unsigned mods = (fsModifiers & 1 ? Mod1Mask : 0) | (fsModifiers & 2 ? ControlMask : 0) |
                    (fsModifiers & 4 ? ShiftMask : 0) | (fsModifiers & 8 ? Mod4Mask : 0);
    KeySym ks = vk_to_keysym(vk);
    if (!ks) return 0;
    if (!hk_dpy) {    /* first use: own connection and a thread reading it */
        hk_dpy = open_dpy();
        pthread_t t;
        if (!hk_dpy || pthread_create(&t, NULL, hotkey_thread, NULL)) return 0;
        pthread_detach(t);
    }
    pthread_mutex_lock(&lock);
    KeyCode code = XKeysymToKeycode(hk_dpy, ks);
    ensure_handler();
    /* as on Windows, a destroyed window's hotkeys are gone (Mono recreates
     * a form's window, and so its handle, now and then) */
    XWindowAttributes a;
    for (int i = nhot - 1; i >= 0; i--)
        if (!XGetWindowAttributes(hk_dpy, (Window)hot[i].hwnd, &a))
            drop_hotkey(i);
    int ok = code && nhot < 64;
    for (int i = 0; i < nhot && ok; i++)    /* same id, or same keys, is taken */
        if ((hot[i].hwnd == hwnd && hot[i].id == id) || (hot[i].code == code && hot[i].mods == mods))
            ok = 0;
    if (ok) {
        Window root = DefaultRootWindow(hk_dpy);
        hk_error = 0;
        for (int i = 0; i < 4; i++)
            XGrabKey(hk_dpy, code, mods | lock_mods[i], root, False, GrabModeAsync, GrabModeAsync);
        XSync(hk_dpy, False);
        if (hk_error) {    /* another client holds it */
            for (int i = 0; i < 4; i++)
                XUngrabKey(hk_dpy, code, mods | lock_mods[i], root);
            XSync(hk_dpy, False);
            ok = 0;
        } else
            hot[nhot++] = (HotKey){ hwnd, id, code, mods, fsModifiers, vk };
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int UnregisterHotKey(HWND hwnd, int id)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < nhot; i++)
        if (hot[i].hwnd == hwnd && hot[i].id == id) {
            drop_hotkey(i);
            ok = 1;
            break;
        }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* ---- user32: focus and title events ------------------------------------ */

/* A hook's events wait here for the thread that set it, as on Windows, where
 * an out-of-context hook's callback runs in that thread's message loop. */
typedef struct { unsigned ev; HWND hwnd; unsigned pid, ms; } Event;
#define QUEUE 64

typedef struct {
    Display *d;
    unsigned min, max, pid, flags;
    WinEventProc cb;
    volatile int stop;
    Window fg;        /* foreground top-level last seen */
    char *title;      /* and its title */
    pthread_t owner;  /* the thread that set the hook */
    Event q[QUEUE];   /* queued events, oldest at head; the oldest give way */
    int head, n;
} Hook;
static Hook *hooks[16];
static Window wake;               /* an InputOnly window of the owner's connection */
static __thread int owns_hook, in_callback;

static unsigned ms_now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (unsigned)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

/* Queues the event for the owner and wakes its message loop with a
 * ClientMessage to the wake window (Mono drops events for windows that are
 * not its own), sent through the hook's own connection. */
static void fire(Hook *k, unsigned ev, Window top)
{
    if (ev < k->min || ev > k->max || !top) return;
    unsigned pid = pid_of(k->d, top);
    if ((k->pid && pid != k->pid) || ((k->flags & WINEVENT_SKIPOWNPROCESS) && pid == (unsigned)getpid()))
        return;
    pthread_mutex_lock(&lock);
    if (k->n == QUEUE) { k->head = (k->head + 1) % QUEUE; k->n--; }
    k->q[(k->head + k->n++) % QUEUE] = (Event){ ev, handle_of(k->d, top), pid, ms_now() };
    Window w = wake;
    pthread_mutex_unlock(&lock);
    if (!w) return;
    XEvent e = { 0 };
    e.xclient.type = ClientMessage;
    e.xclient.window = w;
    e.xclient.message_type = XInternAtom(k->d, "WINHOST_WAKE", False);
    e.xclient.format = 32;
    XSendEvent(k->d, w, False, NoEventMask, &e);
    XFlush(k->d);
}

/* Mono's Windows Forms calls Xlib through "libX11", which winhost-env.sh maps
 * to this library, and its message loop calls XPending at every turn.  On a
 * thread that set a hook, the queued events are run here first, one at a
 * time, outside the lock; then the real XPending answers. */
int XPending(Display *d)
{
    static int (*real)(Display *);
    if (!real) real = (int (*)(Display *))dlsym(RTLD_NEXT, "XPending");
    while (owns_hook && !in_callback) {
        Hook *k = NULL;
        Event e;
        WinEventProc cb = NULL;
        pthread_mutex_lock(&lock);
        if (!wake) {
            XSetWindowAttributes a = { 0 };
            wake = XCreateWindow(d, DefaultRootWindow(d), 0, 0, 1, 1, 0, 0, InputOnly, CopyFromParent, 0, &a);
            XFlush(d);
        }
        for (int i = 0; i < 16 && !k; i++)
            if (hooks[i] && hooks[i]->n && pthread_equal(hooks[i]->owner, pthread_self())) {
                k = hooks[i];
                cb = k->cb;
                e = k->q[k->head];
                k->head = (k->head + 1) % QUEUE;
                k->n--;
            }
        pthread_mutex_unlock(&lock);
        if (!k) break;
        in_callback = 1;
        cb(k, e.ev, e.hwnd, 0 /* OBJID_WINDOW */, 0 /* CHILDID_SELF */, e.pid, e.ms);
        in_callback = 0;
    }
    return real(d);
}

/* Focus changes come as FocusOut on the watched top-level or as
 * _NET_ACTIVE_WINDOW on the root, title changes as PropertyNotify; a check
 * every 250 ms catches whatever sends no event (focus following the pointer). */
static void *hook_thread(void *arg)
{
    Hook *k = arg;
    struct pollfd p = { ConnectionNumber(k->d), POLLIN, 0 };
    while (!k->stop) {
        poll(&p, 1, 250);
        pthread_mutex_lock(&lock);
        ensure_handler();
        pthread_mutex_unlock(&lock);
        while (XPending(k->d)) { XEvent e; XNextEvent(k->d, &e); }
        Window fg = foreground(k->d);
        char *title = fg ? title_of(k->d, fg) : strdup("");
        if (fg != k->fg) {
            if (fg) XSelectInput(k->d, fg, FocusChangeMask | PropertyChangeMask);
            k->fg = fg;
            fire(k, EVENT_SYSTEM_FOREGROUND, fg);
        } else if (strcmp(title, k->title))
            fire(k, EVENT_OBJECT_NAMECHANGE, fg);
        free(k->title);
        k->title = title;
    }
    close_dpy(k->d);
    free(k->title);
    free(k);
    return NULL;
}

void *SetWinEventHook(unsigned eventMin, unsigned eventMax, void *hmod, WinEventProc cb,
                      unsigned idProcess, unsigned idThread, unsigned dwFlags)
{
    (void)hmod; (void)idThread;
    int slot = -1;
    pthread_t t;
    Display *d = cb ? open_dpy() : NULL;
    if (!d) return NULL;
    Hook *k = malloc(sizeof *k);
    *k = (Hook){ .d = d, .min = eventMin, .max = eventMax, .pid = idProcess, .flags = dwFlags,
                 .cb = cb, .owner = pthread_self() };
    owns_hook = 1;
    /* the state now is the baseline: only later changes are reported */
    k->fg = foreground(k->d);
    k->title = k->fg ? title_of(k->d, k->fg) : strdup("");
    XSelectInput(k->d, DefaultRootWindow(k->d), PropertyChangeMask);
    if (k->fg) XSelectInput(k->d, k->fg, FocusChangeMask | PropertyChangeMask);
    XFlush(k->d);
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 16 && slot < 0; i++)
        if (!hooks[i]) slot = i;
    if (slot >= 0) hooks[slot] = k;
    pthread_mutex_unlock(&lock);
    if (slot < 0 || pthread_create(&t, NULL, hook_thread, k)) {
        if (slot >= 0) hooks[slot] = NULL;
        close_dpy(k->d); free(k->title); free(k);
        return NULL;
    }
    pthread_detach(t);
    return k;
}

/* The hook's thread ends by itself (within 250 ms) and frees the hook. */
int UnhookWinEvent(void *hook)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 16; i++)
        if (hook && hooks[i] == hook) { hooks[i]->stop = 1; hooks[i] = NULL; ok = 1; }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* ---- Magnification ----------------------------------------------------- */

static float color_effect[25];

int MagInitialize(void) { return 1; }

/* Keeps the 5x5 matrix and shows what the screen would get. */
int MagSetFullscreenColorEffect(const float *m)
{
    if (!m) return 0;
    memcpy(color_effect, m, sizeof color_effect);
    fprintf(stderr, "MagSetFullscreenColorEffect:");
    for (int i = 0; i < 25; i++)
        fprintf(stderr, " %.2f", m[i]);
    fprintf(stderr, "\n");
    return 1;
}

/* ---- kernel32: processes ----------------------------------------------- */

/* A process handle is the pid itself. */
void *OpenProcess(unsigned rights, int inherit, int pid)
{
    char path[64];
    (void)rights; (void)inherit;
    snprintf(path, sizeof path, "/proc/%d", pid);
    return pid > 0 && access(path, F_OK) == 0 ? (void *)(long)pid : NULL;
}

int CloseHandle(void *h) { return h != NULL; }

/* The image path; for a program run by the mono runtime, the .exe it runs. */
int QueryFullProcessImageName(void *h, int flags, char *buf, int *size)
{
    char path[2 * PATH_MAX + 2], link[64], exe[PATH_MAX] = "";
    long pid = (long)h;
    (void)flags;
    snprintf(link, sizeof link, "/proc/%ld/exe", pid);
    ssize_t n = readlink(link, exe, sizeof exe - 1);
    if (!buf || !size || n <= 0) return 0;
    exe[n] = 0;
    const char *base = strrchr(exe, '/') ? strrchr(exe, '/') + 1 : exe;
    if (!strncmp(base, "mono", 4)) {
        /* cmdline is NUL-separated; take the first argument ending in .exe */
        char cmd[PATH_MAX], cwd[PATH_MAX];
        snprintf(link, sizeof link, "/proc/%ld/cmdline", pid);
        FILE *f = fopen(link, "r");
        size_t len = f ? fread(cmd, 1, sizeof cmd - 1, f) : 0;
        if (f) fclose(f);
        cmd[len] = 0;
        for (size_t i = 0; i < len; i += strlen(cmd + i) + 1) {
            size_t l = strlen(cmd + i);
            if (l > 4 && !strcasecmp(cmd + i + l - 4, ".exe")) {
                snprintf(link, sizeof link, "/proc/%ld/cwd", pid);
                ssize_t c = cmd[i] == '/' ? -1 : readlink(link, cwd, sizeof cwd - 1);
                if (c > 0) { cwd[c] = 0; snprintf(path, sizeof path, "%s/%s", cwd, cmd + i); }
                else snprintf(path, sizeof path, "%s", cmd + i);
                if (!realpath(path, exe)) return 0;
                break;
            }
        }
    }
    int l = strlen(exe);
    if (l >= *size) return 0;    /* *size is the buffer's capacity */
    memcpy(buf, exe, l + 1);
    *size = l;
    return 1;
}
