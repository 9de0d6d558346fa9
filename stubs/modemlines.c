/*
 * Stand-in for a serial cable's modem lines (DTR, RTS, ...), loaded with LD_PRELOAD into a
 * process that opens a pseudo-terminal with System.IO.Ports.SerialPort under Mono.
 * A pseudo-terminal has no modem lines: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY,
 * and SerialPort.Open then throws. Where the real call fails that way, the bits are kept here
 * and the call succeeds. Every other ioctl goes to the real one unchanged.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && arg != 0) {
        int *bits = (int *)arg;
        switch (request) {
        case TIOCMGET: *bits = modem_bits; return 0;
        case TIOCMSET: modem_bits = *bits; return 0;
        case TIOCMBIS: modem_bits |= *bits; return 0;
        case TIOCMBIC: modem_bits &= ~*bits; return 0;
        }
    }
    return ret;
}
