/*
 * Stand-in for the serial line's modem-control lines: an LD_PRELOAD library for running the program against the
 * stand-in meter over a pseudo-terminal (socat pair) instead of a real serial port with the optical head.
 * Mono's SerialPort.Open sets DTR/RTS with the modem-control ioctls, which a pseudo-terminal refuses with ENOTTY.
 * This wraps ioctl: where the real call fails with ENOTTY for TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC it returns 0
 * instead (TIOCMGET reports 0 as the line state). Every other call is passed through unchanged.
 *
 *   gcc -shared -fPIC -o stubs/serialline/libptyserial.so stubs/serialline/ptyserial.c -ldl
 *   LD_PRELOAD=$PWD/stubs/serialline/libptyserial.so mono bin/Debug/net48/ObdeVik.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
