/*
 * Stand-in for the vendor's native BACnet stack (bacaccess.dll / BACAccess.dll), written for this
 * project: the data functions of BACnet.Access. Each init/get/set/copy works on the StructSize
 * bytes the managed wrapper hands in (layouts of this stand-in's own, see bacstack.h).
 */
#include "bacstack.h"
#include <pthread.h>

/* ---------------- handle table ---------------- */
typedef struct { void *p; uint32_t size; u8 owned; } HEnt;
static HEnt *ht; static uint32_t hn, hcap;
static uint32_t *hidx; static uint32_t hidxcap;          /* open-addressing map pointer -> handle */
static pthread_mutex_t hlock = PTHREAD_MUTEX_INITIALIZER;

static uint32_t hslot(void *p) { uintptr_t x = (uintptr_t)p; x ^= x >> 17; x *= 0x9E3779B97F4A7C15ull; return (uint32_t)(x >> 32) & (hidxcap - 1); }
static void hrehash(void)
{
    free(hidx); hidxcap = hidxcap ? hidxcap * 2 : 4096;
    hidx = calloc(hidxcap, 4);
    for (uint32_t i = 1; i < hn; i++) {
        uint32_t s = hslot(ht[i].p);
        while (hidx[s]) s = (s + 1) & (hidxcap - 1);
        hidx[s] = i;
    }
}
uint32_t h_put(void *p, uint32_t size, int owned)
{
    if (!p) return 0;
    pthread_mutex_lock(&hlock);
    if (hidxcap == 0 || hn * 2 >= hidxcap) { if (!hn) hn = 1; hrehash(); }
    uint32_t s = hslot(p);
    while (hidx[s]) {
        uint32_t h = hidx[s];
        if (ht[h].p == p) { if (owned) { ht[h].owned = 1; ht[h].size = size; } pthread_mutex_unlock(&hlock); return h; }
        s = (s + 1) & (hidxcap - 1);
    }
    if (hn >= hcap) { hcap = hcap ? hcap * 2 : 4096; ht = realloc(ht, hcap * sizeof(HEnt)); }
    uint32_t h = hn++;
    ht[h].p = p; ht[h].size = size; ht[h].owned = (u8)owned;
    hidx[s] = h;
    pthread_mutex_unlock(&hlock);
    return h;
}
void h_forget(void *p)
{
    uint32_t h = h_put(p, 0, 0);
    if (h) { ht[h].owned = 0; ht[h].size = 0; }
}
void *h_get(uint32_t h) { return (h && h < hn) ? ht[h].p : NULL; }
uint32_t h_size(uint32_t h) { return (h && h < hn) ? ht[h].size : 0; }
int h_owned(uint32_t h) { return (h && h < hn) ? ht[h].owned : 0; }
void *h_alloc(uint32_t size, uint32_t *h)
{
    void *p = calloc(1, size ? size : 1);
    uint32_t x = h_put(p, size, 1);
    if (h) *h = x;
    return p;
}
/* memory that a 32-bit pointer field can hold (the BVLL table messages carry their entries so) */
#include <sys/mman.h>
void *low_alloc(uint32_t size)
{
    static u8 *low, *end;
    static uintptr_t hint = 0x10000000;
    size = (size + 15) & ~15u;
    pthread_mutex_lock(&hlock);
    if (!low || low + size > end) {
        size_t len = size > 65536 ? size : 65536;
        void *m = MAP_FAILED;
        for (int i = 0; i < 64 && m == MAP_FAILED; i++, hint += 0x1000000) {
            m = mmap((void *)hint, len, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
            if (m != MAP_FAILED && (uintptr_t)m + len > 0x7FFFFFFF) { munmap(m, len); m = MAP_FAILED; }
        }
        if (m == MAP_FAILED) { pthread_mutex_unlock(&hlock); return calloc(1, size); }
        low = m; end = low + len;
    }
    void *r = low; low += size;
    pthread_mutex_unlock(&hlock);
    return r;
}
void *sub(void *p, int o, int size)
{
    uint32_t h = (uint32_t)rd32(p, o);
    if (h_owned(h) && h_size(h) >= (uint32_t)size) return h_get(h);
    void *b = h_alloc(size < 64 ? 64 : size, &h);
    wr32(p, o, (int32_t)h);
    return b;
}
/* whole-structure copy; blocks the structure points at are shared (the stack never frees them) */
u8 copy_struct(void *d, const void *s, int n)
{
    if (!d || !s) return 0;
    memmove(d, s, n);
    return 1;
}

/* ---------------- access exception handler ---------------- */
typedef void (*ExcCb)(const char *rt, const char *msg, int severity);
static ExcCb exc_cb;
API void BACnetSetAccessExceptionHandler(ExcCb cb) { exc_cb = cb; }

/* ---------------- BACnetObjectID (8): type @0, instance @4 ---------------- */
API u8 BACnetInitObjectID(void *p, int type, int inst) { wr32(p, 0, type); wr32(p, 4, inst); return 1; }
SET32(BACnetSetObjectIDType, int, 0)
GET32(BACnetGetObjectIDType, int, 0)
SET32(BACnetSetObjectIDInstNum, int, 4)
GET32(BACnetGetObjectIDInstNum, int, 4)
API u8 BACnetCopyObjectID(void *d, void *s) { if (!d || !s) return 0; memmove(d, s, 8); return 1; }

/* ---------------- BACnetAddress (24): mac[18] @0, len @18, net @19, kind @21 ---------------- */
enum { A_LOCAL, A_REMOTE, A_GLOBAL_BC, A_LOCAL_BC, A_REMOTE_BC };
static u8 addr_init(void *p, const void *mac, int len, int net, int kind)
{
    memset(p, 0, SZ_ADDR);
    if (len > 18) len = 18;
    if (mac && len > 0) memcpy(p, mac, len); else len = 0;
    *AT(p, 18) = (u8)len; wr16(p, 19, (int16_t)net); *AT(p, 21) = (u8)kind;
    return 1;
}
API u8 BACnetInitAddrLocal(void *p, void *mac, int len) { return addr_init(p, mac, len, 0, A_LOCAL); }
API u8 BACnetInitAddrRemote(void *p, void *mac, int len, uint16_t net) { return addr_init(p, mac, len, net, A_REMOTE); }
API u8 BACnetInitAddrLocalBroadcast(void *p) { return addr_init(p, 0, 0, 0, A_LOCAL_BC); }
API u8 BACnetInitAddrRemoteBroadcast(void *p, uint16_t net) { return addr_init(p, 0, 0, net, A_REMOTE_BC); }
API u8 BACnetInitAddrGlobalBroadcast(void *p) { return addr_init(p, 0, 0, 0xFFFF, A_GLOBAL_BC); }
API u8 BACnetIsAddrLocal(void *p) { return *AT(p, 21) == A_LOCAL || *AT(p, 21) == A_LOCAL_BC; }
API u8 BACnetIsAddrRemote(void *p) { return *AT(p, 21) == A_REMOTE || *AT(p, 21) == A_REMOTE_BC; }
API u8 BACnetIsAddrGlobal(void *p) { return *AT(p, 21) == A_GLOBAL_BC; }
API u8 BACnetIsAddrBroadcast(void *p) { return *AT(p, 21) >= A_GLOBAL_BC; }
API u8 BACnetSetAddrMAC(void *p, void *mac, uint32_t len)
{
    if (len > 18) return 0;
    memset(p, 0, 18); if (mac) memcpy(p, mac, len);
    *AT(p, 18) = (u8)len; return 1;
}
API void *BACnetGetAddrMACPtr(void *p) { return p; }
API int BACnetGetAddrMACLength(void *p) { return *AT(p, 18); }
SET16(BACnetSetAddrNetworkNumber, uint16_t, 19)
GET16(BACnetGetAddrNetworkNumber, uint16_t, 19)
API u8 BACnetCopyAddr(void *d, void *s) { if (!d || !s) return 0; memmove(d, s, SZ_ADDR); return 1; }
API u8 BACnetGetAddrRemoteFlag(void *p) { return BACnetIsAddrRemote(p); }
API u8 BACnetSetAddrRemoteFlag(void *p, u8 r)
{
    u8 k = *AT(p, 21);
    if (r) *AT(p, 21) = (k == A_LOCAL_BC) ? A_REMOTE_BC : (k == A_LOCAL ? A_REMOTE : k);
    else *AT(p, 21) = (k == A_REMOTE_BC) ? A_LOCAL_BC : (k == A_REMOTE ? A_LOCAL : k);
    return 1;
}

/* ---------------- BACnetError (12): failure @0, class/abort/reject @4, code @8 ---------------- */
API u8 BACnetInitErrorError(void *p, int cls, int code) { wr32(p, 0, FT_ERROR); wr32(p, 4, cls); wr32(p, 8, code); return 1; }
API u8 BACnetInitErrorAbort(void *p, int r) { wr32(p, 0, FT_ABORT); wr32(p, 4, r); wr32(p, 8, 0); return 1; }
API u8 BACnetInitErrorReject(void *p, int r) { wr32(p, 0, FT_REJECT); wr32(p, 4, r); wr32(p, 8, 0); return 1; }
GET32(BACnetGetErrorFailureType, int, 0)
API u8 BACnetSetErrorErrorSpec(void *p, int cls, int code) { return BACnetInitErrorError(p, cls, code); }
GET32(BACnetGetErrorErrorClass, int, 4)
GET32(BACnetGetErrorErrorCode, int, 8)
API u8 BACnetSetErrorAbortReason(void *p, int r) { return BACnetInitErrorAbort(p, r); }
GET32(BACnetGetErrorAbortReason, int, 4)
API u8 BACnetSetErrorRejectReason(void *p, int r) { return BACnetInitErrorReject(p, r); }
GET32(BACnetGetErrorRejectReason, int, 4)
COPYALL(BACnetCopyError, 12)

/* BACnetErrorType (8): class @0, code @4 */
API u8 BACnetInitErrorType(void *p, int cls, int code) { wr32(p, 0, cls); wr32(p, 4, code); return 1; }
GET32(BACnetGetErrorTypeClass, int, 0)
SET32(BACnetSetErrorTypeClass, int, 0)
GET32(BACnetGetErrorTypeCode, int, 4)
SET32(BACnetSetErrorTypeCode, int, 4)
COPYALL(BACnetCopyErrorType, 8)

/* ---------------- BACnetAPDUProperties (44): 9 ints @0, presence bits @36, segmentation @38 (present @40) ---------------- */
API u8 BACnetInitAPDUProp(void *p) { memset(p, 0, 44); return 1; }
API u8 BACnetSetAPDUPropInt(void *p, int t, int v) { if (t < 0 || t > 8) return 0; wr32(p, 4 * t, v); wr16(p, 36, (int16_t)(rd16(p, 36) | 1 << t)); return 1; }
API u8 BACnetIsAPDUPropIntPresent(void *p, int t) { return (t >= 0 && t < 9) ? (rd16(p, 36) >> t) & 1 : 0; }
API int BACnetGetAPDUPropInt(void *p, int t) { return (t >= 0 && t < 9) ? rd32(p, 4 * t) : 0; }
API u8 BACnetRemoveAPDUPropInt(void *p, int t) { if (t >= 0 && t < 9) wr16(p, 36, (int16_t)(rd16(p, 36) & ~(1 << t))); return 1; }
API u8 BACnetSetAPDUPropSegmentation(void *p, int s) { wr16(p, 38, (int16_t)s); *AT(p, 40) = 1; return 1; }
API int BACnetGetAPDUPropSegmentation(void *p) { return rd16(p, 38); }
API u8 BACnetIsAPDUPropSegmentationPresent(void *p) { return *AT(p, 40); }
API u8 BACnetRemoveAPDUPropSegmentation(void *p) { *AT(p, 40) = 0; return 1; }
COPYALL(BACnetCopyAPDUProp, 44)

/* ---------------- BACnetClientInit (65) / BACnetServerInit (88) ---------------- */
/* device @0, procid @4, passive @8, proc @9, app @13, maxipc @17, APDU properties @21 (44) */
API u8 BACnetInitCliInit(void *p, void *dev) { memset(p, 0, 65); wrp(p, 0, dev); return 1; }
SETP(BACnetSetCliInitDevice, 0)
GETP(BACnetGetCliInitDevice, 0)
SET32(BACnetSetCliInitCovIntProcId, uint32_t, 4)
GET32(BACnetGetCliInitCovIntProcId, uint32_t, 4)
SET8(BACnetSetCliInitPassiveDevice, 8)
GET8(BACnetIsCliInitPassiveDevice, 8)
SETP(BACnetSetCliInitProcToStart, 9)
GETP(BACnetGetCliInitProcToStart, 9)
SETP(BACnetSetCliInitAppName, 13)
GETP(BACnetGetCliInitAppName, 13)
SET32(BACnetSetCliInitMaxIpcSize, uint32_t, 17)
GET32(BACnetGetCliInitMaxIpcSize, uint32_t, 17)
INPLACE(BACnetGetCliInitAPDUPropsPtr, 21)
COPYIN(BACnetCopyCliInitAPDUProps, 21, 44)
API u8 BACnetInitSrvInit(void *p, void *dev) { memset(p, 0, 88); wrp(p, 0, dev); return 1; }
SETP(BACnetSetSrvInitDevice, 0)
GETP(BACnetGetSrvInitDevice, 0)
SET32(BACnetSetSrvInitCovIntProcId, uint32_t, 4)
GET32(BACnetGetSrvInitCovIntProcId, uint32_t, 4)
SETP(BACnetSetSrvInitProcToStart, 9)
GETP(BACnetGetSrvInitProcToStart, 9)
SETP(BACnetSetSrvInitAppName, 13)
GETP(BACnetGetSrvInitAppName, 13)
SET32(BACnetSetSrvInitMaxIpcSize, uint32_t, 17)
GET32(BACnetGetSrvInitMaxIpcSize, uint32_t, 17)

/* ---------------- templates of the local device ---------------- */
/* BACnetTemplateDevice (40): inst @0, max @4, count @8, objects @12, address (24) @16 */
API u8 BACnetInitTemplDevice(void *p, int inst, void *addr, int max, int n, void *objs)
{
    memset(p, 0, 40); wr32(p, 0, inst); wr32(p, 4, max); wr32(p, 8, n); wrp(p, 12, objs);
    if (addr) memcpy(AT(p, 16), addr, SZ_ADDR);
    return 1;
}
SET32(BACnetSetTemplDevInstNum, int, 0)
GET32(BACnetGetTemplDevInstNum, int, 0)
API u8 BACnetSetTemplDevObjects(void *p, int n, void *objs) { wr32(p, 8, n); wrp(p, 12, objs); return 1; }
API int BACnetSetTemplDevMaxNrOfObjects(void *p, int m) { wr32(p, 4, m); return 1; }
GET32(BACnetGetTemplDevMaxNrOfObjects, int, 4)
GET32(BACnetGetTemplDevNrOfObjects, int, 8)
API void *BACnetGetTemplDevObjectsPtr(void *p, int i) { u8 *o = rdp(p, 12); return o ? o + 8 * i : NULL; }
INPLACE(BACnetGetTemplDevAddressPtr, 16)
COPYIN(BACnetCopyTemplDevAddress, 16, SZ_ADDR)
COPYALL(BACnetCopyTemplDev, 40)
/* BACnetTemplateObject (8): count @0, property instances @4 */
API u8 BACnetInitTemplObject(void *p, int n, void *props) { wr32(p, 0, n); wrp(p, 4, props); return 1; }
GET32(BACnetGetTemplObjectNrOfProps, int, 0)
API void *BACnetGetTemplObjectPropPtr(void *p, int i) { u8 *o = rdp(p, 4); return o ? o + 40 * i : NULL; }
COPYALL(BACnetCopyTemplObj, 8)
/* BACnetPropertyInstance (40): prop @0, access @4, flags @8, user @9, contents (24) @13 */
API u8 BACnetInitPropInstance(void *p, int prop, int access, void *val)
{
    memset(p, 0, 40); wr32(p, 0, prop); wr32(p, 4, access);
    if (val) memcpy(AT(p, 13), val, SZ_CONTENTS);
    return 1;
}
GET32(BACnetGetPropInstancePropID, int, 0)
GET32(BACnetGetPropInstanceAccess, int, 4)
INPLACE(BACnetGetPropInstanceValuePtr, 13)
FLAG_IS(BACnetIsPropInstanceReadCB, 8, 0)
FLAG_IS(BACnetIsPropInstanceWriteCB, 8, 1)
FLAG_IS(BACnetIsPropInstanceProprArray, 8, 2)
FLAG_IS(BACnetIsPropInstanceProprList, 8, 3)
#define FLAG_SET(fn, o, b) API u8 fn(void *p, u8 on) { if (on) *AT(p, o) |= (u8)(1u << (b)); else *AT(p, o) &= (u8)~(1u << (b)); return 1; }
FLAG_SET(BACnetSetPropInstanceReadCB, 8, 0)
FLAG_SET(BACnetSetPropInstanceWriteCB, 8, 1)
FLAG_SET(BACnetSetPropInstanceProprArray, 8, 2)
FLAG_SET(BACnetSetPropInstanceProprList, 8, 3)
SETP(BACnetSetPropInstanceUserPointer, 9)
GETP(BACnetGetPropInstanceUserPointer, 9)
COPYALL(BACnetClonePropInstance, 40)

/* ---------------- strings, octet strings, bit strings ---------------- */
/* BACnetString (14): type @0, length @4, code page @8, characters @10 */
API u8 BACnetInitString(void *p) { memset(p, 0, SZ_STRING); wr32(p, 0, STR_NOTHING); return 1; }
static u8 str_init(void *p, const void *s, int type, int len)
{
    memset(p, 0, SZ_STRING); wr32(p, 0, type); wr32(p, 4, len); wrp(p, 10, (void *)s); return 1;
}
API u8 BACnetInitStringChar(void *p, const char *s, int type) { return str_init(p, s, type, s ? (int)strlen(s) : 0); }
API u8 BACnetInitStringDBCS(void *p, uint16_t cp, const char *s) { str_init(p, s, STR_DBCS, s ? (int)strlen(s) : 0); wr16(p, 8, (int16_t)cp); return 1; }
API u8 BACnetInitStringUCS2(void *p, const uint16_t *s) { int n = 0; while (s && s[n]) n++; return str_init(p, s, STR_UCS2, 2 * n); }
API u8 BACnetInitStringUCS4(void *p, const uint32_t *s) { int n = 0; while (s && s[n]) n++; return str_init(p, s, STR_UCS4, 4 * n); }
GET32(BACnetGetStringType, int, 0)
GET32(BACnetGetStringBufferSize, int, 4)
GET16(BACnetGetStringCodePage, uint16_t, 8)
GETP(BACnetGetStringCharPtr, 10)
GETP(BACnetGetStringUCS2Ptr, 10)
GETP(BACnetGetStringUCS4Ptr, 10)
SET16(BACnetSetDBCSStringCodePage, uint16_t, 8)
GET16(BACnetGetDBCSStringCodePage, uint16_t, 8)
void string_set(void *s, const char *text)
{
    int n = (int)strlen(text); uint32_t h;
    char *b = h_alloc(n + 4, &h); memcpy(b, text, n);
    memset(s, 0, SZ_STRING); wr32(s, 0, STR_UTF8); wr32(s, 4, n); wr32(s, 10, (int32_t)h);
}
const char *string_get(const void *s, int *len) { *len = rd32(s, 4); return rdp(s, 10); }
API u8 BACnetCloneString(void *d, void *s)      /* the characters are copied too */
{
    if (!d || !s) return 0;
    int n = rd32(s, 4); const char *src = rdp(s, 10); uint32_t h = 0;
    memmove(d, s, SZ_STRING);
    if (src) { char *b = h_alloc(n + 4, &h); memcpy(b, src, n); }
    wr32(d, 10, (int32_t)h);
    return 1;
}
API u8 BACnetCopyContentsString(void *c, void *s);
/* BACnetOctetString (12): buffer @0, buffer size @4, count @8 */
API u8 BACnetInitOctetString(void *p, void *buf, int size, int count) { wrp(p, 0, buf); wr32(p, 4, size); wr32(p, 8, count); return 1; }
API u8 BACnetSetOctetStringBuffer(void *p, void *buf, int size) { wrp(p, 0, buf); wr32(p, 4, size); return 1; }
GETP(BACnetGetOctetStringBufferPtr, 0)
GET32(BACnetGetOctetStringBufferSize, int, 4)
SET32(BACnetSetOctetStringCount, int, 8)
GET32(BACnetGetOctetStringCount, int, 8)
API u8 BACnetCopyOctetString(void *d, void *s)   /* into the destination's buffer, or a new one */
{
    int n = rd32(s, 8); u8 *src = rdp(s, 0), *dst = rdp(d, 0);
    if (!dst || rd32(d, 4) < n) { uint32_t h; dst = h_alloc(n, &h); wr32(d, 0, (int32_t)h); wr32(d, 4, n); }
    if (src && n) memmove(dst, src, n);
    wr32(d, 8, n);
    return 1;
}
/* BACnetBitString (36): bit count @0, bits @4 (up to 256, kept in place) */
API u8 BACnetInitBitString(void *p, int n) { memset(p, 0, SZ_BITS); wr32(p, 0, n > 256 ? 256 : n); return 1; }
API u8 BACnetSetBitStringBitCount(void *p, int n) { if (n > 256) return 0; wr32(p, 0, n); return 1; }
GET32(BACnetGetBitStringBitCount, int, 0)
INPLACE(BACnetGetBitStringBitsPtr, 4)
API u8 BACnetCopyBitString(void *d, void *s) { memmove(d, s, SZ_BITS); return 1; }
API u8 BACnetCopyBitStringBits(void *p, void *bits) { memmove(AT(p, 4), bits, (rd32(p, 0) + 7) / 8); return 1; }
API u8 BACnetSetBitStringBit(void *p, int i, u8 v)
{
    if (i < 0 || i >= 256) return 0;
    if (i >= rd32(p, 0)) wr32(p, 0, i + 1);
    u8 *b = AT(p, 4 + i / 8), m = (u8)(0x80 >> (i % 8));   /* first bit is the high bit, as encoded */
    if (v) *b |= m; else *b &= (u8)~m;
    return 1;
}
API u8 BACnetTestBitStringBit(void *p, int i) { return (i >= 0 && i < rd32(p, 0)) ? ((*AT(p, 4 + i / 8) >> (7 - i % 8)) & 1) : 0; }

/* ---------------- dates and times ---------------- */
/* BACnetDate (11): year @0, month @2, day @6, weekday @7 ; BACnetTime (4): h m s hundredths */
API u8 BACnetInitDate(void *p, uint16_t y, int m, u8 d) { memset(p, 0, SZ_DATE); wr16(p, 0, (int16_t)y); wr32(p, 2, m); *AT(p, 6) = d; wr32(p, 7, 255); return 1; }
SET16(BACnetSetDateYear, uint16_t, 0)
GET16(BACnetGetDateYear, uint16_t, 0)
SET32(BACnetSetDateMonth, int, 2)
GET32(BACnetGetDateMonth, int, 2)
SET8(BACnetSetDateDayOfMonth, 6)
GET8(BACnetGetDateDayOfMonth, 6)
SET32(BACnetSetDateDayOfWeek, int, 7)
GET32(BACnetGetDateDayOfWeek, int, 7)
COPYALL(BACnetCopyDate, SZ_DATE)
API u8 BACnetInitTime(void *p, u8 h, u8 m, u8 s, u8 hs) { u8 *b = p; b[0] = h; b[1] = m; b[2] = s; b[3] = hs; return 1; }
SET8(BACnetSetTimeHour, 0)
GET8(BACnetGetTimeHour, 0)
SET8(BACnetSetTimeMinute, 1)
GET8(BACnetGetTimeMinute, 1)
SET8(BACnetSetTimeSecond, 2)
GET8(BACnetGetTimeSecond, 2)
SET8(BACnetSetTimeHundredths, 3)
GET8(BACnetGetTimeHundredths, 3)
COPYALL(BACnetCopyTime, SZ_TIME)
/* BACnetDateTime (15): date @0, time @11 */
API u8 BACnetInitDateTime(void *p) { BACnetInitDate(p, 0xFFFF, 255, 255); BACnetInitTime(AT(p, 11), 255, 255, 255, 255); return 1; }
API u8 BACnetSetDateTimeDate(void *p, uint16_t y, int m, u8 d) { return BACnetInitDate(p, y, m, d); }
API u8 BACnetSetDateTimeTime(void *p, u8 h, u8 m, u8 s, u8 hs) { return BACnetInitTime(AT(p, 11), h, m, s, hs); }
INPLACE(BACnetGetDateTimeDatePtr, 0)
INPLACE(BACnetGetDateTimeTimePtr, 11)
COPYIN(BACnetCopyDateTimeDate, 0, SZ_DATE)
COPYIN(BACnetCopyDateTimeTime, 11, SZ_TIME)
COPYALL(BACnetCopyDateTime, 15)
/* BACnetTimestamp (19): tag @0 (0 time, 1 sequence, 2 date-time), value @4 */
API u8 BACnetInitTimeStampTime(void *p, void *t) { memset(p, 0, 19); wr32(p, 0, 0); if (t) memcpy(AT(p, 4), t, SZ_TIME); return 1; }
API u8 BACnetInitTimeStampSeqNumber(void *p, uint32_t n) { memset(p, 0, 19); wr32(p, 0, 1); wr32(p, 4, (int32_t)n); return 1; }
API u8 BACnetInitTimeStampDateTime(void *p, void *dt) { memset(p, 0, 19); wr32(p, 0, 2); if (dt) memcpy(AT(p, 4), dt, 15); return 1; }
COPYALL(BACnetCopyTimeStamp, 19)
GET32(BACnetGetTimeStampTag, int, 0)
INPLACE(BACnetGetTimeStampTimePtr, 4)
INPLACE(BACnetGetTimeStampDateTimePtr, 4)
GET32(BACnetGetTimeStampSeqNumber, uint32_t, 4)
