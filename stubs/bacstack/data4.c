/*
 * Stand-in for the vendor's native BACnet stack (bacaccess.dll / BACAccess.dll), written for this
 * project: schedule and calendar values (time-values, daily schedules, special events, calendar
 * entries, date ranges, week-n-days) and the deep copy the stand-in devices keep of them.
 */
#include "bacstack.h"

/* BACnetTimeValue (28): time @0, value contents @4 */
API u8 BACnetInitTimeValue(void *p, void *t, void *v)
{
    memset(p, 0, 28);
    if (t) memcpy(p, t, SZ_TIME);
    if (v) BACnetCloneContents(AT(p, 4), v); else BACnetInitContentsToBuf(AT(p, 4), NULL, 0);
    return 1;
}
COPYIN(BACnetCopyTimeValueTime, 0, SZ_TIME)
API u8 BACnetCloneTimeValue(void *d, void *s) { memcpy(d, s, SZ_TIME); return BACnetCloneContents(AT(d, 4), AT(s, 4)); }
API u8 BACnetCloneTimeValueValue(void *p, void *c) { return BACnetCloneContents(AT(p, 4), c); }
INPLACE(BACnetGetTimeValueTimePtr, 0)
INPLACE(BACnetGetTimeValueValuePtr, 4)
/* BACnetDailySchedule (8): time-values @0 (28 each), count @4 */
API u8 BACnetInitDailySchedule(void *p) { memset(p, 0, 8); return 1; }
API u8 BACnetSetDailyScheduleEntries(void *p, void *e, int16_t n) { wrp(p, 0, e); wr16(p, 4, n); return 1; }
API void *BACnetGetDailyScheduleEntryPtr(void *p, int16_t i) { u8 *e = rdp(p, 0); return (e && i >= 0 && i < rd16(p, 4)) ? e + 28 * i : NULL; }
GET16(BACnetGetDailyScheduleCount, int16_t, 4)
static void *clone_values(void *src, int n)          /* time-values with their own contents */
{
    if (!src || n <= 0) return NULL;
    uint32_t h; u8 *b = h_alloc(28 * n, &h);
    for (int i = 0; i < n; i++) BACnetCloneTimeValue(b + 28 * i, (u8 *)src + 28 * i);
    return b;
}
API u8 BACnetCloneDailySchedule(void *d, void *s) { int n = rd16(s, 4); void *e = clone_values(rdp(s, 0), n); memset(d, 0, 8); wrp(d, 0, e); wr16(d, 4, (int16_t)n); return 1; }
/* BACnetWeekAndDay (12): month @0, week of month @4, day of week @8 */
API u8 BACnetInitWeekNDay(void *p, int m, int w, int d) { wr32(p, 0, m); wr32(p, 4, w); wr32(p, 8, d); return 1; }
COPYALL(BACnetCopyWeekNDay, 12)
SET32(BACnetSetWeekNDayMonth, int, 0)
GET32(BACnetGetWeekNDayMonth, int, 0)
SET32(BACnetSetWeekNDayWeek, int, 4)
GET32(BACnetGetWeekNDayWeek, int, 4)
SET32(BACnetSetWeekNDayDay, int, 8)
GET32(BACnetGetWeekNDayDay, int, 8)
/* BACnetDateRange (22): start date @0, end date @11 */
API u8 BACnetInitDateRange(void *p) { BACnetInitDate(p, 0xFFFF, 255, 255); BACnetInitDate(AT(p, 11), 0xFFFF, 255, 255); return 1; }
API u8 BACnetSetDateRangeStartDate(void *p, uint16_t y, int m, u8 d) { return BACnetInitDate(p, y, m, d); }
API u8 BACnetSetDateRangeEndDate(void *p, uint16_t y, int m, u8 d) { return BACnetInitDate(AT(p, 11), y, m, d); }
COPYIN(BACnetCopyDateRangeStartDate, 0, SZ_DATE)
COPYIN(BACnetCopyDateRangeEndDate, 11, SZ_DATE)
COPYALL(BACnetCopyDateRange, 22)
INPLACE(BACnetGetDateRangeStartDatePtr, 0)
INPLACE(BACnetGetDateRangeEndDatePtr, 11)
/* BACnetCalendarEntry (26): tag @0 (0 date, 1 date range, 2 week-n-day), value @4 */
API u8 BACnetInitCalEntryDate(void *p, void *d) { memset(p, 0, 26); wr32(p, 0, 0); if (d) memcpy(AT(p, 4), d, SZ_DATE); return 1; }
API u8 BACnetInitCalEntryDateRange(void *p, void *r) { memset(p, 0, 26); wr32(p, 0, 1); if (r) memcpy(AT(p, 4), r, 22); return 1; }
API u8 BACnetInitCalEntryWeekNDay(void *p, void *w) { memset(p, 0, 26); wr32(p, 0, 2); if (w) memcpy(AT(p, 4), w, 12); return 1; }
GET32(BACnetGetCalEntryTag, int, 0)
INPLACE(BACnetGetCalEntryDatePtr, 4)
INPLACE(BACnetGetCalEntryDateRangePtr, 4)
INPLACE(BACnetGetCalEntryWeekNDayPtr, 4)
COPYALL(BACnetCopyCalEntry, 26)
/* BACnetSpecialEvent (39): tag @0 (0 calendar entry, 1 calendar reference), entry @1 (26) or
 * calendar object id @1, count @27, time-values @29, priority @33 */
