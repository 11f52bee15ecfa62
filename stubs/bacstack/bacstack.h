/*
 * Stand-in for the vendor's native BACnet stack (bacaccess.dll / BACAccess.dll / bacapi.dll),
 * written for this project. Shared declarations of the stand-in: its handle table, the field
 * helpers every structure accessor uses, the enum values it shares with BACnet.Types, and the
 * in-memory device model read from devices.txt.
 *
 * Structures live in the StructSize bytes the managed wrappers allocate. Fixed-size parts
 * (numbers, object identifiers, dates, times) are stored in place; anything holding a pointer
 * stores a 32-bit handle to it instead, so every layout fits the 32-bit sizes the wrappers use.
 */
#ifndef BACSTACK_H
#define BACSTACK_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define API __attribute__((visibility("default")))
typedef uint8_t u8;

/* ---- handles: a pointer stored in 4 bytes ---- */
uint32_t h_put(void *p, uint32_t size, int owned);    /* 0 for NULL */
void *h_get(uint32_t h);
uint32_t h_size(uint32_t h);
int h_owned(uint32_t h);
void *h_alloc(uint32_t size, uint32_t *h);            /* zeroed block owned by the stack */
void *low_alloc(uint32_t size);                       /* zeroed, below 2 GB: for 32-bit pointer fields */
void h_forget(void *p);                               /* a block freed by its user */

/* ---- field helpers (unaligned, by byte offset) ---- */
#define AT(p, o) ((u8 *)(p) + (o))
static inline int32_t rd32(const void *p, int o) { int32_t v; memcpy(&v, (const u8 *)p + o, 4); return v; }
static inline void wr32(void *p, int o, int32_t v) { memcpy((u8 *)p + o, &v, 4); }
static inline int16_t rd16(const void *p, int o) { int16_t v; memcpy(&v, (const u8 *)p + o, 2); return v; }
static inline void wr16(void *p, int o, int16_t v) { memcpy((u8 *)p + o, &v, 2); }
static inline float rdf(const void *p, int o) { float v; memcpy(&v, (const u8 *)p + o, 4); return v; }
static inline void wrf(void *p, int o, float v) { memcpy((u8 *)p + o, &v, 4); }
static inline double rdd(const void *p, int o) { double v; memcpy(&v, (const u8 *)p + o, 8); return v; }
static inline void wrd(void *p, int o, double v) { memcpy((u8 *)p + o, &v, 8); }
static inline void *rdp(const void *p, int o) { return h_get((uint32_t)rd32(p, o)); }
static inline void wrp(void *p, int o, void *v) { wr32(p, o, (int32_t)h_put(v, 0, 0)); }
/* an owned sub-block of the given size, created on first use */
void *sub(void *p, int o, int size);

/* Accessor generators: one line per exported function. */
#define GET32(fn, T, o)  API T fn(void *p) { return (T)rd32(p, o); }
#define SET32(fn, T, o)  API u8 fn(void *p, T v) { wr32(p, o, (int32_t)v); return 1; }
#define GET16(fn, T, o)  API T fn(void *p) { return (T)rd16(p, o); }
#define SET16(fn, T, o)  API u8 fn(void *p, T v) { wr16(p, o, (int16_t)v); return 1; }
#define GET8(fn, o)      API u8 fn(void *p) { return *AT(p, o); }
#define SET8(fn, o)      API u8 fn(void *p, u8 v) { *AT(p, o) = v; return 1; }
#define GETP(fn, o)      API void *fn(void *p) { return rdp(p, o); }
#define SETP(fn, o)      API u8 fn(void *p, void *v) { wrp(p, o, v); return 1; }
#define INPLACE(fn, o)   API void *fn(void *p) { return AT(p, o); }            /* embedded part */
#define COPYIN(fn, o, n) API u8 fn(void *p, void *s) { if (s) memcpy(AT(p, o), s, n); return 1; }
#define SUBPTR(fn, o, n) API void *fn(void *p) { return sub(p, o, n); }        /* held by handle */
#define FLAG_IS(fn, o, b)  API u8 fn(void *p) { return (*AT(p, o) >> (b)) & 1; }
#define COPYALL(fn, n)     API u8 fn(void *d, void *s) { return copy_struct(d, s, n); }
u8 copy_struct(void *d, const void *s, int n);  /* the bytes; what they point at is shared */

