/*
 * Stand-in for Windows' user32.dll under Mono: a small native library over Xlib, written from the
 * calls that soldatec, renritra and Hotkey make. Mono maps "user32.dll" and "user32" to
 * libuser32.so in the program's folder. Every answer comes from the X server.
 * Window handles are X window ids. Top-level windows are the children of the root window or,
 * under a reparenting window manager, the client windows in its frames (they have WM_STATE).
 * Build: gcc -shared -fPIC -Wl,-z,nodelete -o libuser32.so user32.c -lX11 -lXext -lpthread
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <X11/extensions/shape.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int (*EnumProc)(int hwnd, int lparam);

typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;        /* queries */
static Display *hotdpy;     /* hotkey grabs, read on the hotkey thread */
static int xerror;
static XErrorHandler previous_handler;

static int on_error(Display *d, XErrorEvent *e)
{
    if (d == dpy || d == hotdpy) {
        xerror = e->error_code;
        return 0;
    }
    return previous_handler ? previous_handler(d, e) : 0;
}

/* Opens the library's connections once; the caller holds the lock. */
static int open_display(void)
{
    if (dpy)
        return 1;
    XInitThreads();
    dpy = XOpenDisplay(NULL);
    if (!dpy)
        return 0;
    previous_handler = XSetErrorHandler(on_error);
    return 1;
}

