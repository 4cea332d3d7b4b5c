/*
 * Stand-in for a serial port's modem lines (stub, not a real driver).
 *
 * LD_PRELOAD library for Mono programs that open a pseudo-terminal as a serial port. Mono's
 * SerialPort sets DTR/RTS with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty refuses with
 * ENOTTY. For those four requests only, and only when the real call fails with ENOTTY, this
 * answers success (TIOCMGET reports no lines set). Every other call goes to the real ioctl.
 * Built by stubs/serial_bridge.sh: gcc -shared -fPIC -o pty_ioctl.so pty_ioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
