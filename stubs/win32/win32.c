/*
 * Stand-in for the Windows system libraries the program imports with DllImport: user32
 * (device notification, hot keys, window messages and activation), kernel32 (DLL directory and
 * loading), d3d11 (device creation) and dxgi (factory creation). The program's config maps those
 * names to this library outside Windows (Mono dllmap). Hot keys and device notifications are
 * delivered as Windows does, as messages posted to the registering window: a key grabbed on the
 * X display, serial port names appearing in or vanishing from /dev. The rest does the plainest
 * thing that lets the caller go on: success, no redraw change, a real dlopen, and COM objects
 * that offer only IUnknown and count references, so the program's own fallbacks run.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

typedef int32_t HRESULT;
typedef int32_t BOOL;
typedef uint16_t WCHAR;

#define S_OK 0
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)

/* ---- COM objects: an IUnknown whose Release frees it at zero references ---- */

typedef struct Unknown Unknown;

typedef struct
{
    HRESULT (*QueryInterface)(Unknown *self, const uint8_t *iid, void **object);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
} UnknownVtbl;

struct Unknown
{
    const UnknownVtbl *vtbl;
    uint32_t references;
};

/* {00000000-0000-0000-C000-000000000046} as laid out in memory */
static const uint8_t IID_IUnknown[16] = { 0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };

static uint32_t UnknownAddRef(Unknown *self)
{
    return __sync_add_and_fetch(&self->references, 1);
}

static uint32_t UnknownRelease(Unknown *self)
{
    uint32_t left = __sync_sub_and_fetch(&self->references, 1);
    if (left == 0)
        free(self);
    return left;
}

/* Only IUnknown is offered; callers asking for a real interface get E_NOINTERFACE. */
static HRESULT UnknownQueryInterface(Unknown *self, const uint8_t *iid, void **object)
{
    if (object == NULL)
        return E_POINTER;
    if (iid != NULL && memcmp(iid, IID_IUnknown, 16) == 0)
    {
        UnknownAddRef(self);
        *object = self;
        return S_OK;
    }
    *object = NULL;
    return E_NOINTERFACE;
}

static const UnknownVtbl unknownVtbl = { UnknownQueryInterface, UnknownAddRef, UnknownRelease };

static Unknown *NewUnknown(void)
{
    Unknown *object = malloc(sizeof(Unknown));
    if (object != NULL)
    {
        object->vtbl = &unknownVtbl;
        object->references = 1;
    }
    return object;
}

/* ---- d3d11 / dxgi ---- */

HRESULT D3D11CreateDevice(void *adapter, int32_t driverType, void *software, uint32_t flags,
    const int32_t *featureLevels, uint32_t featureLevelCount, uint32_t sdkVersion,
    void **device, int32_t *featureLevel, void **immediateContext)
{
    if (device != NULL)
        *device = NewUnknown();
    if (featureLevel != NULL)
        *featureLevel = featureLevels != NULL && featureLevelCount > 0 ? featureLevels[0] : 0xb000;
    if (immediateContext != NULL)
        *immediateContext = NewUnknown();
    return S_OK;
}

HRESULT CreateDXGIFactory1(const uint8_t *iid, void **factory)
{
    if (factory == NULL)
        return E_POINTER;
    *factory = NewUnknown();
    return S_OK;
}

/* ---- kernel32 ---- */

static char dllDirectory[4096];

