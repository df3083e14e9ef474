/*
 * Stand-in for the modem-control lines of a real serial port, for runs that put a pty pair (socat)
 * where the program expects a COM port. Mono's System.IO.Ports.SerialPort sets DTR/RTS when it
 * opens a port; a pty refuses those ioctls (ENOTTY/EINVAL), so Open() throws. Preloaded with
 * LD_PRELOAD, this answers the modem-control ioctls on such a device as if the lines were set.
 *   gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 *   LD_PRELOAD=$PWD/ptyshim.so mono MELTETIX.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int (*real_ioctl)(int, unsigned long, ...) = 0;

int ioctl(int fd, unsigned long req, ...)
{
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = dlsym(RTLD_NEXT, "ioctl");

    int r = real_ioctl(fd, req, arg);
    if (r < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC))
    {
        if (req == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return r;
}
