/*
 * Stand-in for the vendor's native BACnet stack (bacaccess.dll), written for this project:
 * priority-array items, trend-log, trend-log-multiple and event-log records, the alarm,
 * enrollment and event summaries with their result lists, acknowledge-alarm, object-property and
 * device-object references, address bindings, network port router and VMAC entries and the
 * ReadRange request and result of this stand-in.
 */
#include "bacstack.h"

/* ---------------- BACnetPriArrayItem (40): tag @0, value @4 (kept in place, up to 36 bytes) ---------------- */
API u8 BACnetInitPriArrayItem(void *p) { memset(p, 0, 40); wr32(p, 0, DT_NULL); return 1; }
COPYALL(BACnetCopyPriArrayItem, 40)
API u8 BACnetSetPriArrayItemNull(void *p) { return BACnetInitPriArrayItem(p); }
INPLACE(BACnetGetPriArrayItemValuePtr, 4)
GET32(BACnetGetPriArrayItemTag, int, 0)
API u8 BACnetIsPriArrayItemNull(void *p) { return rd32(p, 0) == DT_NULL; }
#define PRI_NUM(setfn, getfn, T, dt, rd, wr) \
    API u8 setfn(void *p, T v) { memset(p, 0, 40); wr32(p, 0, dt); wr(p, 4, v); return 1; } \
    API T getfn(void *p) { return (T)rd(p, 4); }
PRI_NUM(BACnetSetPriArrayItemEnum, BACnetGetPriArrayItemEnum, int32_t, DT_ENUM, rd32, wr32)
PRI_NUM(BACnetSetPriArrayItemReal, BACnetGetPriArrayItemReal, float, DT_REAL, rdf, wrf)
PRI_NUM(BACnetSetPriArrayItemDouble, BACnetGetPriArrayItemDouble, double, DT_DOUBLE, rdd, wrd)
PRI_NUM(BACnetSetPriArrayItemUnsigned, BACnetGetPriArrayItemUnsigned, uint32_t, DT_UNSIGNED, rd32, wr32)
PRI_NUM(BACnetSetPriArrayItemSigned, BACnetGetPriArrayItemSigned, int32_t, DT_SIGNED, rd32, wr32)
API u8 BACnetSetPriArrayItemBoolean(void *p, u8 v) { memset(p, 0, 40); wr32(p, 0, DT_BOOL); *AT(p, 4) = v != 0; return 1; }
GET8(BACnetGetPriArrayItemBoolean, 4)
#define PRI_PART(setfn, getfn, dt, n) \
    API u8 setfn(void *p, void *v) \
    { \
        memset(p, 0, 40); wr32(p, 0, dt); \
        if (v) memcpy(AT(p, 4), v, n); \
        if (dt == DT_STRING) BACnetCloneString(AT(p, 4), AT(p, 4)); \
        return 1; \
    } \
    INPLACE(getfn, 4)
PRI_PART(BACnetSetPriArrayItemBitString, BACnetGetPriArrayItemBitString, DT_BITS, SZ_BITS)
PRI_PART(BACnetSetPriArrayItemCharString, BACnetGetPriArrayItemCharString, DT_STRING, SZ_STRING)
PRI_PART(BACnetSetPriArrayItemOctetString, BACnetGetPriArrayItemOctetString, DT_OCTETS, SZ_OCTETS)
PRI_PART(BACnetSetPriArrayItemDate, BACnetGetPriArrayItemDate, DT_DATE, SZ_DATE)
PRI_PART(BACnetSetPriArrayItemDateTime, BACnetGetPriArrayItemDateTime, DT_DATETIME, 15)
PRI_PART(BACnetSetPriArrayItemTime, BACnetGetPriArrayItemTime, DT_TIME, SZ_TIME)

/* ---------------- BACnetLogRecord (96): date-time @0, datum type @15, datum @19 (36),
 * status flags present @55, status flags @56 (bit string) ---------------- */
