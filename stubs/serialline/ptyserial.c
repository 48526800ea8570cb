/*
 * Stand-in for the serial line of the optical head: an LD_PRELOAD library for running the program against the
 * stand-in meter over a pseudo-terminal (socat pair) instead of a real serial port. It replaces what a pty lacks:
 * - Mono's SerialPort.Open sets DTR/RTS with the modem-control ioctls, which a pseudo-terminal refuses with ENOTTY.
 *   ioctl is wrapped: where the real call fails with ENOTTY for TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC it returns 0
 *   instead (TIOCMGET reports 0 as the line state).
 * - A pseudo-terminal has no character size or parity: the kernel keeps CS8 without PARENB, and glibc's tcsetattr
 *   then fails with EINVAL (so a port set to 7 data bits with parity would not open). tcsetattr is wrapped: where the
 *   real call fails with EINVAL on a pty whose settings took effect apart from character size and parity, it returns 0.
 * Every other call is passed through unchanged.
 *
 *   gcc -shared -fPIC -o stubs/serialline/libptyserial.so stubs/serialline/ptyserial.c -ldl
 *   LD_PRELOAD=$PWD/stubs/serialline/libptyserial.so mono bin/Debug/net48/ObdeVik.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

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
        return 0;
    }
    return rc;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios now;
    struct stat st;
    const tcflag_t line = CSIZE | PARENB | PARODD | CMSPAR;
    int rc;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, action, t);
    /* 136..143: the character-device majors of pseudo-terminal slaves */
    if (rc == -1 && errno == EINVAL && fstat(fd, &st) == 0 && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143 &&
        tcgetattr(fd, &now) == 0 && (now.c_cflag & ~line) == (t->c_cflag & ~line))
        return 0;
    return rc;
}
