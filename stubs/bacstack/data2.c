/*
 * Stand-in for the vendor's native BACnet stack (bacaccess.dll), written for this project:
 * property contents (BACnetPropContents) and the service-info structures the services take and
 * return (read/write info, I-Am, Who-Is, write-multiple lists, create object, DCC, reinitialize,
 * atomic file read/write).
 */
#include "bacstack.h"

/* ---------------- BACnetPropContents (24) ----------------
 * type @0, element count @4 (16 bits), null flag @6, buffer @8, buffer size @12, used size @16 */
/* the size of one element of each BACnetDataType: the StructSize of the wrapper of that type */
static const struct { int type, size; } sizes[] = {
    { DT_NULL, 4 }, { DT_BOOL, 4 }, { DT_UNSIGNED, 4 }, { DT_SIGNED, 4 }, { DT_REAL, 4 }, { DT_DOUBLE, 8 },
    { DT_OCTETS, SZ_OCTETS }, { DT_STRING, SZ_STRING }, { DT_BITS, SZ_BITS }, { DT_ENUM, 4 }, { DT_DATE, SZ_DATE },
    { DT_TIME, SZ_TIME }, { DT_OBJID, 8 }, { DT_DATETIME, 15 }, { DT_TIMESTAMP, 19 }, { DT_ADDRESS_BINDING, 32 },
    { DT_LOG_RECORD, 96 }, { DT_EVENT_LOG_RECORD, 61 }, { DT_PRIORITY_VALUE, 40 }, { 30, 27 } /* accumulator record */,
    { 31, 8 } /* action list */, { 32, SZ_ADDR }, { 34, 4 } /* boolean */, { 35, 32 } /* BDT entry */,
    { DT_CALENDAR_ENTRY, 26 }, { 37, 8 } /* client COV */, { 38, 49 } /* COV multiple subscription */,
    { 39, 58 } /* COV subscription */, { DT_DAILY_SCHEDULE, 8 }, { DT_DATE_RANGE, 22 }, { DT_DESTINATION, 113 },
    { DT_DEVOBJPROP_REF, 25 }, { 44, 48 } /* device object property value */, { 45, 17 } /* device object reference */,
    { 46, 12 } /* error */, { 47, 49 } /* event parameter */, { 48, 37 } /* fault parameter */, { 49, 29 } /* FDT entry */,
    { 50, 27 } /* host-n-port */, { 51, 28 } /* lighting command */, { 52, 59 } /* log multiple record */,
    { 53, 39 } /* name-value */, { 54, 16 } /* object property reference */, { 55, SZ_STRING } /* optional string */,
    { 56, 42 } /* port health */, { 57, 8 } /* prescale */, { 58, 40 } /* priority array */,
    { 59, 50 } /* property access result */, { 60, 8 } /* property reference */, { 61, 8 } /* property states */,
    { 62, 20 } /* read access result */, { 63, 16 } /* read access specification */, { 64, 32 } /* recipient process */,
    { 65, 28 } /* recipient */, { 67, 29 } /* router entry */, { 68, 8 } /* scale */, { 69, 123 }, { 70, 88 }, { 71, 57 },
    { 72, 106 } /* secure connect connections */, { 73, 17 } /* setpoint reference */, { DT_SPECIAL_EVENT, 39 },
    { 75, 28 } /* time-value */, { 76, 42 } /* VMAC entry */, { 77, 12 } /* week-n-day */, { DT_ANY, SZ_CONTENTS },
};
int tagged_size(int type)
{
    for (unsigned i = 0; i < sizeof sizes / sizeof *sizes; i++) if (sizes[i].type == type) return sizes[i].size;
    return 4;
}
API int BACnetGetTaggedValueSize(int type) { return tagged_size(type); }
int contents_type(const void *c) { return rd32(c, 0); }
int contents_count(const void *c) { return rd16(c, 4); }
void *contents_buf(const void *c) { return rdp(c, 8); }
int contents_size(const void *c) { return rd32(c, 16); }
/* room for size bytes: the caller's buffer when big enough, else one of the stack's own */
static void *room(void *c, int size)
{
    void *b = rdp(c, 8);
    if (b && rd32(c, 12) >= size) return b;
    uint32_t h; b = h_alloc(size, &h);
    wr32(c, 8, (int32_t)h); wr32(c, 12, size);
    return b;
}
/* copies a value in, with its own copy of what it points at */
void contents_set(void *c, int type, int n, const void *data, int size)
{
    u8 *b = room(c, size ? size : 4);
    if (data && size) memmove(b, data, size);
    if (data && size) value_own(type, n, b);
    wr32(c, 0, type); wr16(c, 4, (int16_t)n); *AT(c, 6) = (type == DT_NULL); wr32(c, 16, size);
}
API u8 BACnetInitContentsToVar(void *c, int type, void *var, int size)
{
    memset(c, 0, SZ_CONTENTS); wr32(c, 0, type); wr16(c, 4, 1); wrp(c, 8, var); wr32(c, 12, size); wr32(c, 16, size);
    return 1;
}
API u8 BACnetInitContentsToArray(void *c, int type, void *arr, int size, int16_t n)
{
    BACnetInitContentsToVar(c, type, arr, size); wr16(c, 4, n); return 1;
}
API u8 BACnetInitContentsToBuf(void *c, void *buf, int size)
{
    memset(c, 0, SZ_CONTENTS); wrp(c, 8, buf); wr32(c, 12, size); *AT(c, 6) = 1; return 1;
}
API u8 BACnetIsContentsEmpty(void *c) { return rd16(c, 4) == 0 && rd32(c, 16) == 0; }
SET32(BACnetSetContentsType, int, 0)
GET32(BACnetGetContentsType, int, 0)
API u8 BACnetSetContentsBuffer(void *c, void *buf, uint32_t size) { wrp(c, 8, buf); wr32(c, 12, (int32_t)size); return 1; }
GETP(BACnetGetContentsBufferPtr, 8)
GET32(BACnetGetContentsBufferSize, int, 12)
SET16(BACnetSetContentsElementsNum, int16_t, 4)
GET16(BACnetGetContentsElementsNum, int16_t, 4)
GET32(BACnetGetContentsSize, int, 16)
API u8 BACnetCloneContents(void *d, void *s)       /* a copy with a buffer of its own */
{
    if (!d || !s) return 0;
    memset(d, 0, SZ_CONTENTS);
    contents_set(d, rd32(s, 0), rd16(s, 4), rdp(s, 8), rd32(s, 16));
    *AT(d, 6) = *AT(s, 6);
    return 1;
}
API u8 BACnetCopyContents(void *d, void *s)        /* into the destination's buffer when it fits */
{
    if (!d || !s) return 0;
    contents_set(d, rd32(s, 0), rd16(s, 4), rdp(s, 8), rd32(s, 16));
    *AT(d, 6) = *AT(s, 6);
    return 1;
}
API u8 BACnetSetContentsNull(void *c) { wr32(c, 0, DT_NULL); wr16(c, 4, 1); *AT(c, 6) = 1; wr32(c, 16, 0); return 1; }
API u8 BACnetIsContentsNull(void *c) { return rd32(c, 0) == DT_NULL; }
#define SCALAR(setfn, getfn, T, RT, dt, sz, rd, wr) \
    API u8 setfn(void *c, T v) { wr(room(c, sz), 0, v); wr32(c, 0, dt); wr16(c, 4, 1); *AT(c, 6) = 0; wr32(c, 16, sz); return 1; } \
    API RT getfn(void *c) { void *b = rdp(c, 8); return b ? (RT)rd(b, 0) : (RT)0; }