enum { LR_STATUS, LR_BOOL, LR_REAL, LR_ENUM, LR_UNSIGNED, LR_SIGNED, LR_BITS, LR_NULL, LR_FAILURE, LR_TIMECHANGE, LR_ANY };
static u8 lr_init(void *p, void *dt, int type)
{
    memset(p, 0, 96);
    if (dt) memcpy(p, dt, 15); else BACnetInitDateTime(p);
    wr32(p, 15, type);
    return 1;
}
API u8 BACnetInitLogRecordLogStatus(void *p, void *dt, void *bits) { lr_init(p, dt, LR_STATUS); if (bits) memcpy(AT(p, 19), bits, SZ_BITS); return 1; }
API u8 BACnetInitLogRecordTimeChange(void *p, void *dt, float v) { lr_init(p, dt, LR_TIMECHANGE); wrf(p, 19, v); return 1; }
API u8 BACnetInitLogRecordError(void *p, void *dt, void *err) { lr_init(p, dt, LR_FAILURE); if (err) memcpy(AT(p, 19), err, 12); return 1; }
API u8 BACnetInitLogRecordBoolValue(void *p, void *dt, u8 v) { lr_init(p, dt, LR_BOOL); *AT(p, 19) = v != 0; return 1; }
API u8 BACnetInitLogRecordRealValue(void *p, void *dt, float v) { lr_init(p, dt, LR_REAL); wrf(p, 19, v); return 1; }
API u8 BACnetInitLogRecordEnumValue(void *p, void *dt, int v) { lr_init(p, dt, LR_ENUM); wr32(p, 19, v); return 1; }
API u8 BACnetInitLogRecordUnsignedValue(void *p, void *dt, uint32_t v) { lr_init(p, dt, LR_UNSIGNED); wr32(p, 19, (int32_t)v); return 1; }
API u8 BACnetInitLogRecordSignedValue(void *p, void *dt, int v) { lr_init(p, dt, LR_SIGNED); wr32(p, 19, v); return 1; }
API u8 BACnetInitLogRecordBitStrValue(void *p, void *dt, void *bits) { lr_init(p, dt, LR_BITS); if (bits) memcpy(AT(p, 19), bits, SZ_BITS); return 1; }
API u8 BACnetInitLogRecordAnyValue(void *p, void *dt, void *c) { lr_init(p, dt, LR_ANY); if (c) BACnetCloneContents(AT(p, 19), c); return 1; }
COPYIN(BACnetSetLogRecordTimeStamp, 0, 15)
INPLACE(BACnetGetLogRecordTimeStampPtr, 0)
GET32(BACnetGetLogRecordType, int, 15)
SET32(BACnetSetLogRecordType, int, 15)
API u8 BACnetSetLogRecordLogStatus(void *p, void *b) { wr32(p, 15, LR_STATUS); if (b) memcpy(AT(p, 19), b, SZ_BITS); return 1; }
INPLACE(BACnetGetLogRecordLogStatusPtr, 19)
API u8 BACnetSetLogRecordTimeChange(void *p, float v) { wr32(p, 15, LR_TIMECHANGE); wrf(p, 19, v); return 1; }
API double BACnetGetLogRecordTimeChange(void *p) { return rdf(p, 19); }
API u8 BACnetSetLogRecordError(void *p, void *e) { wr32(p, 15, LR_FAILURE); if (e) memcpy(AT(p, 19), e, 12); return 1; }
INPLACE(BACnetGetLogRecordErrorPtr, 19)
API u8 BACnetSetLogRecordBoolValue(void *p, u8 v) { wr32(p, 15, LR_BOOL); *AT(p, 19) = v != 0; return 1; }
GET8(BACnetGetLogRecordBoolValue, 19)
API u8 BACnetSetLogRecordRealValue(void *p, float v) { wr32(p, 15, LR_REAL); wrf(p, 19, v); return 1; }
API double BACnetGetLogRecordRealValue(void *p) { return rdf(p, 19); }
API u8 BACnetSetLogRecordEnumValue(void *p, int v) { wr32(p, 15, LR_ENUM); wr32(p, 19, v); return 1; }
GET32(BACnetGetLogRecordEnumValue, int, 19)
API u8 BACnetSetLogRecordUnsignedValue(void *p, uint32_t v) { wr32(p, 15, LR_UNSIGNED); wr32(p, 19, (int32_t)v); return 1; }
GET32(BACnetGetLogRecordUnsignedValue, uint32_t, 19)
API u8 BACnetSetLogRecordSignedValue(void *p, int v) { wr32(p, 15, LR_SIGNED); wr32(p, 19, v); return 1; }
GET32(BACnetGetLogRecordSignedValue, int, 19)
API u8 BACnetSetLogRecordBitStrValue(void *p, void *b) { wr32(p, 15, LR_BITS); if (b) memcpy(AT(p, 19), b, SZ_BITS); return 1; }
INPLACE(BACnetGetLogRecordBitStrValuePtr, 19)
API u8 BACnetSetLogRecordAnyValue(void *p, void *c) { wr32(p, 15, LR_ANY); if (c) BACnetCloneContents(AT(p, 19), c); return 1; }
INPLACE(BACnetGetLogRecordAnyValuePtr, 19)
API u8 BACnetSetLogRecordStatusFlags(void *p, void *b) { *AT(p, 55) = 1; if (b) memcpy(AT(p, 56), b, SZ_BITS); return 1; }
API u8 BACnetRemoveLogRecordStatusFlags(void *p) { *AT(p, 55) = 0; return 1; }
GET8(BACnetLogRecordStatusFlagsArePresent, 55)
INPLACE(BACnetGetLogRecordStatusFlagsPtr, 56)
COPYALL(BACnetCloneLogRecord, 96)

