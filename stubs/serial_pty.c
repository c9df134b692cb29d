/* Stand-in for a serial port's modem lines, loaded with LD_PRELOAD: a
 * pseudo-terminal refuses the modem-line requests (TIOCMGET, TIOCMSET,
 * TIOCMBIS, TIOCMBIC) that Mono's SerialPort makes when it opens a port;
 * here they are answered as on a port with no modem lines. Every other
 * call goes through to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long pedido, ...)
{
    static int (*ioctl_real)(int, unsigned long, ...);
    va_list argumentos;
    va_start(argumentos, pedido);
    void *argumento = va_arg(argumentos, void *);
    va_end(argumentos);
    if (!ioctl_real)
        ioctl_real = dlsym(RTLD_NEXT, "ioctl");

    int resultado = ioctl_real(fd, pedido, argumento);
    if (resultado == -1 && errno == ENOTTY && isatty(fd)
        && (pedido == TIOCMGET || pedido == TIOCMSET || pedido == TIOCMBIS || pedido == TIOCMBIC))
    {
        if (pedido == TIOCMGET)
            *(int *)argumento = 0;
        return 0;
    }
    return resultado;
}