/* ---- values shared with the managed enums (BACnet.Types) ---- */
/* BACnetStatus */
enum { ST_OK = 0, ST_ERROR = 1, ST_ABORT = 2, ST_REJECT = 3, ST_TIMEOUT = 4, ST_FAIL = 5 };
/* BACnetFailureType (the tag of BACnetError) */
enum { FT_ERROR = 0, FT_ABORT = 1, FT_REJECT = 2 };
/* BACnetDataType: 0..12 follow the BACnet application tags */
enum {
    DT_NULL = 0, DT_BOOL = 1, DT_UNSIGNED = 2, DT_SIGNED = 3, DT_REAL = 4, DT_DOUBLE = 5,
    DT_OCTETS = 6, DT_STRING = 7, DT_BITS = 8, DT_ENUM = 9, DT_DATE = 10, DT_TIME = 11,
    DT_OBJID = 12, DT_DATETIME = 13, DT_TIMESTAMP = 14, DT_ADDRESS_BINDING = 15,
    DT_LOG_RECORD = 16, DT_EVENT_LOG_RECORD = 17, DT_CALENDAR_ENTRY = 36, DT_DAILY_SCHEDULE = 40,
    DT_DATE_RANGE = 41, DT_DESTINATION = 42, DT_DEVOBJPROP_REF = 43, DT_SPECIAL_EVENT = 74,
    DT_PRIORITY_VALUE = 24, DT_ANY = 99
};
enum { DT_LOG_MULTIPLE_RECORD = 52 };
/* BACnetStringType (character sets of clause 20.2.9, Nothing for an unset string) */
enum { STR_UTF8 = 0, STR_DBCS = 1, STR_UCS4 = 3, STR_UCS2 = 4, STR_ISO8859 = 5, STR_NOTHING = 255 };
/* standard error classes/codes (ASHRAE 135) */
enum { EC_DEVICE = 0, EC_OBJECT = 1, EC_PROPERTY = 2, EC_SERVICES = 5 };
enum { ERR_OTHER = 0, ERR_DYNAMIC_CREATION_NOT_SUPPORTED = 4, ERR_INVALID_DATATYPE = 9,
       ERR_OBJECT_DELETION_NOT_PERMITTED = 23, ERR_OBJECT_IDENTIFIER_ALREADY_EXISTS = 24,
       ERR_SERVICE_REQUEST_DENIED = 29, ERR_UNKNOWN_OBJECT = 31, ERR_UNKNOWN_PROPERTY = 32,
       ERR_VALUE_OUT_OF_RANGE = 37, ERR_WRITE_ACCESS_DENIED = 40, ERR_PROPERTY_IS_NOT_AN_ARRAY = 50,
       ERR_INVALID_ARRAY_INDEX = 42, ERR_INVALID_FILE_START_POSITION = 11 };
/* property identifiers the services themselves look at */
enum { PROP_OBJECT_IDENTIFIER = 75, PROP_OBJECT_NAME = 77, PROP_OBJECT_TYPE = 79, PROP_OBJECT_LIST = 76,
       PROP_PRESENT_VALUE = 85, PROP_PRIORITY_ARRAY = 87, PROP_RELINQUISH_DEFAULT = 104,
       PROP_PROPERTY_LIST = 371, PROP_FILE_SIZE = 42, PROP_ALL = 8, PROP_EVENT_STATE = 36,
       PROP_ACKED_TRANSITIONS = 0, PROP_EVENT_ENABLE = 35, PROP_NOTIFICATION_CLASS = 17, PROP_EVENT_TYPE = 37,
       PROP_NOTIFY_TYPE = 72, PROP_PRIORITY = 86, PROP_EVENT_TIME_STAMPS = 130, PROP_LOG_BUFFER = 131,
       PROP_RECORD_COUNT = 141, PROP_TOTAL_RECORD_COUNT = 145 };
enum { OT_DEVICE = 8, OT_FILE = 10 };