/* ---------------- BACnetEventLogRecord (61): date-time @0, datum type @15
 * (0 log status, 1 notification, 2 time change), datum @19 ---------------- */
static u8 elr_init(void *p, void *dt, int type) { memset(p, 0, 61); if (dt) memcpy(p, dt, 15); else BACnetInitDateTime(p); wr32(p, 15, type); return 1; }
API u8 BACnetInitEventLogRecordLogStatus(void *p, void *dt, void *b) { elr_init(p, dt, 0); if (b) memcpy(AT(p, 19), b, SZ_BITS); return 1; }
API u8 BACnetInitEventLogRecordTimeChange(void *p, void *dt, float v) { elr_init(p, dt, 2); wrf(p, 19, v); return 1; }
API u8 BACnetInitEventLogRecordNotification(void *p, void *dt, void *n) { elr_init(p, dt, 1); wrp(p, 19, n); return 1; }
COPYIN(BACnetSetEventLogRecordTimeStamp, 0, 15)
INPLACE(BACnetGetEventLogRecordTimeStampPtr, 0)
GET32(BACnetGetEventLogRecordDatumType, int, 15)
API u8 BACnetSetEventLogRecordLogStatus(void *p, void *b) { wr32(p, 15, 0); if (b) memcpy(AT(p, 19), b, SZ_BITS); return 1; }
INPLACE(BACnetGetEventLogRecordLogStatusPtr, 19)
API u8 BACnetSetEventLogRecordTimeChange(void *p, float v) { wr32(p, 15, 2); wrf(p, 19, v); return 1; }
API double BACnetGetEventLogRecordTimeChange(void *p) { return rdf(p, 19); }
API u8 BACnetSetEventLogRecordNotification(void *p, void *n) { wr32(p, 15, 1); wrp(p, 19, n); return 1; }
GETP(BACnetGetEventLogRecordNotificationPtr, 19)
COPYALL(BACnetCloneEventLogRecord, 61)

/* ---------------- BACnetLogRecordMultiple (59): date-time @0, datum type @15 (0 log status,
 * 1 log data, 2 time change), datum @19: status (bit string), time change (float) or the log data
 * (8): items @0 (handle), item count @4 (16 bits); BACnetLogDataItem (28): type @0 (0 bool, 1 real,
 * 2 enum, 3 unsigned, 4 signed, 5 bit string, 6 null, 7 failure, 8 any), value @4 ---------------- */
static u8 lmr_init(void *p, void *dt, int type) { memset(p, 0, 59); if (dt) memcpy(p, dt, 15); else BACnetInitDateTime(p); wr32(p, 15, type); return 1; }
API u8 BACnetInitLogMultiRecordLogData(void *p, void *dt, void *data) { lmr_init(p, dt, 1); if (data) memcpy(AT(p, 19), data, 8); return 1; }
INPLACE(BACnetGetLogMultiRecordTimeStampPtr, 0)
GET32(BACnetGetLogMultiRecordDataType, int, 15)
INPLACE(BACnetGetLogMultiRecordLogDataPtr, 19)
API u8 BACnetSetLogDataItems(void *p, void *items, uint32_t n) { wrp(p, 0, items); wr16(p, 4, (int16_t)n); return 1; }
API void *BACnetGetLogDataItemPtr(void *p, uint32_t i) { u8 *items = rdp(p, 0); return items && i < (uint16_t)rd16(p, 4) ? items + 28 * i : NULL; }
API uint16_t BACnetGetLogDataCount(void *p) { return (uint16_t)rd16(p, 4); }
#define LDI(initfn, T, tag, wr) API u8 initfn(void *p, T v) { memset(p, 0, 28); wr32(p, 0, tag); wr(p, 4, v); return 1; }
LDI(BACnetInitLogDataItemReal, float, 1, wrf)
LDI(BACnetInitLogDataItemEnum, int32_t, 2, wr32)
LDI(BACnetInitLogDataItemUnsigned, uint32_t, 3, wr32)
LDI(BACnetInitLogDataItemInteger, int32_t, 4, wr32)
API u8 BACnetInitLogDataItemBool(void *p, u8 v) { memset(p, 0, 28); *AT(p, 4) = v != 0; return 1; }
GET8(BACnetGetLogDataItemBool, 4)
API double BACnetGetLogDataItemReal(void *p) { return rdf(p, 4); }
GET32(BACnetGetLogDataItemEnum, int32_t, 4)
GET32(BACnetGetLogDataItemUnsigned, uint32_t, 4)
GET32(BACnetGetLogDataItemInteger, int32_t, 4)
GET32(BACnetGetLogDataItemType, int, 0)