/* Strings come as UTF-16 (CharSet.Unicode); dlopen wants UTF-8 with forward slashes. */
static void ToUtf8(const WCHAR *text, char *out, size_t size)
{
    size_t n = 0;
    for (; text != NULL && *text != 0 && n + 4 < size; text++)
    {
        uint32_t c = *text;
        if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (text[1] - 0xDC00);
            text++;
        }
        if (c == '\\')
            c = '/';
        if (c < 0x80)
            out[n++] = (char)c;
        else if (c < 0x800)
        {
            out[n++] = (char)(0xC0 | c >> 6);
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[n++] = (char)(0xE0 | c >> 12);
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[n++] = (char)(0xF0 | c >> 18);
            out[n++] = (char)(0x80 | (c >> 12 & 0x3F));
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
}

/* The directory is kept and searched first for bare names; NULL or "" clears it. */
BOOL SetDllDirectoryW(const WCHAR *path)
{
    ToUtf8(path, dllDirectory, sizeof dllDirectory);
    return 1;
}

BOOL SetDllDirectory(const WCHAR *path)
{
    return SetDllDirectoryW(path);
}

void *LoadLibraryW(const WCHAR *fileName)
{
    char path[4096], full[8192];
    void *handle = NULL;

    ToUtf8(fileName, path, sizeof path);
    if (path[0] == 0)
        return NULL;
    if (dllDirectory[0] != 0 && strchr(path, '/') == NULL)
    {
        strcpy(full, dllDirectory);
        strcat(full, "/");
        strcat(full, path);
        handle = dlopen(full, RTLD_NOW | RTLD_GLOBAL);
    }
    if (handle == NULL)
        handle = dlopen(path, RTLD_NOW | RTLD_GLOBAL);
    if (handle == NULL)
        errno = ENOENT;
    return handle;
}

void *LoadLibrary(const WCHAR *fileName)
{
    return LoadLibraryW(fileName);
}

/* ---- user32 ---- */

#define WM_DEVICECHANGE 0x0219
#define WM_HOTKEY 0x0312
#define DBT_DEVICEARRIVAL 0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004
#define DBT_DEVTYP_PORT 3
#define VK_PAUSE 0x13

/* Mono's Windows Forms takes a ClientMessage of type _SWF_PostMessageAtom, sent to a window (its
   handle is the X window id), as a message posted to it: window, message, wParam, lParam. */
static void PostToWindow(Display *display, void *window, long message, long wParam, long lParam)
{
    XEvent event = { 0 };
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)window;
    event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)window;
    event.xclient.data.l[1] = message;
    event.xclient.data.l[2] = wParam;
    event.xclient.data.l[3] = lParam;
    XSendEvent(display, (Window)window, False, NoEventMask, &event);
    XFlush(display);
}

/* Device notifications: a thread a registration, on a display connection of its own, lists the
   serial port names as Mono's SerialPort.GetPortNames gives them (/dev/ttyS*, /dev/ttyUSB*,
   /dev/ttyACM*) every 500 ms and posts a port broadcast for each name that came or went. */
typedef struct
{
    int32_t size, deviceType, reserved;
    char name[255]; /* the program's ByValTStr under CharSet.Auto: UTF-8 under Mono */
} DeviceBroadcastPort;

typedef struct
{
    void *window;
    Display *display;
    DeviceBroadcastPort *slots;
    unsigned next;
    char ports[8192];
} DeviceWatch;

/* "\n/dev/ttyS0\n/dev/ttyUSB9\n" */
static void ListPorts(char *names, size_t size)
{
    DIR *dev = opendir("/dev");
    struct dirent *entry;
    size_t n = snprintf(names, size, "\n");
    while (dev != NULL && (entry = readdir(dev)) != NULL)
        if (strncmp(entry->d_name, "ttyS", 4) == 0 || strncmp(entry->d_name, "ttyUSB", 6) == 0 || strncmp(entry->d_name, "ttyACM", 6) == 0)
            n += snprintf(names + n, n < size ? size - n : 0, "/dev/%s\n", entry->d_name);
    if (dev != NULL)
        closedir(dev);
}

/* Posts the event for each name in one list that the other lacks. An X ClientMessage carries 32
   bits a value, so the broadcasts lie below 2 GB (MAP_32BIT), in a ring of slots that the window
   has read long before one is used again. */
static void PostPortChanges(DeviceWatch *watch, const char *from, const char *to, long event)
{
    char name[255], line[258];
    for (const char *at = from; sscanf(at, "%254s", name) == 1; at = strchr(at + 1, '\n'))
    {
        snprintf(line, sizeof line, "\n%s\n", name);
        if (strstr(to, line) != NULL)
            continue;
        DeviceBroadcastPort *port = &watch->slots[watch->next++ % 64];
        port->size = sizeof *port;
        port->deviceType = DBT_DEVTYP_PORT;
        snprintf(port->name, sizeof port->name, "%s", name);
        PostToWindow(watch->display, watch->window, WM_DEVICECHANGE, event, (long)port);
    }
}

