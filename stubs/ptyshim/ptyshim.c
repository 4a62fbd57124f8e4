/* Stand-in for a serial adapter's modem-control lines on a pseudo-terminal (LD_PRELOAD library).
   Mono's SerialPort.Open sets DTR/RTS with TIOCMGET then TIOCMSET, which a pty refuses
   with ENOTTY. When the real ioctl fails that way, these two requests succeed on a per-process
   line state instead (CTS, DSR and CD held up, DTR/RTS as last set). Build:
   gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno, r = real(fd, request, arg);
    if (r != -1 || errno != ENOTTY || !arg)
        return r;
    int *bits = arg;
    switch (request) {
    case TIOCMGET: *bits = lines; break;
    case TIOCMSET: lines = (*bits & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR; break;
    default: return r;
    }
    errno = saved;
    return 0;
}