/* ---------------- alarm summaries ---------------- */
/* BACnetAlarmSummary (48): object id @0, state @8, acked transitions @12 */
API u8 BACnetInitAlarmSummary(void *p, void *oid, int state, void *acked)
{
    memset(p, 0, 48); if (oid) memcpy(p, oid, 8); wr32(p, 8, state);
    if (acked) memcpy(AT(p, 12), acked, SZ_BITS); else BACnetInitBitString(AT(p, 12), 3);
    return 1;
}
INPLACE(BACnetGetAlarmSummaryObjectIDPtr, 0)
COPYIN(BACnetCopyAlarmSummaryObjectID, 0, 8)
GET32(BACnetGetAlarmSummaryState, int, 8)
SET32(BACnetSetAlarmSummaryState, int, 8)
INPLACE(BACnetGetAlarmSummaryAckedPtr, 12)
COPYIN(BACnetCopyAlarmSummaryAcked, 12, SZ_BITS)
COPYALL(BACnetCopyAlarmSummary, 48)
/* result lists (13): buffer @0, buffer count @4, summary count @8, more @12; the stack makes the
 * buffer when none is given */
static u8 list_init(void *p, void *buf, int n) { memset(p, 0, 13); wrp(p, 0, buf); wr32(p, 4, n); return 1; }
void *list_room(void *p, int n, int stride)
{
    if (rdp(p, 0) && rd32(p, 4) >= n) return rdp(p, 0);
    uint32_t h; void *b = h_alloc(stride * (n ? n : 1), &h);
    wr32(p, 0, (int32_t)h); wr32(p, 4, n);
    return b;
}
API u8 BACnetInitAlarmInfo(void *p, void *buf, int n) { return list_init(p, buf, n); }
GET32(BACnetGetAlarmInfoBufferCount, int, 4)
GET8(BACnetGetAlarmInfoMoreEvents, 12)
SET8(BACnetSetAlarmInfoMoreEvents, 12)
API void *BACnetGetAlarmInfoSummary(void *p, int i) { u8 *b = rdp(p, 0); return b ? b + 48 * i : NULL; }
GET32(BACnetGetAlarmInfoSummaryCount, int, 8)
SET32(BACnetSetAlarmInfoSummaryCount, int, 8)
API u8 BACnetSetAlarmInfoSummaries(void *p, void *buf, int n) { wrp(p, 0, buf); wr32(p, 4, n); wr32(p, 8, n); return 1; }
COPYALL(BACnetCloneAlarmInfo, 13)
API u8 BACnetInitEnrlInfo(void *p, void *buf, int n) { return list_init(p, buf, n); }
GET32(BACnetGetEnrlInfoBufferCount, int, 4)
GET8(BACnetGetEnrlInfoMoreEvents, 12)
SET8(BACnetSetEnrlInfoMoreEvents, 12)
API void *BACnetGetEnrlInfoSummary(void *p, int i) { u8 *b = rdp(p, 0); return b ? b + 22 * i : NULL; }
GET32(BACnetGetEnrlInfoSummaryCount, int, 8)
SET32(BACnetSetEnrlInfoSummaryCount, int, 8)
API u8 BACnetSetEnrlInfoSummaries(void *p, void *buf, int n) { wrp(p, 0, buf); wr32(p, 4, n); wr32(p, 8, n); return 1; }
COPYALL(BACnetCloneEnrlInfo, 13)

/* ---------------- enrollment filter and summaries ---------------- */
/* BACnetEnrollmentFilter (54): ack @0, mask @4, recipient @8 (28), state @36, type @40,
 * min/max priority @44/@45, notification class @46 */
