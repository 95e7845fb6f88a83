/*
 * Stand-in for a real serial port's modem lines: an LD_PRELOAD shim for Mono's SerialPort on a
 * pseudo-terminal (the socat pty pair that leads to the device stand-in, stubs/device).
 *
 * Mono's SerialPort.Open sets DTR/RTS through ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC); a pty
 * answers ENOTTY (Mono only forgives EINVAL), so Open throws "Inappropriate ioctl for device".
 * Here those four calls, when they fail with ENOTTY or EINVAL, return success instead, and
 * TIOCMGET reports DTR, RTS, CTS, DSR and CD as set. Every other call goes through unchanged.
 *
 * Build: gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl    (stubs/serial.sh does it)
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono ...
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
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