SCALAR(BACnetSetContentsReal, BACnetGetContentsReal, float, double, DT_REAL, 4, rdf, wrf)
SCALAR(BACnetSetContentsDouble, BACnetGetContentsDouble, double, double, DT_DOUBLE, 8, rdd, wrd)
SCALAR(BACnetSetContentsSigned, BACnetGetContentsSigned, int32_t, int32_t, DT_SIGNED, 4, rd32, wr32)
SCALAR(BACnetSetContentsUnsigned, BACnetGetContentsUnsigned, uint32_t, uint32_t, DT_UNSIGNED, 4, rd32, wr32)
SCALAR(BACnetSetContentsEnum, BACnetGetContentsEnum, int32_t, int32_t, DT_ENUM, 4, rd32, wr32)
static int32_t rdb(const void *p, int o) { return *((const u8 *)p + o) != 0; }
static void wrb(void *p, int o, u8 v) { memset((u8 *)p + o, 0, 4); *((u8 *)p + o) = v != 0; }
SCALAR(BACnetSetContentsBool, BACnetGetContentsBool, u8, u8, DT_BOOL, 4, rdb, wrb)
API u8 BACnetCopyContentsString(void *c, void *s) { contents_set(c, DT_STRING, 1, s, SZ_STRING); return 1; }