enum { FM_RECIPIENT = 1, FM_STATE = 2, FM_TYPE = 4, FM_PRIORITY = 8, FM_CLASS = 16 };
API u8 BACnetInitEnrlFilter(void *p, int ack) { memset(p, 0, 54); wr32(p, 0, ack); return 1; }
GET32(BACnetGetEnrlFilterMask, int, 4)
GET32(BACnetGetEnrlFilterAck, int, 0)
SET32(BACnetSetEnrlFilterAck, int, 0)
INPLACE(BACnetGetEnrlFilterRecipientPtr, 8)
API u8 BACnetCopyEnrlFilterRecipient(void *p, void *r) { if (r) memcpy(AT(p, 8), r, 28); wr32(p, 4, rd32(p, 4) | FM_RECIPIENT); return 1; }
GET32(BACnetGetEnrlFilterEventState, int, 36)
API u8 BACnetSetEnrlFilterEventState(void *p, int s) { wr32(p, 36, s); wr32(p, 4, rd32(p, 4) | FM_STATE); return 1; }
GET32(BACnetGetEnrlFilterEventType, int, 40)
API u8 BACnetSetEnrlFilterEventType(void *p, int t) { wr32(p, 40, t); wr32(p, 4, rd32(p, 4) | FM_TYPE); return 1; }
GET8(BACnetGetEnrlFilterMinPriority, 44)
GET8(BACnetGetEnrlFilterMaxPriority, 45)
API u8 BACnetSetEnrlFilterPriority(void *p, u8 lo, u8 hi) { *AT(p, 44) = lo; *AT(p, 45) = hi; wr32(p, 4, rd32(p, 4) | FM_PRIORITY); return 1; }
GET32(BACnetGetEnrlFilterNotClass, int, 46)
API u8 BACnetSetEnrlFilterNotClass(void *p, int c) { wr32(p, 46, c); wr32(p, 4, rd32(p, 4) | FM_CLASS); return 1; }
COPYALL(BACnetCopyEnrlFilter, 54)
/* BACnetEnrollmentSummary (22): object id @0, type @8, state @12, priority @16, class @17, class present @21 */
API u8 BACnetInitEnrlSummary(void *p, void *oid, int type, int state, u8 prio)
{
    memset(p, 0, 22); if (oid) memcpy(p, oid, 8); wr32(p, 8, type); wr32(p, 12, state); *AT(p, 16) = prio; return 1;
}
GET8(BACnetEnrlSummaryContainsNotClass, 21)
INPLACE(BACnetGetEnrlSummaryObjectIDPtr, 0)
COPYIN(BACnetCopyEnrlSummaryObjectID, 0, 8)
GET32(BACnetGetEnrlSummaryEventType, int, 8)
SET32(BACnetSetEnrlSummaryEventType, int, 8)
GET32(BACnetGetEnrlSummaryEventState, int, 12)
SET32(BACnetSetEnrlSummaryEventState, int, 12)
GET8(BACnetGetEnrlSummaryPriority, 16)
SET8(BACnetSetEnrlSummaryPriority, 16)
GET32(BACnetGetEnrlSummaryNotClass, uint32_t, 17)
API u8 BACnetSetEnrlSummaryNotClass(void *p, uint32_t c) { wr32(p, 17, (int32_t)c); *AT(p, 21) = 1; return 1; }
COPYALL(BACnetCopyEnrlSummary, 22)

/* ---------------- event information ---------------- */
/* BACnetEventSummary (157): object id @0, state @8, acked @12 (36), 3 time stamps @48 (19 each),
 * notify type @105, event enable @109 (36), 3 priorities @145 */
API u8 BACnetInitEventSumm(void *p, void *oid, int state, void *acked, void *stamps, int notify, void *enable, const int *prio)
{
    memset(p, 0, 157); if (oid) memcpy(p, oid, 8); wr32(p, 8, state);
    if (acked) memcpy(AT(p, 12), acked, SZ_BITS);
    if (stamps) memcpy(AT(p, 48), stamps, 57);
    wr32(p, 105, notify);
    if (enable) memcpy(AT(p, 109), enable, SZ_BITS);
    for (int i = 0; i < 3; i++) wr32(p, 145 + 4 * i, prio ? prio[i] : 0);
    return 1;
}
INPLACE(BACnetGetEventSummObjectIDPtr, 0)
COPYIN(BACnetCopyEventSummObjectID, 0, 8)
GET32(BACnetGetEventSummState, int, 8)
SET32(BACnetSetEventSummState, int, 8)
INPLACE(BACnetGetEventSummAckedTransPtr, 12)
COPYIN(BACnetCopyEventSummAckedTrans, 12, SZ_BITS)
API u8 BACnetTestEventSummAckedTransBit(void *p, int i) { return BACnetTestBitStringBit(AT(p, 12), i); }
API u8 BACnetSetEventSummAckedTransBit(void *p, int i, u8 v) { return BACnetSetBitStringBit(AT(p, 12), i, v); }
API void *BACnetGetEventSummStampPtr(void *p, int i) { return (i >= 0 && i < 3) ? AT(p, 48 + 19 * i) : NULL; }
API u8 BACnetCopyEventSummStamp(void *p, int i, void *s) { if (i < 0 || i > 2 || !s) return 0; memcpy(AT(p, 48 + 19 * i), s, 19); return 1; }
GET32(BACnetGetEventSummNotifyType, int, 105)
SET32(BACnetSetEventSummNotifyType, int, 105)
INPLACE(BACnetGetEventSummEnablePtr, 109)
COPYIN(BACnetCopyEventSummEnable, 109, SZ_BITS)
API u8 BACnetTestEventSummEnableBit(void *p, int i) { return BACnetTestBitStringBit(AT(p, 109), i); }
API u8 BACnetSetEventSummEnableBit(void *p, int i, u8 v) { return BACnetSetBitStringBit(AT(p, 109), i, v); }
API int BACnetGetEventSummPriority(void *p, int i) { return (i >= 0 && i < 3) ? rd32(p, 145 + 4 * i) : 0; }
API u8 BACnetSetEventSummPriority(void *p, int i, int v) { if (i < 0 || i > 2) return 0; wr32(p, 145 + 4 * i, v); return 1; }
COPYALL(BACnetCopyEventSumm, 157)
/* BACnetEventInfo (13): buffer @0, buffer count @4, actual @6, returned @8 (16 bits each), more @10 */
API u8 BACnetInitEventInfoAck(void *p, void *buf, uint16_t n) { memset(p, 0, 13); wrp(p, 0, buf); wr16(p, 4, (int16_t)n); return 1; }
API u8 BACnetInitEventInfoAckNoBuffer(void *p) { memset(p, 0, 13); return 1; }
API uint16_t BACnetGetEventInfoAckCount(void *p, int which) { return (uint16_t)rd16(p, 4 + 2 * (which < 0 || which > 2 ? 0 : which)); }
SET16(BACnetSetEventInfoAckActualCount, uint16_t, 6)
API void *BACnetGetEventInfoAckSummaryPtr(void *p, uint16_t i) { u8 *b = rdp(p, 0); return b ? b + 157 * i : NULL; }
GET8(BACnetGetEventInfoAckMoreFlag, 10)
SET8(BACnetSetEventInfoAckMoreFlag, 10)
COPYALL(BACnetCloneEventInfoAck, 13)
/* BACnetEventInfoInfo (10): present @0, last received object id @1 */
API u8 BACnetInitEII(void *p) { memset(p, 0, 10); return 1; }
API u8 BACnetInitEIILastReceived(void *p, void *oid) { memset(p, 0, 10); if (oid) { *AT(p, 0) = 1; memcpy(AT(p, 1), oid, 8); } return 1; }
GET8(BACnetIsEIILastReceivedPresent, 0)
INPLACE(BACnetGetEIILastReceivedPtr, 1)
COPYALL(BACnetCopyEII, 10)
/* BACnetAckAlarmInfo (68): process @0, object id @4, state @12, time stamp @16 (19),
 * acknowledgment source @35 (string, 14), acknowledgment time @49 (19) */
