/*
 * Stand-in for rapi.dll, the desktop side of the link to a handheld device over USB, which can't
 * be had here. Built with gcc and placed beside the program's .exe as rapi.dll. It serves the two
 * calls the program reaches: CeRapiInitEx and CeRapiUninit.
 *
 * CeRapiInitEx hands back a signalled wait handle that the Mono runtime owns: the handle of a
 * System.Threading.ManualResetEvent created through Mono's embedding API (the runtime exports it
 * from the mono executable). The event's own SafeWaitHandle gives the handle up, so the caller's
 * WaitHandle is its only owner. hrRapiInit is 0 when the simulated device is attached: the line
 * "usb = 1" in instrument.cfg of the instrument stand-in's state folder ($BUILDER_SIM_DIR,
 * default /tmp/builder-sim; stubs/GEOCOMS2K), which is also the default when no file exists.
 */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { unsigned int cbSize; void *heRapiInit; int hrRapiInit; } RAPIINIT;

#define E_FAIL ((int)0x80004005)

static void *sym(const char *name)
{
    return dlsym(RTLD_DEFAULT, name);
}

static int device_attached(void)
{
    char path[1024], line[256];
    const char *dir = getenv("BUILDER_SIM_DIR");
    int attached = 1;
    snprintf(path, sizeof path, "%s/instrument.cfg", (dir && *dir) ? dir : "/tmp/builder-sim");
    FILE *f = fopen(path, "r");
    if (!f) return attached;
    while (fgets(line, sizeof line, f)) {
        char key[64];
        int value;
        if (sscanf(line, " %63[a-z0-9] = %d", key, &value) == 2 && !strcmp(key, "usb")) attached = value != 0;
    }
    fclose(f);
    return attached;
}

static void *new_signalled_event(void)
{
    void *(*domain_get)(void) = sym("mono_domain_get");
    void *(*get_corlib)(void) = sym("mono_get_corlib");
    void *(*class_from_name)(void *, const char *, const char *) = sym("mono_class_from_name");
    void *(*object_new)(void *, void *) = sym("mono_object_new");
    void *(*method_from_name)(void *, const char *, int) = sym("mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = sym("mono_runtime_invoke");
    void *(*object_unbox)(void *) = sym("mono_object_unbox");
    if (!domain_get || !get_corlib || !class_from_name || !object_new || !method_from_name || !runtime_invoke || !object_unbox)
        return NULL;

    void *corlib = get_corlib();
    void *event_class = class_from_name(corlib, "System.Threading", "ManualResetEvent");
    void *wait_handle_class = class_from_name(corlib, "System.Threading", "WaitHandle");
    void *safe_handle_class = class_from_name(corlib, "System.Runtime.InteropServices", "SafeHandle");
    void *event = object_new(domain_get(), event_class);
    unsigned char signalled = 1;
    void *args[1] = { &signalled };
    runtime_invoke(method_from_name(event_class, ".ctor", 1), event, args, NULL);

    void *boxed = runtime_invoke(method_from_name(wait_handle_class, "get_Handle", 0), event, NULL, NULL);
    void *handle = *(void **)object_unbox(boxed);
    void *safe_handle = runtime_invoke(method_from_name(wait_handle_class, "get_SafeWaitHandle", 0), event, NULL, NULL);
    runtime_invoke(method_from_name(safe_handle_class, "SetHandleAsInvalid", 0), safe_handle, NULL, NULL);
    return handle;
}

int CeRapiInitEx(RAPIINIT *p)
{
    p->heRapiInit = new_signalled_event();
    p->hrRapiInit = device_attached() ? 0 : E_FAIL;
    return 0;
}

int CeRapiUninit(void)
{
    return 0;
}