/* ---- structure sizes and contents (BACnetPropContents, 24 bytes) ---- */
#define SZ_OBJID 8
#define SZ_STRING 14
#define SZ_BITS 36
#define SZ_OCTETS 12
#define SZ_DATE 11
#define SZ_TIME 4
#define SZ_ADDR 24
#define SZ_CONTENTS 24
int tagged_size(int type);                 /* stride of one element of that type */
void contents_set(void *c, int type, int n, const void *data, int size);  /* copies data in */
int contents_type(const void *c);
int contents_count(const void *c);
void *contents_buf(const void *c);
int contents_size(const void *c);
void string_set(void *s, const char *text);  /* stack-owned UTF-8 copy */
const char *string_get(const void *s, int *len);
void value_own(int type, int n, u8 *data);
void *list_room(void *p, int n, int stride);
/* exported functions the stand-in also calls itself */
u8 BACnetCloneContents(void *d, void *s);
u8 BACnetCloneEventInfo(void *d, void *s);
u8 BACnetCloneEventInfoMessageText(void *p, void *s);
u8 BACnetCloneString(void *d, void *s);
u8 BACnetCopyAddr(void *d, void *s);
u8 BACnetCopyDevObjPropReferenceDevice(void *p, void *dev);
u8 BACnetCopyObjectID(void *d, void *s);
u8 BACnetInitAddrLocal(void *p, void *mac, int len);
u8 BACnetInitAddrLocalBroadcast(void *p);
u8 BACnetInitAddressBinding(void *p, void *oid, void *addr);
u8 BACnetInitAlarmSummary(void *p, void *oid, int state, void *acked);
u8 BACnetInitBitString(void *p, int n);
u8 BACnetInitCalEntryDate(void *p, void *d);
u8 BACnetInitCalEntryDateRange(void *p, void *r);
u8 BACnetInitContentsToBuf(void *c, void *buf, int size);
u8 BACnetInitDate(void *p, uint16_t y, int m, u8 d);
u8 BACnetInitDateTime(void *p);
u8 BACnetInitDestination(void *p, void *from, void *to, void *rcpt, uint32_t proc, u8 conf);
u8 BACnetInitDevObjPropReference(void *p, void *oid, int prop);
u8 BACnetInitDevObjReference(void *p, void *oid);
u8 BACnetCopyDevObjReferenceDevice(void *p, void *dev);
u8 BACnetInitRouterEntry(void *p, u8 len, void *mac, u8 perf, u8 perfPresent, int status, uint16_t net);
u8 BACnetInitVMACEntry(void *p, u8 vlen, void *vmac, u8 nlen, void *nmac);
u8 BACnetInitENMandatory(void *p, uint32_t proc, void *stamp, uint32_t cls, u8 prio, int type, int notify);
u8 BACnetInitEnrlSummary(void *p, void *oid, int type, int state, u8 prio);
u8 BACnetInitErrorError(void *p, int cls, int code);
u8 BACnetInitEventInfo(void *p, void *dev, void *obj, void *mand);
u8 BACnetInitEventLogRecordLogStatus(void *p, void *dt, void *b);
u8 BACnetInitEventLogRecordTimeChange(void *p, void *dt, float v);
u8 BACnetInitEventSumm(void *p, void *oid, int state, void *acked, void *stamps, int notify, void *enable, const int *prio);
u8 BACnetInitIAmInfo(void *p, int dev, int apdu, int seg, int16_t vendor);
u8 BACnetInitLogMultiRecordLogData(void *p, void *dt, void *data);
u8 BACnetSetLogDataItems(void *p, void *items, uint32_t n);
u8 BACnetInitLogDataItemBool(void *p, u8 v);
u8 BACnetInitLogDataItemReal(void *p, float v);
u8 BACnetInitLogDataItemEnum(void *p, int32_t v);
u8 BACnetInitLogDataItemUnsigned(void *p, uint32_t v);
u8 BACnetInitLogDataItemInteger(void *p, int32_t v);
u8 BACnetInitLogRecordBoolValue(void *p, void *dt, u8 v);
u8 BACnetInitLogRecordEnumValue(void *p, void *dt, int v);
u8 BACnetInitLogRecordLogStatus(void *p, void *dt, void *bits);
u8 BACnetInitLogRecordRealValue(void *p, void *dt, float v);
u8 BACnetInitLogRecordSignedValue(void *p, void *dt, int v);
u8 BACnetInitLogRecordUnsignedValue(void *p, void *dt, uint32_t v);
u8 BACnetInitObjectID(void *p, int type, int inst);
u8 BACnetInitOctetString(void *p, void *buf, int size, int count);
u8 BACnetInitPriArrayItem(void *p);
u8 BACnetInitRecipientDevice(void *p, void *oid);
u8 BACnetInitSpecEventCalEntry(void *p, void *ce, void *e, int16_t n, u8 prio);
u8 BACnetInitString(void *p);
u8 BACnetInitStringChar(void *p, const char *s, int type);
u8 BACnetInitTime(void *p, u8 h, u8 m, u8 s, u8 hs);
u8 BACnetInitTimeStampDateTime(void *p, void *dt);
u8 BACnetInitTimeStampSeqNumber(void *p, uint32_t n);
u8 BACnetInitTimeStampTime(void *p, void *t);
u8 BACnetInitTimeValue(void *p, void *t, void *v);
u8 BACnetIsAddrBroadcast(void *p);
u8 BACnetSetBitStringBit(void *p, int i, u8 v);
u8 BACnetSetContentsEnum(void *c, int32_t v);
u8 BACnetSetContentsNull(void *c);
u8 BACnetSetContentsReal(void *c, float v);
u8 BACnetSetDailyScheduleEntries(void *p, void *e, int16_t n);
u8 BACnetSetEnrlSummaryNotClass(void *p, uint32_t c);
u8 BACnetTestBitStringBit(void *p, int i);