API u8 BACnetInitAckAlarm(void *p, uint32_t proc, void *oid, int state, void *stamp, void *src, void *ackTime)
{
    memset(p, 0, 68); wr32(p, 0, (int32_t)proc); if (oid) memcpy(AT(p, 4), oid, 8); wr32(p, 12, state);
    if (stamp) memcpy(AT(p, 16), stamp, 19);
    if (src) BACnetCloneString(AT(p, 35), src); else BACnetInitString(AT(p, 35));
    if (ackTime) memcpy(AT(p, 49), ackTime, 19);
    return 1;
}
SET32(BACnetSetAckAlarmParamNameType, int, 35)
GET32(BACnetGetAckAlarmParamNameType, int, 35)
GET32(BACnetGetAckAlarmProcessID, uint32_t, 0)
SET32(BACnetSetAckAlarmProcessID, uint32_t, 0)
INPLACE(BACnetGetAckAlarmObjectIDPtr, 4)
COPYIN(BACnetCopyAckAlarmObjectID, 4, 8)
GET32(BACnetGetAckAlarmEventState, int, 12)
SET32(BACnetSetAckAlarmEventState, int, 12)
INPLACE(BACnetGetAckAlarmTimeStampPtr, 16)
COPYIN(BACnetCopyAckAlarmTimeStamp, 16, 19)
INPLACE(BACnetGetAckAlarmAckSourcePtr, 35)
API u8 BACnetCloneAckAlarmAckSource(void *p, void *s) { return BACnetCloneString(AT(p, 35), s); }
INPLACE(BACnetGetAckAlarmAckTimePtr, 49)
COPYIN(BACnetCopyAckAlarmAckTime, 49, 19)
COPYALL(BACnetCopyAckAlarm, 68)

/* ---------------- references and bindings ---------------- */
/* BACnetObjPropReference (16): object id @0, property @8, index @12 */
API u8 BACnetInitObjPropReference(void *p, void *oid, int prop) { memset(p, 0, 16); if (oid) memcpy(p, oid, 8); wr32(p, 8, prop); wr32(p, 12, -1); return 1; }
COPYIN(BACnetCopyObjPropReferenceObjID, 0, 8)
COPYALL(BACnetCopyObjPropReference, 16)
INPLACE(BACnetGetObjPropReferenceObjIDPtr, 0)
SET32(BACnetSetObjPropReferencePropID, int, 8)
GET32(BACnetGetObjPropReferencePropID, int, 8)
SET32(BACnetSetObjPropReferenceIndex, int, 12)
GET32(BACnetGetObjPropReferenceIndex, int, 12)
/* BACnetAddressBinding (32): device object id @0, address @8 */
API u8 BACnetInitAddressBinding(void *p, void *oid, void *addr) { memset(p, 0, 32); if (oid) memcpy(p, oid, 8); if (addr) memcpy(AT(p, 8), addr, SZ_ADDR); return 1; }
COPYIN(BACnetSetAdrBindingObjectID, 0, 8)
INPLACE(BACnetGetAdrBindingObjectIDPtr, 0)
COPYIN(BACnetSetAdrBindingAddress, 8, SZ_ADDR)
INPLACE(BACnetGetAdrBindingAddressPtr, 8)
COPYALL(BACnetCopyAddressBinding, 32)