/* ---------------- read / write property ---------------- */
/* BACnetReadInfo (16): object id @0, property @8, index @12 */
API u8 BACnetInitReadInfo(void *p, void *oid, int prop) { memset(p, 0, 16); if (oid) memcpy(p, oid, 8); wr32(p, 8, prop); wr32(p, 12, -1); return 1; }
COPYIN(BACnetCopyReadInfoObjectID, 0, 8)
INPLACE(BACnetGetReadInfoObjectIDPtr, 0)
SET32(BACnetSetReadInfoPropID, int, 8)
GET32(BACnetGetReadInfoPropID, int, 8)
SET32(BACnetSetReadInfoIndex, int, 12)
GET32(BACnetGetReadInfoIndex, int, 12)
COPYALL(BACnetCopyReadInfo, 16)
/* BACnetWriteInfo (45): object id @0, property @8, index @12, priority @16, value contents @20 */
API u8 BACnetInitWriteInfo(void *p, void *oid, int prop, void *val)
{
    memset(p, 0, 45); if (oid) memcpy(p, oid, 8); wr32(p, 8, prop); wr32(p, 12, -1); wr32(p, 16, 0);
    if (val) memcpy(AT(p, 20), val, SZ_CONTENTS);
    return 1;
}
COPYIN(BACnetCopyWriteInfoObjectID, 0, 8)
COPYALL(BACnetCopyWriteInfo, 45)
INPLACE(BACnetGetWriteInfoObjectIDPtr, 0)
COPYIN(BACnetSetWriteInfoValuePtr, 20, SZ_CONTENTS)
INPLACE(BACnetGetWriteInfoValuePtr, 20)
SET32(BACnetSetWriteInfoPropID, int, 8)
GET32(BACnetGetWriteInfoPropID, int, 8)
SET32(BACnetSetWriteInfoIndex, int, 12)
GET32(BACnetGetWriteInfoIndex, int, 12)
SET32(BACnetSetWriteInfoPriority, int, 16)
GET32(BACnetGetWriteInfoPriority, int, 16)
/* BACnetPropertyReference (8): property @0, index @4 */
API u8 BACnetInitPropReference(void *p, int prop) { wr32(p, 0, prop); wr32(p, 4, -1); return 1; }
SET32(BACnetSetPropReferencePropID, int, 0)
GET32(BACnetGetPropReferencePropID, int, 0)
SET32(BACnetSetPropReferenceIndex, int, 4)
GET32(BACnetGetPropReferenceIndex, int, 4)
COPYALL(BACnetCopyPropReference, 8)

/* BACnetPropertyValue (36): property @0, index @4, priority @8, value contents @12 */
API u8 BACnetInitPropValue(void *p, int prop, void *val)
{
    memset(p, 0, 36); wr32(p, 0, prop); wr32(p, 4, -1);
    if (val) BACnetCloneContents(AT(p, 12), val); else BACnetInitContentsToBuf(AT(p, 12), NULL, 0);
    return 1;
}
API u8 BACnetClonePropValueValue(void *p, void *val) { return BACnetCloneContents(AT(p, 12), val); }
API u8 BACnetClonePropValue(void *d, void *s) { memmove(d, s, 12); return BACnetCloneContents(AT(d, 12), AT(s, 12)); }
SET32(BACnetSetPropValuePropID, int, 0)
GET32(BACnetGetPropValuePropID, int, 0)
SET32(BACnetSetPropValueIndex, int, 4)
GET32(BACnetGetPropValueIndex, int, 4)
SET32(BACnetSetPropValuePriority, int, 8)
GET32(BACnetGetPropValuePriority, int, 8)
INPLACE(BACnetGetPropValueValuePtr, 12)