/* ---- the stand-in devices (devices.c) ---- */
typedef struct Prop { int id; int type; int n; int size; void *data; int writable; u8 callbacks; struct Prop *next; } Prop;
typedef struct Obj { int type, inst; Prop *props; void *user; struct Obj *next; } Obj;
typedef struct Dev {
    int inst, vendor, maxapdu, seg, dcc;
    u8 mac[6];
    int nbdt, nfdt;
    u8 bdt[8][10], fdt[8][14];     /* BBMD tables, as the BVLL messages carry their entries */
    Obj *objs;
    struct Dev *next;
} Dev;
extern Dev *devices;
extern Dev *local;        /* the program's own device, from the template it starts the stack with */
void local_build(void *templ);
Obj *obj_add(Dev *d, int type, int inst);
Obj *dev_obj(Dev *d, int type, int inst);
void devices_load(void);
void devices_free(void);
Dev *dev_by_mac(const u8 *mac, int len);
Obj *obj_find(Dev *d, int type, int inst);
Prop *prop_find(Obj *o, int id);
Prop *prop_set(Obj *o, int id, int type, int n, const void *data, int size);
/* service bodies: 0 on success, else fills class/code */
int svc_read_file(Dev *d, int inst, int start, int count, void *result, int *ec, int *code);
int svc_write_file(Dev *d, int inst, int start, const void *os, int *ec, int *code);
int svc_password(Dev *d, const char *pw, int pwlen, int *ec, int *code);
int svc_dcc(Dev *d, int value, const char *pw, int pwlen, int *ec, int *code);
int svc_alarms(Dev *d, void *info, int max);
int svc_enrollments(Dev *d, const void *filter, void *info, int max);
int svc_events(Dev *d, const void *after, void *info, int max);
int svc_ack(Dev *d, const void *oid, int state, int *ec, int *code);
int ack_notification(Dev *d, const void *oid, uint32_t proc, void *info);
int svc_read_range(Dev *d, const void *info, void *res, int *ec, int *code);
int svc_network_message(Dev *d, const void *msg, void *answer);
int svc_read(Dev *d, int otype, int oinst, int prop, int index, void *contents, int *ec, int *code);
int svc_write(Dev *d, int otype, int oinst, int prop, int index, int prio, const void *contents, int *ec, int *code);
int svc_create(Dev *d, int otype, int oinst, const u8 *vals, int nvals, int *newinst, int *failed, int *ec, int *code);
int svc_delete(Dev *d, int otype, int oinst, int *ec, int *code);
int svc_change_list(Dev *d, int add, int otype, int oinst, int prop, const void *elems, int *failed, int *ec, int *code);

#endif