/* BACnetDevObjReference (17): object id @0, device present @8, device id @9 */
API u8 BACnetInitDevObjReference(void *p, void *oid) { memset(p, 0, 17); if (oid) memcpy(p, oid, 8); return 1; }
COPYIN(BACnetCopyDevObjReferenceObjID, 0, 8)
INPLACE(BACnetGetDevObjReferenceObjIDPtr, 0)
GET8(BACnetIsDevObjReferenceDevPresent, 8)
INPLACE(BACnetGetDevObjReferenceDevPtr, 9)
API u8 BACnetCopyDevObjReferenceDevice(void *p, void *dev) { if (dev) { memcpy(AT(p, 9), dev, 8); *AT(p, 8) = 1; } else *AT(p, 8) = 0; return 1; }
COPYALL(BACnetCopyDevObjReference, 17)

/* ---------------- network port tables ---------------- */
/* BACnetRouterEntry (29): network @0 (16 bits), MAC length @2, MAC @3 (up to 18), status @21,
 * performance index @25, performance index present @26 */
API u8 BACnetInitRouterEntry(void *p, u8 len, void *mac, u8 perf, u8 perfPresent, int status, uint16_t net)
{
    memset(p, 0, 29); if (len > 18) len = 18;
    wr16(p, 0, (int16_t)net); *AT(p, 2) = len; if (mac) memcpy(AT(p, 3), mac, len);
    wr32(p, 21, status); *AT(p, 25) = perf; *AT(p, 26) = perfPresent != 0;
    return 1;
}
GET16(BACnetGetRouterEntryNetwork, uint16_t, 0)
GET8(BACnetGetRouterEntryLen, 2)
INPLACE(BACnetGetRouterEntryMacPtr, 3)
GET32(BACnetGetRouterEntryStatus, int, 21)
GET8(BACnetGetRouterEntryPerformanceIndex, 25)
GET8(BACnetGetRouterEntryPerformanceIndexPresent, 26)
COPYALL(BACnetCloneRouterEntry, 29)
/* BACnetVMACEntry (42): virtual MAC length @0, virtual MAC @1 (up to 20), native MAC length @21,
 * native MAC @22 (up to 20) */
API u8 BACnetInitVMACEntry(void *p, u8 vlen, void *vmac, u8 nlen, void *nmac)
{
    memset(p, 0, 42); if (vlen > 20) vlen = 20; if (nlen > 20) nlen = 20;
    *AT(p, 0) = vlen; if (vmac) memcpy(AT(p, 1), vmac, vlen);
    *AT(p, 21) = nlen; if (nmac) memcpy(AT(p, 22), nmac, nlen);
    return 1;
}
GET8(BACnetGetVMACEntryLenVirtualMacAddress, 0)
INPLACE(BACnetGetVMACEntryVirtualMacAddressPtr, 1)
GET8(BACnetGetVMACEntryLenNativeMacAddress, 21)
INPLACE(BACnetGetVMACEntryNativeMacAddressPtr, 22)
COPYALL(BACnetCloneVMACEntry, 42)

/* ---------------- ReadRange (no wrapper of BACnet.Access declares these yet) ----------------
 * BACnetReadRangeInfo (48): object id @0, property @8, index @12, range @16 (0 none, 1 by position,
 * 2 by sequence number, 3 by time), reference index/sequence @20, reference time @24 (15), count @39 */
API u8 BACnetInitReadRangeInfo(void *p, void *oid, int prop) { memset(p, 0, 48); if (oid) memcpy(p, oid, 8); wr32(p, 8, prop); wr32(p, 12, -1); return 1; }
API u8 BACnetSetReadRangeInfoPosRange(void *p, int ref, int count) { wr32(p, 16, 1); wr32(p, 20, ref); wr32(p, 39, count); return 1; }
API u8 BACnetSetReadRangeInfoSeqRange(void *p, uint32_t seq, int count) { wr32(p, 16, 2); wr32(p, 20, (int32_t)seq); wr32(p, 39, count); return 1; }
API u8 BACnetSetReadRangeInfoTimeRange(void *p, void *dt, int count) { wr32(p, 16, 3); if (dt) memcpy(AT(p, 24), dt, 15); wr32(p, 39, count); return 1; }
GET32(BACnetGetReadRangeInfoType, int, 16)
GET32(BACnetGetReadRangeInfoRefIndex, int, 20)
GET32(BACnetGetReadRangeInfoSeqNumber, uint32_t, 20)
INPLACE(BACnetGetReadRangeInfoRefTimePtr, 24)
GET32(BACnetGetReadRangeInfoCount, int, 39)
INPLACE(BACnetGetReadRangeInfoObjectIDPtr, 0)
GET32(BACnetGetReadRangeInfoPropID, int, 8)
SET32(BACnetSetReadRangeInfoIndex, int, 12)
/* BACnetReadRangeResult (80): object id @0, property @8, index @12, result flags @16 (bit string:
 * first item, last item, more items), items @52 (contents of log records), first sequence @76 */
