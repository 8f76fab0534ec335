/* Stand-in for Windows' user32.dll, which Linux lacks: only GetLastInputInfo, which Form1.cs
 * calls. It answers from the X server's idle time (XScreenSaverQueryInfo, libXss). dwTime is
 * the tick, in milliseconds, of the last input: it stays the same while no input comes and
 * moves on when the mouse moves or a key is pressed. Mono loads it as libuser32.so. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/scrnsaver.h>
#include <stdint.h>
#include <time.h>

typedef struct {
	uint32_t cbSize;
	uint32_t dwTime;
} LASTINPUTINFO;

static Display *display;
static XScreenSaverInfo *info;
static uint32_t lastInput;
static int pending;

static int keyDown(KeySym key)
{
	char keys[32];
	KeyCode code = XKeysymToKeycode(display, key);

	XQueryKeymap(display, keys);
	return (keys[code / 8] >> (code % 8)) & 1;
}

int GetLastInputInfo(LASTINPUTINFO *plii)
{
	struct timespec now;
	uint32_t input;

	if (!display && !(display = XOpenDisplay(NULL)))
		return 0;
	if (!info)
		info = XScreenSaverAllocInfo();
	if (!XScreenSaverQueryInfo(display, DefaultRootWindow(display), info))
		return 0;
	clock_gettime(CLOCK_MONOTONIC, &now);
	input = (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000 - info->idle);
	/* The two clocks are read a moment apart, so only a later input moves the tick. Form1 reads
	 * the Ctrl key right after it sees an input: Windows has handed the key to the program by
	 * then, Mono may not have, so with Ctrl down a new input is handed on one call later. */
	if (lastInput == 0 || (int32_t)(input - lastInput) > 50) {
		if (lastInput != 0 && !pending && (keyDown(XK_Control_L) || keyDown(XK_Control_R))) {
			pending = 1;
		} else {
			lastInput = input;
			pending = 0;
		}
	}
	plii->dwTime = lastInput;
	return 1;
}