/* ---------------- write property multiple ---------------- */
/* BACnetWriteMulInfo (8): lists @0 (BACnetWriteList, 16 each), count @4 */
API u8 BACnetInitWriteMulInfo(void *p, void *lists, int n) { wrp(p, 0, lists); wr32(p, 4, n); return 1; }
GET32(BACnetGetWriteMulInfoCount, int, 4)
API void *BACnetGetWriteMulInfoListPtr(void *p, int i) { u8 *l = rdp(p, 0); return (l && i >= 0 && i < rd32(p, 4)) ? l + 16 * i : NULL; }
COPYALL(BACnetCloneWriteMulInfo, 8)
/* BACnetWriteList (16): object id @0, items @8 (BACnetWriteItem, 36 each), count @12 */
API u8 BACnetInitWriteList(void *p, void *oid, void *items, int n) { memset(p, 0, 16); if (oid) memcpy(p, oid, 8); wrp(p, 8, items); wr32(p, 12, n); return 1; }
COPYIN(BACnetSetWriteListObject, 0, 8)
INPLACE(BACnetGetWriteListObjectIDPtr, 0)
API u8 BACnetSetWriteListItems(void *p, void *items, int n) { wrp(p, 8, items); wr32(p, 12, n); return 1; }
API void *BACnetGetWriteListItemPtr(void *p, int i) { u8 *l = rdp(p, 8); return (l && i >= 0 && i < rd32(p, 12)) ? l + 36 * i : NULL; }
GET32(BACnetGetWriteListItemCount, int, 12)
COPYALL(BACnetCloneWriteList, 16)
/* BACnetWriteItem (36): property @0, index @4, priority @8, value contents @12 */
API u8 BACnetInitWriteItem(void *p, int prop, void *buf, int size)
{
    memset(p, 0, 36); wr32(p, 0, prop); wr32(p, 4, -1);
    BACnetInitContentsToBuf(AT(p, 12), buf, size);
    return 1;
}
GET32(BACnetGetWriteItemPropID, int, 0)
SET32(BACnetSetWriteItemIndex, int, 4)
GET32(BACnetGetWriteItemIndex, int, 4)
INPLACE(BACnetGetWriteItemValuePtr, 12)
SET32(BACnetSetWriteItemPriority, int, 8)
GET32(BACnetGetWriteItemPriority, int, 8)
COPYALL(BACnetCopyWriteItem, 36)

/* ---------------- Who-Is / I-Am ---------------- */
/* BACnetWhoIsInfo (8): low @0, high @4 (-1 = no range) */
API u8 BACnetInitWhoIsInfo(void *p) { wr32(p, 0, -1); wr32(p, 4, -1); return 1; }
API u8 BACnetSetWhoIsInfoFilter(void *p, int lo, int hi) { wr32(p, 0, lo); wr32(p, 4, hi); return 1; }
GET32(BACnetGetWhoIsInfoFilterMin, int, 0)
GET32(BACnetGetWhoIsInfoFilterMax, int, 4)
COPYALL(BACnetCopyWhoIsInfo, 8)
/* BACnetIAmInfo (14): device @0, max APDU @4, segmentation @8, vendor @12 */
API u8 BACnetInitIAmInfo(void *p, int dev, int apdu, int seg, int16_t vendor) { wr32(p, 0, dev); wr32(p, 4, apdu); wr32(p, 8, seg); wr16(p, 12, vendor); return 1; }
SET32(BACnetSetIAmInfoDeviceNumber, int, 0)
GET32(BACnetGetIAmInfoDeviceNumber, int, 0)
SET32(BACnetSetIAmInfoMaxAPDU, int, 4)
GET32(BACnetGetIAmInfoMaxAPDU, int, 4)
SET32(BACnetSetIAmInfoSegmentation, int, 8)
GET32(BACnetGetIAmInfoSegmentation, int, 8)
SET16(BACnetSetIAmInfoVendorID, int16_t, 12)
GET16(BACnetGetIAmInfoVendorID, int16_t, 12)
COPYALL(BACnetCopyIAmInfo, 14)

