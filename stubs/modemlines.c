/* Stand-in for a USB serial driver's modem lines, preloaded with LD_PRELOAD: where the kernel says
   ENOTTY to TIOCMGET or TIOCMSET (a pseudo-terminal), it keeps DTR and RTS as set and reports them
   with CTS, DSR and CD up. Every other ioctl goes on to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!next)
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, arg);
    if (result == -1 && errno == ENOTTY && request == TIOCMGET) {
        *(int *)arg = lines;
        return 0;
    }
    if (result == -1 && errno == ENOTTY && request == TIOCMSET) {
        lines = (lines & ~(TIOCM_DTR | TIOCM_RTS)) | (*(int *)arg & (TIOCM_DTR | TIOCM_RTS));
        return 0;
    }
    return result;
}