static u8 spec_init(void *p, int tag, const void *what, int size, void *e, int16_t n, u8 prio)
{
    memset(p, 0, 39); *AT(p, 0) = (u8)tag;
    if (what) memcpy(AT(p, 1), what, size);
    wr16(p, 27, n); wrp(p, 29, e); *AT(p, 33) = prio;
    return 1;
}
API u8 BACnetInitSpecEventCalEntry(void *p, void *ce, void *e, int16_t n, u8 prio) { return spec_init(p, 0, ce, 26, e, n, prio); }
API u8 BACnetInitSpecEventCalRef(void *p, void *oid, void *e, int16_t n, u8 prio) { return spec_init(p, 1, oid, 8, e, n, prio); }
API int BACnetGetSpecEventTag(void *p) { return *AT(p, 0); }
INPLACE(BACnetGetSpecEventCalEntryPtr, 1)
INPLACE(BACnetGetSpecEventCalRefPtr, 1)
GET16(BACnetGetSpecEventCount, int16_t, 27)
GET8(BACnetGetSpecEventPriority, 33)
SET8(BACnetSetSpecEventPriority, 33)
API u8 BACnetCopySpecEventCalEntry(void *p, void *ce) { *AT(p, 0) = 0; if (ce) memcpy(AT(p, 1), ce, 26); return 1; }
API u8 BACnetCopySpecEventCalRef(void *p, void *oid) { *AT(p, 0) = 1; if (oid) memcpy(AT(p, 1), oid, 8); return 1; }
API u8 BACnetCloneSpecEvent(void *d, void *s) { int n = rd16(s, 27); void *e = clone_values(rdp(s, 29), n); memmove(d, s, 39); wrp(d, 29, e); return 1; }
API void *BACnetGetSpecEventEntryPtr(void *p, int16_t i) { u8 *e = rdp(p, 29); return (e && i >= 0 && i < rd16(p, 27)) ? e + 28 * i : NULL; }
API u8 BACnetSetSpecEventEntries(void *p, void *e, uint16_t n) { wrp(p, 29, e); wr16(p, 27, (int16_t)n); return 1; }

/* a value kept by a stand-in device owns everything it points at */
void value_own(int type, int n, u8 *data)
{
    int el = tagged_size(type);
    for (int i = 0; i < n; i++) {
        u8 *v = data + el * i;
        switch (type) {
        case DT_STRING: BACnetCloneString(v, v); break;
        case DT_DAILY_SCHEDULE: BACnetCloneDailySchedule(v, v); break;
        case DT_SPECIAL_EVENT: BACnetCloneSpecEvent(v, v); break;
        case DT_PRIORITY_VALUE: if (rd32(v, 0) == DT_STRING) BACnetCloneString(v + 4, v + 4); break;
        case DT_OCTETS: {
            int k = rd32(v, 8); const void *src = rdp(v, 0); uint32_t h;
            void *copy = h_alloc(k, &h); if (src && k) memcpy(copy, src, k);
            wr32(v, 0, (int32_t)h); wr32(v, 4, k);
            break; }
        }
    }
}