int GetCursorPos(POINT *p)
{
    Window root, child;
    int rx, ry, wx, wy;
    unsigned int mask;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (open_display() && XQueryPointer(dpy, DefaultRootWindow(dpy), &root, &child, &rx, &ry, &wx, &wy, &mask)) {
        p->x = rx;
        p->y = ry;
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Whether a window manager manages w as a client window (it has WM_STATE). The caller holds the lock. */
static int is_client(Window w)
{
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *data = NULL;
    int found;
    xerror = 0;
    found = XGetWindowProperty(dpy, w, XInternAtom(dpy, "WM_STATE", False), 0, 1, False, AnyPropertyType,
                               &type, &format, &count, &after, &data) == Success && type != None && !xerror;
    if (data)
        XFree(data);
    return found;
}

/* The application window of a child of the root: itself, or the client that a reparenting
 * window manager's frame holds. The caller holds the lock. */
static Window client_of(Window w)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int n, i;
    if (is_client(w))
        return w;
    xerror = 0;
    if (!XQueryTree(dpy, w, &root, &parent, &children, &n) || xerror)
        return w;
    for (i = 0; i < n && !found; i++) {
        if (is_client(children[i]))
            found = children[i];
    }
    for (i = 0; i < n && !found; i++) {
        Window c = client_of(children[i]);
        if (c != children[i])
            found = c;
    }
    if (children)
        XFree(children);
    return found ? found : w;
}

/* The top-level window that holds w: a managed client, or a child of the root; 0 if none.
 * The caller holds the lock. */
static Window toplevel_of(Window w)
{
    Window root = DefaultRootWindow(dpy), parent, r, *children;
    unsigned int n;
    while (w && w != root) {
        if (is_client(w))
            return w;
        xerror = 0;
        if (!XQueryTree(dpy, w, &r, &parent, &children, &n) || xerror)
            return 0;
        if (children)
            XFree(children);
        if (parent == root)
            return w;
        w = parent;
    }
    return 0;
}

int GetForegroundWindow(void)
{
    Window focus = 0;
    int revert;
    int result = 0;
    pthread_mutex_lock(&lock);
    if (open_display()) {
        XGetInputFocus(dpy, &focus, &revert);
        if (focus != None && focus != PointerRoot)
            result = (int)toplevel_of(focus);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int EnumWindows(EnumProc proc, int lparam)
{
    Window root, parent, *children = NULL;
    unsigned int n = 0, i;
    Window *copy;
    pthread_mutex_lock(&lock);
    if (!open_display() || !XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &children, &n)) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    copy = malloc(sizeof(Window) * (n ? n : 1));
    for (i = 0; i < n; i++)
        copy[i] = client_of(children[i]);
    if (children)
        XFree(children);
    pthread_mutex_unlock(&lock);
    /* The callback calls back into this library, so the lock is not held while it runs. */
    for (i = 0; i < n; i++)
        if (!proc((int)copy[i], lparam))
            break;
    free(copy);
    return 1;
}

int GetWindowText(int hwnd, char *buffer, int size)
{
    Atom net_wm_name, utf8, type;
    int format, len = 0;
    unsigned long count, after;
    unsigned char *data = NULL;
    char *name = NULL;
    if (size <= 0)
        return 0;
    buffer[0] = 0;
    pthread_mutex_lock(&lock);
    if (open_display()) {
        xerror = 0;
        net_wm_name = XInternAtom(dpy, "_NET_WM_NAME", False);
        utf8 = XInternAtom(dpy, "UTF8_STRING", False);
        if (XGetWindowProperty(dpy, (Window)hwnd, net_wm_name, 0, 1024, False, utf8, &type, &format,
                               &count, &after, &data) == Success && data && count > 0 && !xerror) {
            len = count < (unsigned long)size - 1 ? (int)count : size - 1;
            memcpy(buffer, data, len);
        } else if (XFetchName(dpy, (Window)hwnd, &name) && name && !xerror) {
            len = strlen(name);
            if (len > size - 1)
                len = size - 1;
            memcpy(buffer, name, len);
        }
        buffer[len] = 0;
        if (data)
            XFree(data);
        if (name)
            XFree(name);
    }
    pthread_mutex_unlock(&lock);
    return len;
}

int GetParent(int hwnd)
{
    Window root, parent = 0, *children;
    unsigned int n;
    int result = 0;
    pthread_mutex_lock(&lock);
    if (open_display()) {
        xerror = 0;
        if (XQueryTree(dpy, (Window)hwnd, &root, &parent, &children, &n) && !xerror) {
            if (children)
                XFree(children);
            if (parent != root && !is_client((Window)hwnd))
                result = (int)parent;
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int IsWindowVisible(int hwnd)
{
    XWindowAttributes a;
    int result = 0;
    pthread_mutex_lock(&lock);
    if (open_display()) {
        xerror = 0;
        if (XGetWindowAttributes(dpy, (Window)hwnd, &a) && !xerror)
            result = a.map_state == IsViewable;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int GetWindowRect(int hwnd, RECT *r)
{
    XWindowAttributes a;
    Window child;
    int x, y, ok = 0;
    pthread_mutex_lock(&lock);
    if (open_display()) {
        xerror = 0;
        if (XGetWindowAttributes(dpy, (Window)hwnd, &a) && !xerror
            && XTranslateCoordinates(dpy, (Window)hwnd, a.root, 0, 0, &x, &y, &child) && !xerror) {
            r->left = x;
            r->top = y;
            r->right = x + a.width;
            r->bottom = y + a.height;
            ok = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Global hotkeys: a key grab on the root, read on a thread of the library's own connection. */
typedef struct { Window hwnd; int id; KeyCode code; unsigned int mods; } Hotkey;
static Hotkey *hotkeys;
static int hotkey_count;
static pthread_mutex_t hotlock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t hotthread;
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static KeySym keysym_of(int vk)
{
    if (vk == 0x1B) return XK_Escape;
    if (vk >= 0x70 && vk <= 0x87) return XK_F1 + (vk - 0x70);
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    return NoSymbol;
}

static unsigned int x_mods(int mods)
{
    unsigned int m = 0;
    if (mods & 1) m |= Mod1Mask;
    if (mods & 2) m |= ControlMask;
    if (mods & 4) m |= ShiftMask;
    if (mods & 8) m |= Mod4Mask;
    return m;
}

/* Posts WM_HOTKEY the way Mono's X11 loop reads a posted message. */
static void post_hotkey(const Hotkey *h)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = hotdpy;
    ev.xclient.window = h->hwnd;
    ev.xclient.message_type = XInternAtom(hotdpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)h->hwnd;
    ev.xclient.data.l[1] = 0x0312;
    ev.xclient.data.l[2] = h->id;
    ev.xclient.data.l[3] = 0;
    XSendEvent(hotdpy, h->hwnd, False, NoEventMask, &ev);
    XFlush(hotdpy);
}

static void *hotkey_loop(void *unused)
{
    XEvent ev;
    int i;
    (void)unused;
    for (;;) {
        pthread_mutex_lock(&hotlock);
        while (XPending(hotdpy)) {
            XNextEvent(hotdpy, &ev);
            if (ev.type != KeyPress)
                continue;
            /* The latest registration of a key wins. */
            for (i = hotkey_count - 1; i >= 0; i--) {
                if (hotkeys[i].code == ev.xkey.keycode
                    && hotkeys[i].mods == (ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask))) {
                    post_hotkey(&hotkeys[i]);
                    break;
                }
            }
        }
        pthread_mutex_unlock(&hotlock);
        usleep(20000);
    }
    return NULL;
}

static void grab(const Hotkey *h, int on)
{
    unsigned int i;
    Window root = DefaultRootWindow(hotdpy);
    for (i = 0; i < sizeof lock_masks / sizeof lock_masks[0]; i++) {
        if (on)
            XGrabKey(hotdpy, h->code, h->mods | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(hotdpy, h->code, h->mods | lock_masks[i], root);
    }
}

int RegisterHotKey(void *hwnd, int id, int modifiers, int vk)
{
    KeySym sym = keysym_of(vk);
    Hotkey h;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (!open_display()) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    if (!hotdpy) {
        hotdpy = XOpenDisplay(NULL);
        if (hotdpy)
            pthread_create(&hotthread, NULL, hotkey_loop, NULL);
    }
    pthread_mutex_unlock(&lock);
    if (!hotdpy || sym == NoSymbol)
        return 0;
    pthread_mutex_lock(&hotlock);
    h.hwnd = (Window)hwnd;
    h.id = id;
    h.code = XKeysymToKeycode(hotdpy, sym);
    h.mods = x_mods(modifiers);
    if (h.code) {
        xerror = 0;
        grab(&h, 1);
        XSync(hotdpy, False);
        if (!xerror) {
            hotkeys = realloc(hotkeys, sizeof(Hotkey) * (hotkey_count + 1));
            hotkeys[hotkey_count++] = h;
            ok = 1;
        }
    }
    pthread_mutex_unlock(&hotlock);
    return ok;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int i, j, found = 0, still_used;
    if (!hotdpy)
        return 0;
    pthread_mutex_lock(&hotlock);
    for (i = 0; i < hotkey_count; i++) {
        if (hotkeys[i].hwnd != (Window)hwnd || hotkeys[i].id != id)
            continue;
        still_used = 0;
        for (j = 0; j < hotkey_count; j++)
            if (j != i && hotkeys[j].code == hotkeys[i].code && hotkeys[j].mods == hotkeys[i].mods)
                still_used = 1;
        if (!still_used)
            grab(&hotkeys[i], 0);
        memmove(&hotkeys[i], &hotkeys[i + 1], sizeof(Hotkey) * (hotkey_count - i - 1));
        hotkey_count--;
        found = 1;
        break;
    }
    XSync(hotdpy, False);
    pthread_mutex_unlock(&hotlock);
    return found;
}

/*
 * Layered windows: with LWA_COLORKEY every pixel that the window shows in the key colour
 * (COLORREF 0x00BBGGRR) becomes see-through, done with the X shape extension on the
 * window's frame (Mono's outer window, the parent of a form's handle). Without it the
 * whole window is shown again. The opacity (LWA_ALPHA) is left to Mono. A window that is not
 * on screen, or shows no pixel of the key colour (not painted yet), is left whole: that call
 * returns 0.
 */
int SetLayeredWindowAttributes(void *hwnd, unsigned int key, unsigned char alpha, unsigned int flags)
{
    Window w = (Window)hwnd, root, parent = 0, *children, target;
    unsigned int n;
    XWindowAttributes a;
    XSetWindowAttributes keep;
    XImage *image;
    Region region;
    XRectangle run;
    unsigned long want, pixel;
    int x, y, start, keyed, ok = 0;
    (void)alpha;
    pthread_mutex_lock(&lock);
    if (!open_display()) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    xerror = 0;
    if (XQueryTree(dpy, w, &root, &parent, &children, &n) && !xerror) {
        if (children)
            XFree(children);
        target = (parent && parent != root) ? parent : w;
        /* As on Windows, a layered window is drawn in full off screen: the server keeps its
         * contents (backing store), so the key is read from its own pixels where it is covered. */
        keep.backing_store = Always;
        XChangeWindowAttributes(dpy, target, CWBackingStore, &keep);
        XShapeCombineMask(dpy, target, ShapeBounding, 0, 0, None, ShapeSet);
        ok = !(flags & 1);
        if ((flags & 1) && XGetWindowAttributes(dpy, target, &a) && !xerror && a.map_state == IsViewable) {
            ok = 1;
            /* The window's own client has just painted it; its requests reach the server first. */
            XSync(dpy, False);
            usleep(20000);
            image = XGetImage(dpy, target, 0, 0, a.width, a.height, AllPlanes, ZPixmap);
            if (image && !xerror) {
                want = ((key & 0xFF) << 16) | (key & 0xFF00) | ((key >> 16) & 0xFF);
                region = XCreateRegion();
                keyed = 0;
                for (y = 0; y < a.height; y++) {
                    for (x = 0; x < a.width; ) {
                        while (x < a.width && (XGetPixel(image, x, y) & 0xFFFFFF) == want) {
                            x++;
                            keyed = 1;
                        }
                        start = x;
                        while (x < a.width && ((pixel = XGetPixel(image, x, y)) & 0xFFFFFF) != want)
                            x++;
                        if (x > start) {
                            run.x = start;
                            run.y = y;
                            run.width = x - start;
                            run.height = 1;
                            XUnionRectWithRegion(&run, region, region);
                        }
                    }
                }
                if (keyed)
                    XShapeCombineRegion(dpy, target, ShapeBounding, 0, 0, region, ShapeSet);
                else
                    ok = 0;
                XDestroyRegion(region);
            }
            if (image)
                XDestroyImage(image);
        }
        XFlush(dpy);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
