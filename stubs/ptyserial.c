/*
 * LD_PRELOAD library for running Mono's System.IO.Ports.SerialPort on a pseudo-terminal, where the
 * M16 board stand-in sits. It stands in for what a real serial port does and a pty does not:
 * - the modem-control ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) fail with ENOTTY on a pty,
 *   and SerialPort.Open throws on that: here they succeed as no-ops, TIOCMGET reporting no lines;
 * - SerialPort.Close does not wake a Read blocked in another thread, because Mono polls with no
 *   time-out: here an unbounded poll of one tty descriptor polls in short slices, so it sees
 *   POLLNVAL once the descriptor has been closed.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define SLICE_MS 100

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && isatty(fd)
		&& (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		errno = 0;
		return 0;
	}
	return result;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
	static int (*real_poll)(struct pollfd *, nfds_t, int);
	int result;

	if (!real_poll)
		real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");

	if (nfds != 1 || timeout >= 0 || !isatty(fds[0].fd))
		return real_poll(fds, nfds, timeout);

	do
		result = real_poll(fds, nfds, SLICE_MS);
	while (result == 0);
	return result;
}