/* BACnetRecipient (28): tag @0 (0 device, 1 address, 2 none), device object id or address @4 */
API u8 BACnetInitRecipientDevice(void *p, void *oid) { memset(p, 0, 28); if (oid) memcpy(AT(p, 4), oid, 8); return 1; }
API u8 BACnetInitRecipientAddress(void *p, void *a) { memset(p, 0, 28); wr32(p, 0, 1); if (a) memcpy(AT(p, 4), a, SZ_ADDR); return 1; }
API u8 BACnetInitRecipientNull(void *p) { memset(p, 0, 28); wr32(p, 0, 2); return 1; }
COPYALL(BACnetCopyRecipient, 28)
GET32(BACnetGetRecipientTag, int, 0)
INPLACE(BACnetGetRecipientDevicePtr, 4)
INPLACE(BACnetGetRecipientAddressPtr, 4)
/* BACnetDestination (113): valid days @0 (bit string), from @36, to @40, recipient @44 (28),
 * process @72, confirmed @76, transitions @77 (bit string) */
API u8 BACnetInitDestination(void *p, void *from, void *to, void *rcpt, uint32_t proc, u8 conf)
{
    memset(p, 0, 113);
    BACnetInitBitString(p, 7); for (int i = 0; i < 7; i++) BACnetSetBitStringBit(p, i, 1);
    if (from) memcpy(AT(p, 36), from, SZ_TIME);
    if (to) memcpy(AT(p, 40), to, SZ_TIME); else BACnetInitTime(AT(p, 40), 23, 59, 59, 99);
    if (rcpt) memcpy(AT(p, 44), rcpt, 28); else BACnetInitRecipientNull(AT(p, 44));
    wr32(p, 72, (int32_t)proc); *AT(p, 76) = conf;
    BACnetInitBitString(AT(p, 77), 3); for (int i = 0; i < 3; i++) BACnetSetBitStringBit(AT(p, 77), i, 1);
    return 1;
}
COPYALL(BACnetCopyDestination, 113)
COPYIN(BACnetCopyDestinationDays, 0, SZ_BITS)
COPYIN(BACnetCopyDestinationFromTime, 36, SZ_TIME)
COPYIN(BACnetCopyDestinationToTime, 40, SZ_TIME)
COPYIN(BACnetCopyDestinationRecipient, 44, 28)
COPYIN(BACnetCopyDestinationTransBits, 77, SZ_BITS)
INPLACE(BACnetGetDestinationDaysPtr, 0)
INPLACE(BACnetGetDestinationFromTimePtr, 36)
INPLACE(BACnetGetDestinationToTimePtr, 40)
INPLACE(BACnetGetDestinationRecipientPtr, 44)
INPLACE(BACnetGetDestinationTransBitsPtr, 77)
SET32(BACnetSetDestinationProcessID, int, 72)
GET32(BACnetGetDestinationProcessID, int, 72)
SET8(BACnetSetDestinationConfFlag, 76)
GET8(BACnetGetDestinationConfFlag, 76)
/* BACnetDevObjPropReference (25): object id @0, property @8, index @12, device present @16, device id @17 */
API u8 BACnetInitDevObjPropReference(void *p, void *oid, int prop) { memset(p, 0, 25); if (oid) memcpy(p, oid, 8); wr32(p, 8, prop); wr32(p, 12, -1); return 1; }
COPYIN(BACnetCopyDevObjPropReferenceObjID, 0, 8)
API u8 BACnetCopyDevObjPropReferenceDevice(void *p, void *dev) { if (dev) { memcpy(AT(p, 17), dev, 8); *AT(p, 16) = 1; } else *AT(p, 16) = 0; return 1; }
COPYALL(BACnetCopyDevObjPropReference, 25)
INPLACE(BACnetGetDevObjPropReferenceObjIDPtr, 0)
INPLACE(BACnetGetDevObjPropReferenceDevPtr, 17)
SET32(BACnetSetDevObjPropReferencePropID, int, 8)
GET32(BACnetGetDevObjPropReferencePropID, int, 8)
SET32(BACnetSetDevObjPropReferenceIndex, int, 12)
GET32(BACnetGetDevObjPropReferenceIndex, int, 12)
GET8(BACnetIsDevObjPropReferenceDevPresent, 16)
