/*
 * Stand-in for the modem lines (DTR, RTS, CTS, DSR, CD) of a serial device reached through a
 * pseudo-terminal. A pseudo-terminal has no modem lines, so Linux answers the modem-line ioctls
 * with ENOTTY and Mono's SerialPort.Open fails with "Inappropriate ioctl for device". Preloaded
 * (LD_PRELOAD), this library lets TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on such a
 * descriptor and keeps the line state per descriptor; every other ioctl goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <termios.h>

#define MAX_FDS 4096

/* The far end of the link is always there: carrier, data set ready and clear to send. */
static int lines[MAX_FDS];
static char known[MAX_FDS];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY || fd < 0 || fd >= MAX_FDS || arg == NULL)
        return result;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return result;

    /* Only a terminal without modem lines gets here; anything else keeps its error. */
    struct termios t;
    if (tcgetattr(fd, &t) != 0)
    {
        errno = ENOTTY;
        return -1;
    }

    if (!known[fd])
    {
        lines[fd] = TIOCM_CAR | TIOCM_DSR | TIOCM_CTS;
        known[fd] = 1;
    }
    bits = (int *)arg;
    if (request == TIOCMGET)
        *bits = lines[fd];
    else if (request == TIOCMSET)
        lines[fd] = *bits;
    else if (request == TIOCMBIS)
        lines[fd] |= *bits;
    else
        lines[fd] &= ~*bits;
    errno = 0;
    return 0;
}
