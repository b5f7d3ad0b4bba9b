/*
 * Stand-in for the modem-control lines of a real serial port (LD_PRELOAD shared library).
 *
 * The instrument stand-in (stubs/GeoComDevice) is reached through a pseudo-terminal. Mono's
 * SerialPort.Open() sets DTR/RTS with the modem-control ioctls, which a pseudo-terminal refuses
 * with ENOTTY, where a real serial line answers them. Loaded with LD_PRELOAD into the program's
 * Mono process, this library answers only TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, and only
 * on a descriptor that refused them with ENOTTY, keeping the line state it is given per
 * descriptor. Every other ioctl is passed on unchanged.
 *
 * Build: gcc -shared -fPIC -O2 -o libSerialLineShim.so SerialLineShim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

#define MAX_FDS 4096

static int line_state[MAX_FDS];

static int is_modem_control(unsigned long request)
{
    return request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result, saved_errno = errno;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY || !is_modem_control(request) || fd < 0 || fd >= MAX_FDS || !arg)
        return result;

    switch (request) {
    case TIOCMGET:
        *(int *)arg = line_state[fd];
        break;
    case TIOCMSET:
        line_state[fd] = *(int *)arg;
        break;
    case TIOCMBIS:
        line_state[fd] |= *(int *)arg;
        break;
    case TIOCMBIC:
        line_state[fd] &= ~*(int *)arg;
        break;
    }
    errno = saved_errno;
    return 0;
}
