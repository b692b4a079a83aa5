/* Stands in for user32.dll on Linux: the five window functions that FileOperationWrapper
 * (005_MapEngine) calls, working on the X windows of $DISPLAY. MapEngine.dll.config maps
 * user32.dll to this library (libuser32.so, built by MapEngine.csproj with gcc and Xlib).
 * A window handle is the X window id. Maximized and minimized are the states that the window
 * manager keeps (_NET_WM_STATE, WM_STATE); the changes are asked of it as EWMH says. */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <stdint.h>
#include <string.h>

static Display *display(void)
{
    static Display *shared;
    if (!shared)
        shared = XOpenDisplay(NULL);
    return shared;
}

/* The first window under top, depth first, whose title is name. */
static Window find(Display *d, Window top, const char *name)
{
    Window root, parent, *children, found = 0;
    unsigned int count, i;
    char *title = NULL;
    if (XFetchName(d, top, &title) && title) {
        found = strcmp(title, name) == 0 ? top : 0;
        XFree(title);
    }
    if (!found && XQueryTree(d, top, &root, &parent, &children, &count)) {
        for (i = count; i-- > 0 && !found;)
            found = find(d, children[i], name);
        if (children)
            XFree(children);
    }
    return found;
}

/* Whether the window's _NET_WM_STATE holds the named state. */
static int has_state(Display *d, Window w, const char *state)
{
    Atom type, wanted = XInternAtom(d, state, False), *atoms = NULL;
    int format, found = 0;
    unsigned long count, after, i;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_STATE", False), 0, 64, False, XA_ATOM,
                           &type, &format, &count, &after, (unsigned char **)&atoms) == Success && atoms) {
        for (i = 0; i < count; i++)
            found |= atoms[i] == wanted;
        XFree(atoms);
    }
    return found;
}

/* Asks the window manager for a change of the window, as EWMH says. */
static void ask(Display *d, Window w, const char *what, long l0, const char *a1, const char *a2)
{
    XEvent e;
    memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage;
    e.xclient.window = w;
    e.xclient.message_type = XInternAtom(d, what, False);
    e.xclient.format = 32;
    e.xclient.data.l[0] = l0;
    e.xclient.data.l[1] = a1 ? (long)XInternAtom(d, a1, False) : 0;
    e.xclient.data.l[2] = a2 ? (long)XInternAtom(d, a2, False) : 0;
    XSendEvent(d, DefaultRootWindow(d), False, SubstructureRedirectMask | SubstructureNotifyMask, &e);
}

static int viewable(Display *d, Window w)
{
    XWindowAttributes attributes;
    return XGetWindowAttributes(d, w, &attributes) && attributes.map_state == IsViewable;
}

void *FindWindowA(const char *class_name, const char *window_name)
{
    Display *d = display();
    return d && window_name ? (void *)(uintptr_t)find(d, DefaultRootWindow(d), window_name) : NULL;
}

int SetForegroundWindow(void *hwnd)
{
    Display *d = display();
    Window w = (Window)(uintptr_t)hwnd;
    if (!d || !viewable(d, w))
        return 0;
    XRaiseWindow(d, w);
    XSetInputFocus(d, w, RevertToParent, CurrentTime);
    ask(d, w, "_NET_ACTIVE_WINDOW", 2, NULL, NULL);
    XFlush(d);
    return 1;
}

int IsZoomed(void *hwnd)
{
    Display *d = display();
    Window w = (Window)(uintptr_t)hwnd;
    return d && has_state(d, w, "_NET_WM_STATE_MAXIMIZED_VERT") && has_state(d, w, "_NET_WM_STATE_MAXIMIZED_HORZ");
}

int IsIconic(void *hwnd)
{
    Display *d = display();
    Window w = (Window)(uintptr_t)hwnd;
    Atom type, wm_state;
    int format, iconic = 0;
    unsigned long count, after;
    long *state = NULL;
    if (!d)
        return 0;
    wm_state = XInternAtom(d, "WM_STATE", False);
    if (XGetWindowProperty(d, w, wm_state, 0, 1, False, wm_state, &type, &format, &count, &after,
                           (unsigned char **)&state) == Success && state) {
        iconic = count > 0 && state[0] == IconicState;
        XFree(state);
    }
    return iconic || has_state(d, w, "_NET_WM_STATE_HIDDEN");
}

/* SW_SHOWNORMAL (1) shows the window neither maximized nor minimized; SW_SHOWMAXIMIZED (3)
 * shows it maximized. Returns whether it was visible before. */
int ShowWindow(void *hwnd, int command)
{
    Display *d = display();
    Window w = (Window)(uintptr_t)hwnd;
    int was_visible;
    if (!d)
        return 0;
    was_visible = viewable(d, w);
    XMapRaised(d, w);
    ask(d, w, "_NET_WM_STATE", command == 3 ? 1 : 0, "_NET_WM_STATE_MAXIMIZED_VERT", "_NET_WM_STATE_MAXIMIZED_HORZ");
    XFlush(d);
    return was_visible;
}