/* ---------------- create object ---------------- */
/* BACnetObjectSpecifier (12): kind @0 (0 type, 1 identifier), object id @4 (type only for kind 0) */
API u8 BACnetInitObjectSpecType(void *p, int type) { wr32(p, 0, 0); wr32(p, 4, type); wr32(p, 8, -1); return 1; }
API u8 BACnetInitObjectSpecID(void *p, void *oid) { wr32(p, 0, 1); if (oid) memcpy(AT(p, 4), oid, 8); return 1; }
GET32(BACnetGetObjectSpecType, int, 0)
GET32(BACnetGetObjectSpecObjType, int, 4)
INPLACE(BACnetGetObjectSpecObjIDPtr, 4)
COPYALL(BACnetCopyObjectSpec, 12)
/* BACnetCreateObjectInfo (21): specifier @0 (12), values @12 (BACnetPropertyValue, 36 each), count @16, present @20 */
API u8 BACnetInitCreateObjInfoSpec(void *p, void *spec, void *vals, int n)
{
    memset(p, 0, 21); if (spec) memcpy(p, spec, 12); wrp(p, 12, vals); wr32(p, 16, n); *AT(p, 20) = vals && n > 0; return 1;
}
API u8 BACnetInitCreateObjInfoType(void *p, int type, void *vals, int n) { u8 s[12]; BACnetInitObjectSpecType(s, type); return BACnetInitCreateObjInfoSpec(p, s, vals, n); }
API u8 BACnetInitCreateObjInfoID(void *p, void *oid, void *vals, int n) { u8 s[12]; BACnetInitObjectSpecID(s, oid); return BACnetInitCreateObjInfoSpec(p, s, vals, n); }
COPYIN(BACnetCopyCreateObjInfoSpec, 0, 12)
API u8 BACnetCloneCreateObjInfoValues(void *p, void *vals, int n)
{
    uint32_t h; void *b = h_alloc(36 * (n > 0 ? n : 1), &h);
    if (vals && n > 0) memcpy(b, vals, 36 * n);
    wr32(p, 12, (int32_t)h); wr32(p, 16, n); *AT(p, 20) = n > 0; return 1;
}
COPYALL(BACnetCloneCreateObjInfo, 21)
API void *BACnetGetCreateObjInfoValuePtr(void *p, int i) { u8 *v = rdp(p, 12); return (v && i >= 0 && i < rd32(p, 16)) ? v + 36 * i : NULL; }
API u8 BACnetRemoveCreateObjInfoValues(void *p) { wr32(p, 12, 0); wr32(p, 16, 0); *AT(p, 20) = 0; return 1; }
INPLACE(BACnetGetCreateObjInfoSpecPtr, 0)
GET8(BACnetAreCreateObjInfoValuesPresent, 20)
GET32(BACnetGetCreateObjInfoValueCount, int32_t, 16)

/* ---------------- DCC and reinitialize ---------------- */
/* BACnetDCCInfo (1024): value @0, duration @4, password string @8 */
API u8 BACnetInitDCCInfo(void *p, int v) { memset(p, 0, 8 + SZ_STRING); wr32(p, 0, v); BACnetInitString(AT(p, 8)); return 1; }
SET32(BACnetSetDCCInfoValue, int, 0)
GET32(BACnetGetDCCInfoValue, int, 0)
SET32(BACnetSetDCCInfoDuration, uint32_t, 4)
GET32(BACnetGetDCCInfoDuration, uint32_t, 4)
INPLACE(BACnetGetDCCInfoPasswordPtr, 8)
API u8 BACnetCloneDCCInfoPassword(void *p, void *pw) { return BACnetCloneString(AT(p, 8), pw); }
API u8 BACnetCloneDCCInfo(void *d, void *s) { memmove(d, s, 8); return BACnetCloneString(AT(d, 8), AT(s, 8)); }
/* BACnetReinitDevInfo: type @0, password string @4 */
API u8 BACnetInitReinitDevInfo(void *p, int t) { wr32(p, 0, t); BACnetInitString(AT(p, 4)); return 1; }
SET32(BACnetSetReinitDevInfoType, int, 0)
GET32(BACnetGetReinitDevInfoType, int, 0)
API u8 BACnetCloneReinitDevInfoPassword(void *p, void *pw) { return BACnetCloneString(AT(p, 4), pw); }
INPLACE(BACnetGetReinitDevInfoPasswordPtr, 4)
API u8 BACnetCloneReinitDevInfo(void *d, void *s) { wr32(d, 0, rd32(s, 0)); return BACnetCloneString(AT(d, 4), AT(s, 4)); }

