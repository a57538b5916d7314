/*
 * Stand-in for the Windows system libraries the program imports with DllImport: user32
 * (device notification, hot keys, window messages and activation), kernel32 (DLL directory and
 * loading), d3d11 (device creation) and dxgi (factory creation). The program's config maps those
 * names to this library outside Windows (Mono dllmap). Each function does the plainest thing
 * that lets the caller go on: a registration handle, success, no redraw change, a real dlopen,
 * and COM objects that offer only IUnknown and count references, so the program's own
 * fallbacks run.
 */
#include <dlfcn.h>
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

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

static intptr_t notifications;

void *RegisterDeviceNotification(void *recipient, void *filter, int32_t flags)
{
    return (void *)__sync_add_and_fetch(&notifications, 1);
}

BOOL RegisterHotKey(void *window, int32_t id, int32_t modifiers, int32_t key)
{
    return 1;
}

BOOL UnregisterHotKey(void *window, int32_t id)
{
    return 1;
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
