/* Stand-in for the spreadsheet and the word processor that the price-list commands start
 * (Esegui_Office runs "Excel" or "WinWord" with the file, and the add-in waits until no process
 * of that name is left). One program built under both names, so that the process has that name:
 * it appends "<name><TAB><file>" to the log named by COMPUTI_OFFICE_LOG (default
 * /tmp/computi-office.log) and shows a plain window titled "<name> - <file>" until a click or a
 * key press in it (or the window manager's close) ends it; without a display it waits until it
 * is killed. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

int main(int argc, char **argv) {
    const char *nome = strrchr(argv[0], '/') ? strrchr(argv[0], '/') + 1 : argv[0];
    const char *file = argc > 1 ? argv[1] : "";
    const char *log = getenv("COMPUTI_OFFICE_LOG");
    FILE *f = fopen(log != NULL && *log ? log : "/tmp/computi-office.log", "a");
    char titolo[4096];
    Display *d;
    Window w;
    XEvent e;
    Atom chiudi;

    if (f != NULL) {
        fprintf(f, "%s\t%s\n", nome, file);
        fclose(f);
    }
    d = XOpenDisplay(NULL);
    if (d == NULL) {
        for (;;) pause();
    }
    snprintf(titolo, sizeof titolo, "%s - %s", nome, file);
    w = XCreateSimpleWindow(d, DefaultRootWindow(d), 0, 0, 640, 120, 1, BlackPixel(d, DefaultScreen(d)), WhitePixel(d, DefaultScreen(d)));
    XStoreName(d, w, titolo);
    chiudi = XInternAtom(d, "WM_DELETE_WINDOW", False);
    XSetWMProtocols(d, w, &chiudi, 1);
    XSelectInput(d, w, ExposureMask | ButtonPressMask | KeyPressMask);
    XMapWindow(d, w);
    for (;;) {
        XNextEvent(d, &e);
        if (e.type == Expose) XDrawString(d, w, DefaultGC(d, DefaultScreen(d)), 10, 60, titolo, strlen(titolo));
        if (e.type == ButtonPress || e.type == KeyPress) break;
        if (e.type == ClientMessage && (Atom)e.xclient.data.l[0] == chiudi) break;
    }
    XCloseDisplay(d);
    return 0;
}
