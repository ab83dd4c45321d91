/* Stands in for a serial cable's modem lines (DTR, RTS, CTS, DSR, CD) on a pseudo-terminal.
   LD_PRELOAD library: a pty refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, which makes
   Mono's SerialPort.Open fail. When the real ioctl fails that way on a terminal, answer from a
   kept line state instead. Every other call passes through unchanged.
   Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

/* the far end of the cable is a powered device: CTS, DSR and CD are up */
static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r != -1 || errno != ENOTTY || !arg ||
        (req != TIOCMGET && req != TIOCMSET && req != TIOCMBIS && req != TIOCMBIC) || !isatty(fd))
        return r;
    int *v = arg, out = TIOCM_DTR | TIOCM_RTS;
    if (req == TIOCMGET) *v = lines;
    else if (req == TIOCMSET) lines = (lines & ~out) | (*v & out);
    else if (req == TIOCMBIS) lines |= *v & out;
    else lines &= ~(*v & out);
    return 0;
}
