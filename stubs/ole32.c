/* Stand-in for Windows' COM activation (ole32.dll), for running the interop under Mono on Linux.
 * Only CoRegisterClassObject and CoCreateInstance: the class factories registered here are the
 * only classes CoCreateInstance can create. */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

typedef struct Unknown Unknown;
typedef struct {
    HRESULT (*QueryInterface)(Unknown *self, const GUID *riid, void **ppv);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
    HRESULT (*CreateInstance)(Unknown *self, Unknown *outer, const GUID *riid, void **ppv);
} UnknownVtbl;
struct Unknown { const UnknownVtbl *vtbl; };

#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define MAX_CLASSES 16

static const GUID IID_IClassFactory =
    { 0x00000001, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };

static struct { GUID clsid; Unknown *factory; } classes[MAX_CLASSES];
static uint32_t class_count;

HRESULT CoRegisterClassObject(const GUID *rclsid, Unknown *unknown, uint32_t context, uint32_t flags,
                              uint32_t *cookie)
{
    Unknown *factory;
    HRESULT hr;
    (void)context; (void)flags;
    if (class_count == MAX_CLASSES)
        return E_OUTOFMEMORY;
    hr = unknown->vtbl->QueryInterface(unknown, &IID_IClassFactory, (void **)&factory);
    if (hr < 0)
        return hr;
    classes[class_count].clsid = *rclsid;
    classes[class_count].factory = factory;
    *cookie = ++class_count;
    return 0;
}

HRESULT CoCreateInstance(const GUID *rclsid, Unknown *outer, uint32_t context, const GUID *riid,
                         void **ppv)
{
    uint32_t i;
    (void)context;
    *ppv = 0;
    for (i = class_count; i-- > 0;)
        if (memcmp(&classes[i].clsid, rclsid, sizeof(GUID)) == 0)
            return classes[i].factory->vtbl->CreateInstance(classes[i].factory, outer, riid, ppv);
    return REGDB_E_CLASSNOTREG;
}