/* ---------------- atomic read / write file (0 = stream access, 1 = record access) ---------------- */
/* BACnetReadFileInfo (20): access @0, file id @4, start @12, count @16 */
API u8 BACnetInitRFInfoStream(void *p, void *fid, int start, int count) { wr32(p, 0, 0); if (fid) memcpy(AT(p, 4), fid, 8); wr32(p, 12, start); wr32(p, 16, count); return 1; }
API u8 BACnetInitRFInfoRecords(void *p, void *fid, int start, int count) { BACnetInitRFInfoStream(p, fid, start, count); wr32(p, 0, 1); return 1; }
INPLACE(BACnetGetRFInfoFileIDPtr, 4)
COPYIN(BACnetSetRFInfoFileID, 4, 8)
GET32(BACnetGetRFInfoAccessType, int, 0)
API u8 BACnetSetRFInfoStreamRange(void *p, int start, int count) { wr32(p, 0, 0); wr32(p, 12, start); wr32(p, 16, count); return 1; }
API u8 BACnetSetRFInfoRecordRange(void *p, int start, int count) { wr32(p, 0, 1); wr32(p, 12, start); wr32(p, 16, count); return 1; }
GET32(BACnetGetRFInfoStartPos, int, 12)
GET32(BACnetGetRFInfoOctetCount, uint32_t, 16)
GET32(BACnetGetRFInfoStartRecord, int, 12)
GET32(BACnetGetRFInfoRecordCount, uint32_t, 16)
COPYALL(BACnetCopyRFInfo, 20)
/* BACnetReadFileResult (21): access @0, end of file @4, start @5, stream octet string @9 (12)
 * or records @9 (octet strings) with their count @13 */
API u8 BACnetInitRFResultStream(void *p, int start, void *os) { memset(p, 0, 21); wr32(p, 5, start); if (os) memcpy(AT(p, 9), os, SZ_OCTETS); return 1; }
API u8 BACnetInitRFResultStreamBuf(void *p, void *buf, int size) { memset(p, 0, 21); BACnetInitOctetString(AT(p, 9), buf, size, 0); return 1; }
API u8 BACnetInitRFResultRecords(void *p, int start, void *recs, int n) { memset(p, 0, 21); wr32(p, 0, 1); wr32(p, 5, start); wrp(p, 9, recs); wr32(p, 13, n); return 1; }
API u8 BACnetInitRFResultRecBuf(void *p, void *buf, int size) { memset(p, 0, 21); wr32(p, 0, 1); wrp(p, 9, buf); wr32(p, 17, size); return 1; }
SET8(BACnetSetRFResultEOF, 4)
GET8(BACnetGetRFResultEOF, 4)
GET32(BACnetGetRFResultAccessType, int, 0)
API u8 BACnetSetRFResultStreamData(void *p, int start, void *os) { wr32(p, 0, 0); wr32(p, 5, start); if (os) memcpy(AT(p, 9), os, SZ_OCTETS); return 1; }
GET32(BACnetGetRFResultStartPos, int, 5)
INPLACE(BACnetGetRFResultStreamDataPtr, 9)
API u8 BACnetSetRFResultRecordsData(void *p, int start, void *recs, int n) { wr32(p, 0, 1); wr32(p, 5, start); wrp(p, 9, recs); wr32(p, 13, n); return 1; }
GET32(BACnetGetRFResultStartRecord, int, 5)
GET32(BACnetGetRFResultRecordCount, int, 13)
API void *BACnetGetRFResultRecordPtr(void *p, int i) { u8 *r = rdp(p, 9); return (r && i >= 0 && i < rd32(p, 13)) ? r + SZ_OCTETS * i : NULL; }
COPYALL(BACnetCloneRFResult, 21)
/* BACnetWriteFileInfo (1024): access @0, file id @4, start @12, stream octet string @16
 * or records @16 with their count @20 */