API u8 BACnetInitReadRangeResult(void *p) { memset(p, 0, 80); wr32(p, 12, -1); BACnetInitBitString(AT(p, 16), 3); BACnetInitContentsToBuf(AT(p, 52), NULL, 0); return 1; }
INPLACE(BACnetGetReadRangeResultFlagsPtr, 16)
INPLACE(BACnetGetReadRangeResultItemsPtr, 52)
GET32(BACnetGetReadRangeResultFirstSeqNumber, uint32_t, 76)
INPLACE(BACnetGetReadRangeResultObjectIDPtr, 0)
GET32(BACnetGetReadRangeResultPropID, int, 8)

/* ---------------- event notifications ---------------- */
/* BACnetEventNotifInfo (38): initiating device @0, object @8, mandatory part @16 (handle),
 * message text @20 (string), conditional part @34 (handle, 0 when absent: ack notifications) */
API u8 BACnetInitEventInfo(void *p, void *dev, void *obj, void *mand)
{
    memset(p, 0, 38);
    if (dev) memcpy(p, dev, 8);
    if (obj) memcpy(AT(p, 8), obj, 8);
    if (mand) memcpy(sub(p, 16, 36), mand, 36);
    BACnetInitString(AT(p, 20));
    return 1;
}
COPYIN(BACnetCopyEventInfoInitDevice, 0, 8)
COPYIN(BACnetCopyEventInfoInitObject, 8, 8)
API u8 BACnetCloneEventInfoMessageText(void *p, void *s) { return BACnetCloneString(AT(p, 20), s); }
API u8 BACnetCloneEventInfoMandParams(void *p, void *m) { if (m) memcpy(sub(p, 16, 36), m, 36); return 1; }
API u8 BACnetCloneEventInfoCondParams(void *p, void *c) { if (c) memcpy(sub(p, 34, 102), c, 102); else wr32(p, 34, 0); return 1; }
API u8 BACnetCloneEventInfo(void *d, void *s)
{
    memmove(d, s, 38);
    BACnetCloneString(AT(d, 20), AT(s, 20));
    if (rdp(s, 16)) { void *m = rdp(s, 16); wr32(d, 16, 0); memcpy(sub(d, 16, 36), m, 36); }
    if (rdp(s, 34)) { void *c = rdp(s, 34); wr32(d, 34, 0); memcpy(sub(d, 34, 102), c, 102); }
    return 1;
}
INPLACE(BACnetGetEventInfoInitDevicePtr, 0)
INPLACE(BACnetGetEventInfoInitObjectPtr, 8)
INPLACE(BACnetGetEventInfoMessageTextPtr, 20)
SUBPTR(BACnetGetEventInfoMandParamsPtr, 16, 36)
GETP(BACnetGetEventInfoCondParamsPtr, 34)
/* BACnetENMandatory (36): process @0, time stamp @4 (19), class @23, priority @27, event type @28, notify type @32 */
API u8 BACnetInitENMandatory(void *p, uint32_t proc, void *stamp, uint32_t cls, u8 prio, int type, int notify)
{
    memset(p, 0, 36); wr32(p, 0, (int32_t)proc);
    if (stamp) memcpy(AT(p, 4), stamp, 19);
    wr32(p, 23, (int32_t)cls); *AT(p, 27) = prio; wr32(p, 28, type); wr32(p, 32, notify);
    return 1;
}
COPYIN(BACnetCopyENMandatoryStamp, 4, 19)
COPYALL(BACnetCopyENMandatory, 36)
INPLACE(BACnetGetENMandatoryStampPtr, 4)
SET32(BACnetSetENMandatoryProcessID, uint32_t, 0)
GET32(BACnetGetENMandatoryProcessID, uint32_t, 0)
SET32(BACnetSetENMandatoryNotClass, uint32_t, 23)
GET32(BACnetGetENMandatoryNotClass, uint32_t, 23)
SET8(BACnetSetENMandatoryPriority, 27)
GET8(BACnetGetENMandatoryPriority, 27)
SET32(BACnetSetENMandatoryEventType, int, 28)
GET32(BACnetGetENMandatoryEventType, int, 28)
SET32(BACnetSetENMandatoryNotifyType, int, 32)
GET32(BACnetGetENMandatoryNotifyType, int, 32)
