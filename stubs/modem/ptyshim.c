/*
 * Stand-in part of the simulated modem (stubs/modem): mono's SerialPort sets DTR/RTS
 * (TIOCMBIS/TIOCMBIC) and the custom baud rates 112500/125000 (TIOCGSERIAL/TIOCSSERIAL), which a
 * pseudo-terminal refuses. Preloaded with LD_PRELOAD, this lets those calls succeed on a terminal
 * and passes every other ioctl through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && isatty(fd) &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET ||
         request == TIOCGSERIAL || request == TIOCSSERIAL)) {
        if (request == TIOCGSERIAL)
            memset(arg, 0, sizeof(struct serial_struct));
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