API u8 BACnetInitWFInfoStream(void *p, void *fid, int start, void *os) { memset(p, 0, 28); if (fid) memcpy(AT(p, 4), fid, 8); wr32(p, 12, start); if (os) memcpy(AT(p, 16), os, SZ_OCTETS); return 1; }
API u8 BACnetInitWFInfoRecords(void *p, void *fid, int start, void *recs, int n) { memset(p, 0, 28); wr32(p, 0, 1); if (fid) memcpy(AT(p, 4), fid, 8); wr32(p, 12, start); wrp(p, 16, recs); wr32(p, 20, n); return 1; }
COPYIN(BACnetSetWFInfoFileID, 4, 8)
INPLACE(BACnetGetWFInfoFileIDPtr, 4)
GET32(BACnetGetWFInfoAccessType, int, 0)
API u8 BACnetSetWFInfoStreamData(void *p, int start, void *os) { wr32(p, 0, 0); wr32(p, 12, start); if (os) memcpy(AT(p, 16), os, SZ_OCTETS); return 1; }
GET32(BACnetGetWFInfoStartPos, int, 12)
INPLACE(BACnetGetWFInfoStreamDataPtr, 16)
API u8 BACnetSetWFInfoRecordsData(void *p, int start, void *recs, int n) { wr32(p, 0, 1); wr32(p, 12, start); wrp(p, 16, recs); wr32(p, 20, n); return 1; }
GET32(BACnetGetWFInfoStartRecord, int, 12)
GET32(BACnetGetWFInfoRecordCount, int, 20)
API void *BACnetGetWFInfoRecordPtr(void *p, int i) { u8 *r = rdp(p, 16); return (r && i >= 0 && i < rd32(p, 20)) ? r + SZ_OCTETS * i : NULL; }
COPYALL(BACnetCloneWFInfo, 28)
/* BACnetWriteFileResult (12): access @0, start @4 */
API u8 BACnetInitWFResultStream(void *p, int start) { wr32(p, 0, 0); wr32(p, 4, start); return 1; }
API u8 BACnetInitWFResultRecords(void *p, int start) { wr32(p, 0, 1); wr32(p, 4, start); return 1; }
GET32(BACnetGetWFResultStartPos, int, 4)
GET32(BACnetGetWFResultStartRecord, int, 4)
COPYALL(BACnetCopyWFResult, 12)

/* ---------------- add / remove list element ---------------- */
/* BACnetChangeListInfo (40): object id @0, property @8, index @12, elements contents @16 */
API u8 BACnetInitARLEHookInfo(void *p, void *oid, int prop, void *elems)
{
    memset(p, 0, 40); if (oid) memcpy(p, oid, 8); wr32(p, 8, prop); wr32(p, 12, -1);
    if (elems) BACnetCloneContents(AT(p, 16), elems); else BACnetInitContentsToBuf(AT(p, 16), NULL, 0);
    return 1;
}
COPYIN(BACnetCopyARLEHookInfoObjectID, 0, 8)
INPLACE(BACnetGetARLEHookInfoObjectIDPtr, 0)
SET32(BACnetSetARLEHookInfoPropID, int, 8)
GET32(BACnetGetARLEHookInfoPropID, int, 8)
SET32(BACnetSetARLEHookInfoIndex, int, 12)
GET32(BACnetGetARLEHookInfoIndex, int, 12)
API u8 BACnetCloneARLEHookInfoElements(void *p, void *elems) { return BACnetCloneContents(AT(p, 16), elems); }
INPLACE(BACnetGetARLEHookInfoElementsPtr, 16)
API u8 BACnetCloneARLEHookInfo(void *d, void *s) { memmove(d, s, 16); return BACnetCloneContents(AT(d, 16), AT(s, 16)); }