static void *WatchDevices(void *argument)
{
    DeviceWatch *watch = argument;
    char ports[sizeof watch->ports];
    for (;;)
    {
        usleep(500000);
        ListPorts(ports, sizeof ports);
        PostPortChanges(watch, watch->ports, ports, DBT_DEVICEREMOVECOMPLETE);
        PostPortChanges(watch, ports, watch->ports, DBT_DEVICEARRIVAL);
        strcpy(watch->ports, ports);
    }
    return NULL;
}

/* The filter is not read: Windows sends port broadcasts to every top-level window anyway. */
void *RegisterDeviceNotification(void *recipient, void *filter, int32_t flags)
{
    pthread_t thread;
    DeviceWatch *watch = calloc(1, sizeof *watch);
    watch->window = recipient;
    watch->display = XOpenDisplay(NULL);
    watch->slots = mmap(NULL, 64 * sizeof *watch->slots, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
    if (watch->display == NULL || watch->slots == MAP_FAILED)
        return NULL;
    ListPorts(watch->ports, sizeof watch->ports);
    pthread_create(&thread, NULL, WatchDevices, watch);
    return watch;
}

/* Hot keys: a thread a registration, on a display connection of its own, grabs the key on the
   root window and posts WM_HOTKEY at each press. Only the key the program registers is known:
   Pause (VK_PAUSE), no modifier; others fail as a key already taken does. */
typedef struct HotKey
{
    void *window;
    int32_t id;
    Display *display;
    volatile int stop;
    pthread_t thread;
    struct HotKey *next;
} HotKey;

static HotKey *hotKeys;

static void *WatchHotKey(void *argument)
{
    HotKey *hotKey = argument;
    struct pollfd connection = { ConnectionNumber(hotKey->display), POLLIN, 0 };
    XEvent event;
    while (!hotKey->stop)
    {
        while (XPending(hotKey->display))
        {
            XNextEvent(hotKey->display, &event);
            if (event.type == KeyPress)
                PostToWindow(hotKey->display, hotKey->window, WM_HOTKEY, hotKey->id, (long)VK_PAUSE << 16);
        }
        poll(&connection, 1, 100);
    }
    XCloseDisplay(hotKey->display); /* which ends the grab */
    return NULL;
}

BOOL RegisterHotKey(void *window, int32_t id, int32_t modifiers, int32_t key)
{
    Display *display;
    if (key != VK_PAUSE || modifiers != 0 || (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    HotKey *hotKey = calloc(1, sizeof *hotKey);
    hotKey->window = window;
    hotKey->id = id;
    hotKey->display = display;
    hotKey->next = hotKeys;
    hotKeys = hotKey;
    XGrabKey(display, XKeysymToKeycode(display, XK_Pause), 0, DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
    XSync(display, False); /* the key is taken on return */
    pthread_create(&hotKey->thread, NULL, WatchHotKey, hotKey);
    return 1;
}

BOOL UnregisterHotKey(void *window, int32_t id)
{
    for (HotKey **link = &hotKeys; *link != NULL; link = &(*link)->next)
        if ((*link)->window == window && (*link)->id == id)
        {
            HotKey *hotKey = *link;
            *link = hotKey->next;
            hotKey->stop = 1;
            pthread_join(hotKey->thread, NULL);
            free(hotKey);
            return 1;
        }
    return 0;
}

/* WM_SETREDRAW and any other message: nothing changes, the result is 0. */
intptr_t SendMessage(void *window, uint32_t message, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}

intptr_t SendMessageW(void *window, uint32_t message, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}

BOOL IsIconic(void *window)
{
    return 0;
}

BOOL ShowWindow(void *window, int32_t command)
{
    return 1;
}

BOOL SetForegroundWindow(void *window)
{
    return 1;
}
