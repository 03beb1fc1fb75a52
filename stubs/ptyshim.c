/*
 * Stand-in for the modem lines of a real serial port, for Mono's SerialPort on a pseudo-terminal.
 * Mono sets DTR/RTS when it opens a port (ioctl TIOCMGET/TIOCMSET), which a pty refuses with
 * ENOTTY, so SerialPort.Open fails. Loaded with LD_PRELOAD, this library lets the four modem-line
 * ioctls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on a pty slave, keeping the line bits per file
 * descriptor. Every other call, and these calls on anything but a pty, go to the C library as is.
 *
 *   gcc -shared -fPIC -O2 -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

#define MAXFD 4096

static int lines[MAXFD];

static int is_pty(int fd)
{
    struct stat st;
    if (fd < 0 || fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    /* Unix98 pty slaves (/dev/pts/N) use majors 136-143. */
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r != -1)
        return r;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return r;
    saved = errno;
    if (arg == 0 || fd >= MAXFD || !is_pty(fd)) {
        errno = saved;
        return r;
    }
    /* A pty has no modem lines: keep what was set, and report carrier and the peer's lines up. */
    switch (request) {
    case TIOCMGET:
        *(int *)arg = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        break;
    case TIOCMSET:
        lines[fd] = *(int *)arg;
        break;
    case TIOCMBIS:
        lines[fd] |= *(int *)arg;
        break;
    case TIOCMBIC:
        lines[fd] &= ~*(int *)arg;
        break;
    }
    return 0;
}
