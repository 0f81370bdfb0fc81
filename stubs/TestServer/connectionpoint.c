/* Stand-in for the CAD application's connection point of ITestManagerEvents: a native COM object
 * (IUnknown + IConnectionPoint) that keeps the sinks advised to it, so that the event provider can
 * release it with Marshal.ReleaseComObject. The test server raises events to cp_sinks(). */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct IUnknown { struct {
	HRESULT (*QueryInterface)(struct IUnknown *self, const GUID *iid, void **out);
	uint32_t (*AddRef)(struct IUnknown *self);
	uint32_t (*Release)(struct IUnknown *self);
} *vtbl; } IUnknown;

#define MAX_SINKS 64
typedef struct ConnectionPoint { const void *vtbl; uint32_t refs; IUnknown *sinks[MAX_SINKS]; } ConnectionPoint;

static const GUID IID_IUnknown = {0x00000000, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};

static uint32_t AddRef(ConnectionPoint *self) { return ++self->refs; }
/* The test server keeps its own reference for the life of the process: the object is never freed. */
static uint32_t Release(ConnectionPoint *self) { return --self->refs; }

static HRESULT QueryInterface(ConnectionPoint *self, const GUID *iid, void **out)
{
	if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) {
		*out = 0;
		return (HRESULT)0x80004002; /* E_NOINTERFACE */
	}
	AddRef(self);
	*out = self;
	return 0;
}

static HRESULT NotImplemented(void) { return (HRESULT)0x80004001; }

static HRESULT Advise(ConnectionPoint *self, IUnknown *sink, uint32_t *cookie)
{
	for (int i = 0; i < MAX_SINKS; i++) {
		if (self->sinks[i])
			continue;
		sink->vtbl->AddRef(sink);
		self->sinks[i] = sink;
		*cookie = i + 1;
		return 0;
	}
	return (HRESULT)0x80040201; /* CONNECT_E_ADVISELIMIT */
}

static HRESULT Unadvise(ConnectionPoint *self, uint32_t cookie)
{
	if (cookie < 1 || cookie > MAX_SINKS || !self->sinks[cookie - 1])
		return (HRESULT)0x80040200; /* CONNECT_E_NOCONNECTION */
	self->sinks[cookie - 1]->vtbl->Release(self->sinks[cookie - 1]);
	self->sinks[cookie - 1] = 0;
	return 0;
}

/* IUnknown, then GetConnectionInterface, GetConnectionPointContainer, Advise, Unadvise, EnumConnections */
static const void *vtable[] = { QueryInterface, AddRef, Release, NotImplemented, NotImplemented, Advise, Unadvise, NotImplemented };

ConnectionPoint *cp_create(void)
{
	ConnectionPoint *cp = calloc(1, sizeof(ConnectionPoint));
	cp->vtbl = vtable;
	cp->refs = 1;
	return cp;
}

/* Copies the advised sinks into out; returns how many there are. */
int cp_sinks(ConnectionPoint *cp, IUnknown **out, int max)
{
	int n = 0;
	for (int i = 0; i < MAX_SINKS && n < max; i++)
		if (cp->sinks[i])
			out[n++] = cp->sinks[i];
	return n;
}
