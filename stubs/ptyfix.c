/*
 * Stand-in helper, not part of the program: an LD_PRELOAD library for running the tool against the
 * module stand-in on a pseudo-terminal. Mono's SerialPort reads and sets the modem lines (DTR, RTS)
 * with TIOCMGET/TIOCMSET, which a pty refuses with ENOTTY, so Open() fails. This lets those two
 * requests succeed on a pty (no modem lines are reported). A real serial port does not need it.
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
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
