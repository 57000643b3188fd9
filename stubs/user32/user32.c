/* Stand-in for the few user32.dll functions the add-in calls (DllImport), for Mono on Linux.
 * Mono maps "user32.dll" to this library through the <dllmap> in ComputiCloudAddIn.dll.config.
 * A window handle is an X window id. Each call is done on the X display named by DISPLAY: the
 * focused top-level window and its title, move/resize, enabling as pointer input. */
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/extensions/shape.h>

static Display *display;
static int errore_x;

static Display *Schermo(void) {
    if (display == NULL) display = XOpenDisplay(NULL);
    return display;
}

/* X errors of our own requests (e.g. a handle that is no window) make the call fail instead of
 * ending the process; the handler in force before (Mono's) is put back after each call. */
static int RegistraErrore(Display *d, XErrorEvent *e) {
    (void)d; (void)e;
    errore_x = 1;
    return 0;
}

static XErrorHandler Inizio(void) {
    errore_x = 0;
    return XSetErrorHandler(RegistraErrore);
}

static int Fine(XErrorHandler precedente) {
    XSync(display, False);
    XSetErrorHandler(precedente);
    return !errore_x;
}

static int HaProprieta(Window w, const char *nome) {
    Atom tipo;
    int formato;
    unsigned long n, resto;
    unsigned char *dati = NULL;
    Atom a = XInternAtom(display, nome, True);
    if (a == None) return 0;
    if (XGetWindowProperty(display, w, a, 0, 0, False, AnyPropertyType, &tipo, &formato, &n, &resto, &dati) != Success) return 0;
    if (dati) XFree(dati);
    return tipo != None;
}

static Window Padre(Window w) {
    Window radice, padre, *figli;
    unsigned int n;
    if (!XQueryTree(display, w, &radice, &padre, &figli, &n)) return None;
    if (figli) XFree(figli);
    return padre == radice ? None : padre;
}

/* The top-level window that holds w (a handle stands for it where a call acts on a window): the
 * client window a window manager marked with WM_STATE, else the ancestor just below the root. */
static Window Principale(Window w) {
    Window p;
    while (!HaProprieta(w, "WM_STATE") && (p = Padre(w)) != None) w = p;
    return w;
}

/* The window's title: _NET_WM_NAME (UTF-8) or WM_NAME; the caller frees it. */
static char *Titolo(Window w) {
    Atom tipo;
    int formato;
    unsigned long n, resto;
    unsigned char *dati = NULL;
    char *nome = NULL;
    Atom a = XInternAtom(display, "_NET_WM_NAME", False);
    if (XGetWindowProperty(display, w, a, 0, 4096, False, XInternAtom(display, "UTF8_STRING", False), &tipo, &formato, &n, &resto, &dati) == Success && dati != NULL && n > 0) {
        nome = strdup((char *)dati);
    } else {
        char *vecchio = NULL;
        if (XFetchName(display, w, &vecchio) && vecchio != NULL) {
            nome = strdup(vecchio);
            XFree(vecchio);
        }
    }
    if (dati) XFree(dati);
    return nome;
}

int GetForegroundWindow(void) {
    Window w = None, radice, figlio = None;
    int revert, rx, ry, x, y;
    unsigned int tasti;
    XErrorHandler h;
    if (Schermo() == NULL) return 0;
    h = Inizio();
    XGetInputFocus(display, &w, &revert);
    if (w == PointerRoot) {
        /* The focus follows the pointer: the top-level window under it. */
        XQueryPointer(display, DefaultRootWindow(display), &radice, &figlio, &rx, &ry, &x, &y, &tasti);
        w = figlio;
    }
    if (w == None) {
        /* No window holds the focus: the window manager's active window, if there is one. */
        Atom tipo;
        int formato;
        unsigned long n, resto;
        unsigned char *dati = NULL;
        if (XGetWindowProperty(display, DefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", False), 0, 1, False, XA_WINDOW, &tipo, &formato, &n, &resto, &dati) == Success && dati != NULL && n == 1)
            w = *(Window *)dati;
        if (dati) XFree(dati);
    }
    if (w != None) w = Principale(w);
    if (!Fine(h)) return 0;
    return (int)w;
}

int GetWindowText(unsigned int hWnd, char *lpString, int nMaxCount) {
    char *nome;
    int lunghezza = 0;
    XErrorHandler h;
    if (lpString == NULL || nMaxCount <= 0) return 0;
    lpString[0] = 0;
    if (hWnd == 0 || Schermo() == NULL) return 0;
    h = Inizio();
    nome = Titolo(hWnd);
    while (nome == NULL && (hWnd = Padre(hWnd)) != None) nome = Titolo(hWnd);
    Fine(h);
    if (nome == NULL) return 0;
    lunghezza = strlen(nome);
    if (lunghezza > nMaxCount - 1) {
        lunghezza = nMaxCount - 1;
        while (lunghezza > 0 && ((unsigned char)nome[lunghezza] & 0xC0) == 0x80) lunghezza--;
    }
    memcpy(lpString, nome, lunghezza);
    lpString[lunghezza] = 0;
    free(nome);
    return lunghezza;
}

/* Flags as in Win32: SWP_NOSIZE 1, SWP_NOMOVE 2, SWP_NOZORDER 4, SWP_SHOWWINDOW 0x40,
 * SWP_HIDEWINDOW 0x80; hWndInsertAfter 1 (HWND_BOTTOM) lowers, any other raises. */
int SetWindowPos(unsigned int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, unsigned int uFlags) {
    XWindowChanges c;
    unsigned int maschera = 0;
    XErrorHandler h;
    if (hWnd == 0 || Schermo() == NULL) return 0;
    h = Inizio();
    hWnd = Principale(hWnd);
    if (!(uFlags & 2)) { c.x = X; c.y = Y; maschera |= CWX | CWY; }
    if (!(uFlags & 1) && cx > 0 && cy > 0) { c.width = cx; c.height = cy; maschera |= CWWidth | CWHeight; }
    if (!(uFlags & 4)) { c.stack_mode = hWndInsertAfter == 1 ? Below : Above; maschera |= CWStackMode; }
    if (maschera) XConfigureWindow(display, hWnd, maschera, &c);
    if (uFlags & 0x40) XMapWindow(display, hWnd);
    if (uFlags & 0x80) XUnmapWindow(display, hWnd);
    return Fine(h);
}

/* A disabled window takes no pointer input: its input shape is empty (X Shape extension); enabling
 * gives it back its whole area. Returns nonzero when the window was disabled before the call. */
int EnableWindow(unsigned int hWnd, int bEnable) {
    int n = 1, ordine, prima;
    XRectangle *r;
    if (Schermo() == NULL) return 0;
    XErrorHandler h = Inizio();
    Window w = Principale((Window)hWnd);
    r = XShapeGetRectangles(display, w, ShapeInput, &n, &ordine);
    if (r) XFree(r);
    prima = (n == 0);
    if (bEnable)
        XShapeCombineMask(display, w, ShapeInput, 0, 0, None, ShapeSet);
    else
        XShapeCombineRectangles(display, w, ShapeInput, 0, 0, NULL, 0, ShapeSet, Unsorted);
    return Fine(h) ? prima : 0;
}
