/* Stand-in for Windows' COM runtime (ole32.dll): only what Mono calls to create a [ComImport]
 * class, and what the host stand-in calls to register its class objects. */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct IUnknown IUnknown;
typedef struct {
	HRESULT (*QueryInterface)(IUnknown *self, const GUID *iid, void **out);
	uint32_t (*AddRef)(IUnknown *self);
	uint32_t (*Release)(IUnknown *self);
	HRESULT (*CreateInstance)(IUnknown *self, IUnknown *outer, const GUID *iid, void **out);
} IClassFactoryVtbl;
struct IUnknown { IClassFactoryVtbl *vtbl; };

#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
static const GUID IID_IClassFactory = {0x00000001, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static struct { GUID clsid; IUnknown *factory; } classes[16];
static int count;

HRESULT CoInitialize(void *reserved) { return 0; }

HRESULT CoRegisterClassObject(const GUID *clsid, IUnknown *unk, uint32_t context, uint32_t flags, uint32_t *cookie)
{
	if (count == 16)
		return (HRESULT)0x8007000E;
	unk->vtbl->AddRef(unk);
	classes[count].clsid = *clsid;
	classes[count].factory = unk;
	*cookie = ++count;
	return 0;
}

HRESULT CoCreateInstance(const GUID *clsid, IUnknown *outer, uint32_t context, const GUID *iid, void **out)
{
	for (int i = count - 1; i >= 0; i--) {
		if (memcmp(&classes[i].clsid, clsid, sizeof(GUID)) != 0)
			continue;
		IUnknown *factory;
		HRESULT hr = classes[i].factory->vtbl->QueryInterface(classes[i].factory, &IID_IClassFactory, (void **)&factory);
		if (hr < 0)
			return hr;
		hr = factory->vtbl->CreateInstance(factory, outer, iid, out);
		factory->vtbl->Release(factory);
		return hr;
	}
	*out = 0;
	return REGDB_E_CLASSNOTREG;
}