/* ---------------- read property multiple ---------------- */
/* BACnetReadMulInfo (8): read lists @0 (BACnetReadList, 16 each), count @4 */
API u8 BACnetInitReadMulInfo(void *p, void *lists, uint32_t n) { wrp(p, 0, lists); wr32(p, 4, (int32_t)n); return 1; }
GET32(BACnetGetReadMulInfoCount, int, 4)
API void *BACnetGetReadMulInfoList(void *p, uint32_t i) { u8 *l = rdp(p, 0); return (l && i < (uint32_t)rd32(p, 4)) ? l + 16 * i : NULL; }
COPYALL(BACnetCloneReadMulInfo, 8)
/* BACnetReadList (16): object id @0, property references @8 (8 each), count @12 */
API u8 BACnetInitReadList(void *p, void *oid, void *items, int n) { memset(p, 0, 16); if (oid) memcpy(p, oid, 8); wrp(p, 8, items); wr32(p, 12, n); return 1; }
INPLACE(BACnetGetReadListObjectIDPtr, 0)
COPYIN(BACnetCopyReadListObjectID, 0, 8)
API u8 BACnetSetReadListItems(void *p, void *items, int n) { wrp(p, 8, items); wr32(p, 12, n); return 1; }
API void *BACnetGetReadListItemPtr(void *p, int i) { u8 *l = rdp(p, 8); return (l && i >= 0 && i < rd32(p, 12)) ? l + 8 * i : NULL; }
API int BACnetGetReadListItemID(void *p, int i) { u8 *r = BACnetGetReadListItemPtr(p, i); return r ? rd32(r, 0) : -1; }
API int BACnetGetReadListItemIndex(void *p, int i) { u8 *r = BACnetGetReadListItemPtr(p, i); return r ? rd32(r, 4) : -1; }
COPYALL(BACnetCloneReadList, 16)
GET32(BACnetGetReadListItemCount, int, 12)
/* BACnetReadResultList (20): object id @0, result items @8 (33 each), buffer count @12, actual @14, returned @16 */
API u8 BACnetInitReadResultList(void *p) { memset(p, 0, 20); return 1; }
API u8 BACnetSetReadResultListItems(void *p, void *items, int n) { wrp(p, 8, items); wr16(p, 12, (int16_t)n); wr16(p, 14, 0); wr16(p, 16, 0); return 1; }
COPYIN(BACnetCopyReadResultListObjectID, 0, 8)
COPYALL(BACnetCopyReadResultList, 20)
API void *BACnetGetReadResultListItemPtr(void *p, int i) { u8 *l = rdp(p, 8); return (l && i >= 0 && i < rd16(p, 12)) ? l + 33 * i : NULL; }
API int BACnetGetReadResultListCount(void *p, int which) { return rd16(p, which == 1 ? 12 : which == 2 ? 16 : 14); }
INPLACE(BACnetGetReadResultListObjectIDPtr, 0)
/* BACnetReadResultItem (33): property @0, index @4, status @8 (1 = value), then the value contents
 * @9 or, on failure, error class @9 and code @13 */
API u8 BACnetInitReadResultItem(void *p, void *buf, int size) { memset(p, 0, 33); wr32(p, 4, -1); BACnetInitContentsToBuf(AT(p, 9), buf, size); return 1; }
SET32(BACnetSetReadResultItemID, int, 0)
GET32(BACnetGetReadResultItemID, int, 0)
SET32(BACnetSetReadResultItemIndex, int, 4)
GET32(BACnetGetReadResultItemIndex, int, 4)
SET8(BACnetSetReadResultItemStatus, 8)
GET8(BACnetGetReadResultItemStatus, 8)
INPLACE(BACnetGetReadResultItemValuePtr, 9)
INPLACE(BACnetGetReadResultItemErrPtr, 9)
GET32(BACnetGetReadResultItemErrClass, int, 9)
GET32(BACnetGetReadResultItemErrCode, int, 13)
API u8 BACnetCloneReadResultItemValue(void *p, void *v) { *AT(p, 8) = 1; return BACnetCloneContents(AT(p, 9), v); }
COPYALL(BACnetCopyReadResultItem, 33)
API u8 BACnetSetReadResultItemError(void *p, int cls, int code) { *AT(p, 8) = 0; memset(AT(p, 9), 0, 24); wr32(p, 9, cls); wr32(p, 13, code); return 1; }
