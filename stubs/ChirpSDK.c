/* Stand-in for the native ChirpSDK.dll: it hears back what it sends. */
#include <X11/Xlib.h>
#include <string.h>
#include <sys/mman.h>

static Display *display;
static Window listener;
static short wave[256], *played;
static char *ids;
static unsigned next;

static void Post(long message, long wParam)
{
    XEvent event = {.xclient = {ClientMessage, .window = listener, .format = 32, .data.l = {listener, message, wParam},
        .message_type = XInternAtom(display, "_SWF_PostMessageAtom", False)}};
    XSendEvent(display, listener, False, 0, &event);
}

void Start(Window window)
{
    if (!display)
    {
        display = XOpenDisplay(NULL);
        /* X sends WParam as 32 bits: keep the ids below 2 GB */
        ids = mmap((void *)0x10000000, 4096, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
    }
    listener = window;
}

void Stop(void)
{
    listener = 0;
}

void Send(const char *dataId)
{
    for (int i = 0, length = strlen(dataId); i < 256; i++)
    {
        wave[i] = dataId[i * length / 256] * 64;
    }
    played = wave;
    if (listener)
    {
        Post(0x8001, 0);
        Post(0x8002, (long)strncpy(ids + next++ % 16 * 256, dataId, 255));
        XFlush(display);
    }
}

short *GetWaweData(void)
{
    return played;
}
