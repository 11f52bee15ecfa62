/*
 * Stand-in for the vendor's native BACnet stack, written for this project: the BACnet devices
 * on the "network". They are read from devices.txt (next to this library, or the file named by
 * BACSTACK_DEVICES) and live in memory; the services below answer from them and change them.
 *
 * devices.txt, one item a line ('#' starts a comment):
 *   device <instance> vendor=<id> address=<ip>:<port> maxapdu=<n> segmentation=<0..3> [password=<text>]
 *          [bdt=<ip>:<port>/<mask>,...] [fdt=<ip>:<port>/<time-to-live>/<remaining>,...]
 *   object <type>:<instance>                    an object of the last device
 *   [*]<property-id> <kind> <value...>          a property of the last object; '*' = writable
 * kinds: null bool uint int real double enum str oct(hex) bits(0/1...) date(yyyy-mm-dd)
 *        time(hh:mm:ss) oid(type:instance) stamp(a time stamp: hh:mm:ss a time, yyyy-mm-ddThh:mm:ss
 *        a date-time, else a sequence number), and arrays uint[] enum[] real[] oid[] str[] stamp[]
 *        ('|' between strings); 'prio' makes an empty Priority-Array; each
 *        'log <date> <time> <real|bool|enum|uint|int|status> <value>' line adds a record to a trend
 *        log's buffer, each 'evlog <date> <time> <status|timechange> <value>' one to an event log's.
 *        Each 'logm <date> <time> <kind> <value> [<kind> <value>...]' line adds a record to a trend
 *        log multiple's buffer, one value per logged property.
 *   file <hex>                                  the contents of the last (file) object
 * schedules: '<id> week <day>|<day>|... (Monday first)' with a day as 'hh:mm=value,...' (a value
 * with '.' is real, 'null' is null, else enumerated); each '<id> except <date> <priority> <day>'
 * line adds a special event; '<id> dates <date>[..<date>] ...' is a calendar's date list;
 * '<id> range <date> <date>' a date range; '<id> refs [device:]type:instance.property ...' lists
 * device-object-property references; '<id> recipients <device> <process> <confirmed 0/1> ...'
 * lists destinations (every day, all day, all transitions); '<id> bindings <device>@<ip>:<port> ...'
 * lists device address bindings; '<id> objrefs [device:]type:instance ...' device-object
 * references; '<id> routes <network>/<router MAC hex> ...' a routing table (routers available);
 * '<id> vmacs <virtual MAC hex>/<native MAC hex> ...' a VMAC table.
 * Object-Identifier, Object-Type, the device's Object-List and every Property-List are made here.
 */
#define _GNU_SOURCE
#include "bacstack.h"
#include <stdio.h>
#include <ctype.h>
#include <time.h>
#include <dlfcn.h>
#include <arpa/inet.h>

Dev *devices, *local;
static char passwords[64][32];
#define PROP_FILE_DATA (-2)   /* the bytes of a file object */

static int parse_values(const char *kind, char *txt, int *type, u8 **out, int *n)
{
    int arr = strstr(kind, "[]") != NULL, cap = 0, size = 0, el;
    char k[16]; snprintf(k, sizeof k, "%.*s", (int)strcspn(kind, "["), kind);
    struct { const char *k; int t; } map[] = { {"null", DT_NULL}, {"bool", DT_BOOL}, {"uint", DT_UNSIGNED}, {"int", DT_SIGNED},
        {"real", DT_REAL}, {"double", DT_DOUBLE}, {"enum", DT_ENUM}, {"str", DT_STRING}, {"oct", DT_OCTETS}, {"bits", DT_BITS},
        {"date", DT_DATE}, {"time", DT_TIME}, {"oid", DT_OBJID}, {"stamp", DT_TIMESTAMP}, {"file", DT_OCTETS} };
    *type = -1;
    for (unsigned i = 0; i < sizeof map / sizeof *map; i++) if (!strcmp(k, map[i].k)) *type = map[i].t;
    if (*type < 0) return -1;
    el = tagged_size(*type); *n = 0; *out = NULL;
    char *save = NULL, *tok;
    const char *sep = (*type == DT_STRING) ? (arr ? "|" : "\n") : " \t";
    for (tok = strtok_r(txt, sep, &save); tok || (*n == 0 && *type == DT_NULL); tok = strtok_r(NULL, sep, &save)) {
        if (*n >= cap) { cap = cap ? cap * 2 : 8; *out = realloc(*out, cap * el); }
        u8 *v = *out + *n * el; memset(v, 0, el);
        switch (*type) {
        case DT_NULL: break;
        case DT_BOOL: wr32(v, 0, !strcmp(tok, "true") || !strcmp(tok, "1")); break;
        case DT_UNSIGNED: case DT_ENUM: wr32(v, 0, (int32_t)strtoul(tok, 0, 0)); break;
        case DT_SIGNED: wr32(v, 0, (int32_t)strtol(tok, 0, 0)); break;
        case DT_REAL: wrf(v, 0, strtof(tok, 0)); break;
        case DT_DOUBLE: wrd(v, 0, strtod(tok, 0)); break;
        case DT_STRING: while (*tok == ' ') tok++; string_set(v, tok); break;
        case DT_OCTETS: {
            int len = (int)strlen(tok) / 2; uint32_t h; u8 *b = h_alloc(len, &h);
            for (int i = 0; i < len; i++) { unsigned x; sscanf(tok + 2 * i, "%2x", &x); b[i] = (u8)x; }
            wr32(v, 0, (int32_t)h); wr32(v, 4, len); wr32(v, 8, len); break; }
        case DT_BITS: { int len = (int)strlen(tok); BACnetInitBitString(v, len);
            for (int i = 0; i < len; i++) BACnetSetBitStringBit(v, i, tok[i] == '1');
            break; }
        case DT_DATE: { int y, m, d; sscanf(tok, "%d-%d-%d", &y, &m, &d); BACnetInitDate(v, (uint16_t)y, m, (u8)d); break; }
        case DT_TIME: { int h = 0, m = 0, s = 0; sscanf(tok, "%d:%d:%d", &h, &m, &s); BACnetInitTime(v, (u8)h, (u8)m, (u8)s, 0); break; }
        case DT_OBJID: { int t, i; sscanf(tok, "%d:%d", &t, &i); BACnetInitObjectID(v, t, i); break; }
        case DT_TIMESTAMP: {
            int y = 0, mo = 0, d = 0, h = 0, mi = 0, se = 0; u8 dt[15];
            if (sscanf(tok, "%d-%d-%dT%d:%d:%d", &y, &mo, &d, &h, &mi, &se) >= 3) {
                struct tm day = { .tm_year = y - 1900, .tm_mon = mo - 1, .tm_mday = d, .tm_hour = 12 };
                timegm(&day);                            /* a device stamps with the weekday (1 = Monday) */
                BACnetInitDate(dt, (uint16_t)y, mo, (u8)d); wr32(dt, 7, day.tm_wday ? day.tm_wday : 7);
                BACnetInitTime(dt + SZ_DATE, (u8)h, (u8)mi, (u8)se, 0);
                BACnetInitTimeStampDateTime(v, dt);
            } else if (sscanf(tok, "%d:%d:%d", &h, &mi, &se) >= 2) {
                BACnetInitTime(dt, (u8)h, (u8)mi, (u8)se, 0); BACnetInitTimeStampTime(v, dt);
            } else BACnetInitTimeStampSeqNumber(v, (uint32_t)strtoul(tok, 0, 0));
            break; }
        }
        (*n)++; size += el;
        if (*type == DT_NULL) break;
    }
    (void)size;
    return arr;
}

Prop *prop_find(Obj *o, int id) { for (Prop *p = o ? o->props : NULL; p; p = p->next) if (p->id == id) return p; return NULL; }
Prop *prop_set(Obj *o, int id, int type, int n, const void *data, int size)
{
    Prop *p = prop_find(o, id);
    if (!p) {
        p = calloc(1, sizeof *p); p->id = id;
        Prop **t = &o->props; while (*t) t = &(*t)->next; *t = p;
    }
    p->data = realloc(p->data, size ? size : 4);
    if (size) memcpy(p->data, data, size);
    p->type = type; p->n = n; p->size = size;
    if (size) value_own(type, n, p->data);
    return p;
}
Obj *obj_find(Dev *d, int type, int inst) { for (Obj *o = d ? d->objs : NULL; o; o = o->next) if (o->type == type && o->inst == inst) return o; return NULL; }
Dev *dev_by_mac(const u8 *mac, int len)
{
    for (Dev *d = devices; d; d = d->next) if (len == 6 && !memcmp(d->mac, mac, 6)) return d;
    return NULL;
}
Obj *obj_add(Dev *d, int type, int inst)
{
    Obj *o = calloc(1, sizeof *o); o->type = type; o->inst = inst;
    Obj **t = &d->objs; while (*t) t = &(*t)->next; *t = o;
    u8 id[8]; BACnetInitObjectID(id, type, inst);
    prop_set(o, PROP_OBJECT_IDENTIFIER, DT_OBJID, 1, id, 8);
    int32_t t32 = type; prop_set(o, PROP_OBJECT_TYPE, DT_ENUM, 1, &t32, 4);
    return o;
}

/* one record of a trend log or event log buffer */
static void log_add(Obj *o, int id, int ev, char *txt)
{
    char date[16] = "", time[16] = "", kind[16] = "", val[64] = "";
    sscanf(txt, "%15s %15s %15s %63s", date, time, kind, val);
    u8 dt[15], rec[96] = {0}, bits[SZ_BITS];
    int y = 0, mo = 0, d = 0, h = 0, mi = 0, se = 0;
    sscanf(date, "%d-%d-%d", &y, &mo, &d); sscanf(time, "%d:%d:%d", &h, &mi, &se);
    BACnetInitDate(dt, (uint16_t)y, mo, (u8)d); BACnetInitTime(dt + 11, (u8)h, (u8)mi, (u8)se, 0);
    BACnetInitBitString(bits, (int)strlen(val));
    for (int i = 0; val[i]; i++) BACnetSetBitStringBit(bits, i, val[i] == '1');
    if (ev) {
        if (!strcmp(kind, "status")) BACnetInitEventLogRecordLogStatus(rec, dt, bits);
        else BACnetInitEventLogRecordTimeChange(rec, dt, strtof(val, 0));
    } else if (!strcmp(kind, "real")) BACnetInitLogRecordRealValue(rec, dt, strtof(val, 0));
    else if (!strcmp(kind, "bool")) BACnetInitLogRecordBoolValue(rec, dt, !strcmp(val, "true"));
    else if (!strcmp(kind, "enum")) BACnetInitLogRecordEnumValue(rec, dt, atoi(val));
    else if (!strcmp(kind, "uint")) BACnetInitLogRecordUnsignedValue(rec, dt, (uint32_t)strtoul(val, 0, 0));
    else if (!strcmp(kind, "int")) BACnetInitLogRecordSignedValue(rec, dt, atoi(val));
    else BACnetInitLogRecordLogStatus(rec, dt, bits);
    int el = ev ? 61 : 96;
    Prop *p = prop_find(o, id);
    int n = p ? p->n : 0;
    u8 *all = malloc(el * (n + 1));
    if (n) memcpy(all, p->data, el * n);
    memcpy(all + el * n, rec, el);
    prop_set(o, id, ev ? DT_EVENT_LOG_RECORD : DT_LOG_RECORD, n + 1, all, el * (n + 1));
    free(all);
    uint32_t cnt = (uint32_t)(n + 1);
    prop_set(o, PROP_RECORD_COUNT, DT_UNSIGNED, 1, &cnt, 4);
    prop_set(o, PROP_TOTAL_RECORD_COUNT, DT_UNSIGNED, 1, &cnt, 4);
}

/* one record of a trend log multiple's buffer: the values of its logged properties, in the order
 * of its Log-Device-Object-Property */
static void logm_add(Obj *o, int id, char *txt)
{
    char date[16] = "", time[16] = "", kind[16], val[64];
    int used = 0, y = 0, mo = 0, d = 0, h = 0, mi = 0, se = 0, k = 0;
    sscanf(txt, "%15s %15s %n", date, time, &used);
    sscanf(date, "%d-%d-%d", &y, &mo, &d); sscanf(time, "%d:%d:%d", &h, &mi, &se);
    uint32_t hi; u8 *items = h_alloc(28 * 16, &hi), dt[15], data[8], rec[59];
    for (txt += used; k < 16 && sscanf(txt, "%15s %63s %n", kind, val, &used) == 2; txt += used, k++) {
        u8 *it = items + 28 * k;
        if (!strcmp(kind, "real")) BACnetInitLogDataItemReal(it, strtof(val, 0));
        else if (!strcmp(kind, "bool")) BACnetInitLogDataItemBool(it, !strcmp(val, "true"));
        else if (!strcmp(kind, "enum")) BACnetInitLogDataItemEnum(it, atoi(val));
        else if (!strcmp(kind, "uint")) BACnetInitLogDataItemUnsigned(it, (uint32_t)strtoul(val, 0, 0));
        else BACnetInitLogDataItemInteger(it, atoi(val));
    }
    BACnetInitDate(dt, (uint16_t)y, mo, (u8)d); BACnetInitTime(dt + 11, (u8)h, (u8)mi, (u8)se, 0);
    BACnetSetLogDataItems(data, items, (uint32_t)k);
    BACnetInitLogMultiRecordLogData(rec, dt, data);
    Prop *p = prop_find(o, id);
    int n = p ? p->n : 0;
    u8 *all = malloc(59 * (n + 1));
    if (n) memcpy(all, p->data, 59 * n);
    memcpy(all + 59 * n, rec, 59);
    prop_set(o, id, DT_LOG_MULTIPLE_RECORD, n + 1, all, 59 * (n + 1));
    free(all);
    uint32_t cnt = (uint32_t)(n + 1);
    prop_set(o, PROP_RECORD_COUNT, DT_UNSIGNED, 1, &cnt, 4);
    prop_set(o, PROP_TOTAL_RECORD_COUNT, DT_UNSIGNED, 1, &cnt, 4);
}

/* the time-values of one day: 'hh:mm=value,...' */
static u8 *day_values(char *txt, int *n)
{
    u8 *tv = NULL; *n = 0;
    char *save = NULL;
    for (char *e = strtok_r(txt, ",", &save); e; e = strtok_r(NULL, ",", &save)) {
        int h = 0, m = 0; char val[32] = "";
        if (sscanf(e, " %d:%d=%31s", &h, &m, val) < 3) continue;
        tv = realloc(tv, 28 * (*n + 1));
        u8 t[SZ_TIME], c[SZ_CONTENTS]; BACnetInitTime(t, (u8)h, (u8)m, 0, 0);
        BACnetInitContentsToBuf(c, NULL, 0);
        if (!strcmp(val, "null")) BACnetSetContentsNull(c);
        else if (strchr(val, '.')) BACnetSetContentsReal(c, strtof(val, 0));
        else BACnetSetContentsEnum(c, atoi(val));
        BACnetInitTimeValue(tv + 28 * (*n)++, t, c);
    }
    return tv;
}
static void parse_date(const char *txt, u8 *date)
{
    int y = 0, m = 0, d = 0; sscanf(txt, "%d-%d-%d", &y, &m, &d);
    BACnetInitDate(date, (uint16_t)y, m, (u8)d);
}
/* weekly and exception schedules, date lists and date ranges */
static int schedule_value(Obj *o, int id, const char *kind, char *txt)
{
    if (!strcmp(kind, "week")) {
        u8 days[7 * 8] = {0}; char *save = NULL; int i = 0;
        for (char *day = strtok_r(txt, "|", &save); day && i < 7; day = strtok_r(NULL, "|", &save), i++) {
            int n; u8 *tv = day_values(day, &n);
            BACnetSetDailyScheduleEntries(days + 8 * i, tv, (int16_t)n);
        }
        prop_set(o, id, DT_DAILY_SCHEDULE, 7, days, sizeof days);   /* keeps its own copy */
        return 1;
    }
    if (!strcmp(kind, "except")) {
        char date[16] = ""; int prio = 16, used = 0;
        sscanf(txt, "%15s %d %n", date, &prio, &used);
        int n; u8 *tv = day_values(txt + used, &n);
        u8 d[SZ_DATE], ce[26], ev[39];
        parse_date(date, d); BACnetInitCalEntryDate(ce, d);
        BACnetInitSpecEventCalEntry(ev, ce, tv, (int16_t)n, (u8)prio);
        Prop *p = prop_find(o, id); int k = p ? p->n : 0;
        u8 *all = malloc(39 * (k + 1)); if (k) memcpy(all, p->data, 39 * k); memcpy(all + 39 * k, ev, 39);
        prop_set(o, id, DT_SPECIAL_EVENT, k + 1, all, 39 * (k + 1));
        free(all); free(tv);
        return 1;
    }
    if (!strcmp(kind, "dates")) {
        u8 *all = NULL; int k = 0; char *save = NULL;
        for (char *t = strtok_r(txt, " \t", &save); t; t = strtok_r(NULL, " \t", &save)) {
            all = realloc(all, 26 * (k + 1));
            char *dots = strstr(t, "..");
            if (dots) { u8 r[22]; *dots = 0; parse_date(t, r); parse_date(dots + 2, r + 11); BACnetInitCalEntryDateRange(all + 26 * k++, r); }
            else { u8 d[SZ_DATE]; parse_date(t, d); BACnetInitCalEntryDate(all + 26 * k++, d); }
        }
        prop_set(o, id, DT_CALENDAR_ENTRY, k, all, 26 * k);
        free(all);
        return 1;
    }
    if (!strcmp(kind, "refs")) {
        u8 *all = NULL; int k = 0; char *save = NULL;
        for (char *t = strtok_r(txt, " \t", &save); t; t = strtok_r(NULL, " \t", &save)) {
            int a = -1, b = -1, c = -1, prop = 85; u8 oid[8], dev[8];
            all = realloc(all, 25 * (k + 1));
            if (sscanf(t, "%d:%d:%d.%d", &a, &b, &c, &prop) == 4) {
                BACnetInitObjectID(oid, b, c); BACnetInitObjectID(dev, OT_DEVICE, a);
                BACnetInitDevObjPropReference(all + 25 * k, oid, prop); BACnetCopyDevObjPropReferenceDevice(all + 25 * k, dev);
            } else if (sscanf(t, "%d:%d.%d", &a, &b, &prop) == 3) {
                BACnetInitObjectID(oid, a, b); BACnetInitDevObjPropReference(all + 25 * k, oid, prop);
            } else continue;
            k++;
        }
        prop_set(o, id, DT_DEVOBJPROP_REF, k, all, 25 * k);
        free(all);
        return 1;
    }
    if (!strcmp(kind, "recipients")) {
        u8 *all = NULL; int k = 0, dev, proc, conf, used = 0;
        while (sscanf(txt, "%d %d %d %n", &dev, &proc, &conf, &used) == 3) {
            u8 oid[8], r[28]; txt += used;
            BACnetInitObjectID(oid, OT_DEVICE, dev); BACnetInitRecipientDevice(r, oid);
            all = realloc(all, 113 * (k + 1));
            BACnetInitDestination(all + 113 * k++, NULL, NULL, r, (uint32_t)proc, (u8)conf);
        }
        prop_set(o, id, DT_DESTINATION, k, all, 113 * k);
        free(all);
        return 1;
    }
    if (!strcmp(kind, "bindings")) {
        u8 *all = NULL; int k = 0, dev, port, used = 0; char ip[64];
        while (sscanf(txt, "%d@%63[^:]:%d %n", &dev, ip, &port, &used) == 3) {
            u8 oid[8], mac[6], addr[SZ_ADDR]; txt += used;
            inet_pton(AF_INET, ip, mac); mac[4] = (u8)(port >> 8); mac[5] = (u8)port;
            BACnetInitObjectID(oid, OT_DEVICE, dev); BACnetInitAddrLocal(addr, mac, 6);
            all = realloc(all, 32 * (k + 1));
            BACnetInitAddressBinding(all + 32 * k++, oid, addr);
        }
        prop_set(o, id, DT_ADDRESS_BINDING, k, all, 32 * k);
        free(all);
        return 1;
    }
    if (!strcmp(kind, "objrefs")) {   /* device-object references */
        u8 *all = NULL; int k = 0; char *save = NULL;
        for (char *t = strtok_r(txt, " \t", &save); t; t = strtok_r(NULL, " \t", &save)) {
            int a, b, c; u8 oid[8], dev[8];
            all = realloc(all, 17 * (k + 1));
            if (sscanf(t, "%d:%d:%d", &a, &b, &c) == 3) {
                BACnetInitObjectID(oid, b, c); BACnetInitObjectID(dev, OT_DEVICE, a);
                BACnetInitDevObjReference(all + 17 * k, oid); BACnetCopyDevObjReferenceDevice(all + 17 * k, dev);
            } else if (sscanf(t, "%d:%d", &a, &b) == 2) {
                BACnetInitObjectID(oid, a, b); BACnetInitDevObjReference(all + 17 * k, oid);
            } else continue;
            k++;
        }
        prop_set(o, id, 45, k, all, 17 * k);
        free(all);
        return 1;
    }
    if (!strcmp(kind, "routes") || !strcmp(kind, "vmacs")) {
        int routes = kind[0] == 'r', el = routes ? 29 : 42, k = 0, used = 0; u8 *all = NULL;
        char a[48], b[48];
        while (sscanf(txt, "%47[^/ ]/%47s %n", a, b, &used) == 2) {
            u8 x[20] = {0}, y[20] = {0}; int la = (int)strlen(a) / 2, lb = (int)strlen(b) / 2; unsigned v;
            txt += used;
            for (int i = 0; i < la && i < 20; i++) { sscanf(a + 2 * i, "%2x", &v); x[i] = (u8)v; }
            for (int i = 0; i < lb && i < 20; i++) { sscanf(b + 2 * i, "%2x", &v); y[i] = (u8)v; }
            all = realloc(all, el * (k + 1));
            if (routes) BACnetInitRouterEntry(all + el * k++, (u8)lb, y, 0, 0, 0, (uint16_t)atoi(a));
            else BACnetInitVMACEntry(all + el * k++, (u8)la, x, (u8)lb, y);
        }
        prop_set(o, id, routes ? 67 : 76, k, all, el * k);
        free(all);
        return 1;
    }
    if (!strcmp(kind, "range")) {
        char a[16] = "", b[16] = ""; u8 r[22];
        sscanf(txt, "%15s %15s", a, b); parse_date(a, r); parse_date(b, r + 11);
        prop_set(o, id, DT_DATE_RANGE, 1, r, 22);
        return 1;
    }
    return 0;
}

static const char *data_path(void)
{
    static char path[4096];
    const char *env = getenv("BACSTACK_DEVICES");
    if (env && *env) return env;
    Dl_info info;
    if (dladdr((void *)data_path, &info) && info.dli_fname) {
        snprintf(path, sizeof path, "%s", info.dli_fname);
        char *slash = strrchr(path, '/');
        if (slash) { strcpy(slash + 1, "devices.txt"); return path; }
    }
    return "devices.txt";
}

void devices_free(void)
{
    while (devices) {
        Dev *d = devices; devices = d->next;
        while (d->objs) {
            Obj *o = d->objs; d->objs = o->next;
            while (o->props) { Prop *p = o->props; o->props = p->next; free(p->data); free(p); }
            free(o);
        }
        free(d);
    }
}

void devices_load(void)
{
    devices_free();
    FILE *f = fopen(data_path(), "r");
    if (!f) return;
    char line[4096]; Dev *d = NULL; Obj *o = NULL; int ndev = 0;
    while (fgets(line, sizeof line, f)) {
        char *s = line; while (isspace((u8)*s)) s++;
        s[strcspn(s, "\r\n")] = 0;
        if (!*s || *s == '#') continue;
        if (!strncmp(s, "device ", 7)) {
            Dev *nd = calloc(1, sizeof *nd); nd->maxapdu = 1476; nd->seg = 3;
            nd->inst = atoi(s + 7);
            char *a;
            if ((a = strstr(s, "vendor="))) nd->vendor = atoi(a + 7);
            if ((a = strstr(s, "maxapdu="))) nd->maxapdu = atoi(a + 8);
            if ((a = strstr(s, "segmentation="))) nd->seg = atoi(a + 13);
            if ((a = strstr(s, "password=")) && ndev < 64) sscanf(a + 9, "%31s", passwords[ndev]);
            if ((a = strstr(s, "address="))) {
                char ip[64] = ""; int port = 47808;
                sscanf(a + 8, "%63[^:]:%d", ip, &port);
                inet_pton(AF_INET, ip, nd->mac); nd->mac[4] = (u8)(port >> 8); nd->mac[5] = (u8)port;
            }
            if ((a = strstr(s, "bdt="))) {
                char *e = a + 4;
                for (int k = 0; k < 8; k++) {
                    char ip[64], mask[64]; int port, used = 0;
                    if (sscanf(e, "%63[^:]:%d/%63[^, ]%n", ip, &port, mask, &used) < 3) break;
                    u8 *b = nd->bdt[nd->nbdt++];
                    inet_pton(AF_INET, ip, b); memcpy(b + 4, &(uint16_t){ (uint16_t)port }, 2); inet_pton(AF_INET, mask, b + 6);
                    e += used; if (*e != ',') break; e++;
                }
            }
            if ((a = strstr(s, "fdt="))) {
                char *e = a + 4;
                for (int k = 0; k < 8; k++) {
                    char ip[64]; int port, ttl, rem, used = 0;
                    if (sscanf(e, "%63[^:]:%d/%d/%d%n", ip, &port, &ttl, &rem, &used) < 4) break;
                    u8 *f = nd->fdt[nd->nfdt++];
                    inet_pton(AF_INET, ip, f); memcpy(f + 4, &(uint16_t){ (uint16_t)port }, 2);
                    wr32(f, 6, ttl); wr32(f, 10, rem);
                    e += used; if (*e != ',') break; e++;
                }
            }
            Dev **t = &devices; while (*t) t = &(*t)->next; *t = nd;
            d = nd; o = NULL; d->dcc = ndev++;   /* dcc holds the index of its password until first use */
            continue;
        }
        if (!d) continue;
        if (!strncmp(s, "object ", 7)) { int t, i; if (sscanf(s + 7, "%d:%d", &t, &i) == 2) o = obj_add(d, t, i); continue; }
        if (!o) continue;
        int writable = (*s == '*'); if (writable) s++;
        char kind[16] = ""; int id, used = 0;
        if (!strncmp(s, "file ", 5)) { id = PROP_FILE_DATA; strcpy(kind, "file"); used = 5; }
        else if (sscanf(s, "%d %15s %n", &id, kind, &used) < 2) continue;
        int type, n; u8 *vals;
        if (!strcmp(kind, "prio")) {                       /* 16 empty slots */
            u8 items[16 * 40];
            for (int i = 0; i < 16; i++) BACnetInitPriArrayItem(items + 40 * i);
            prop_set(o, id, DT_PRIORITY_VALUE, 16, items, sizeof items);
            continue;
        }
        if (!strcmp(kind, "logm")) { logm_add(o, id, s + used); continue; }
        if (!strcmp(kind, "log") || !strcmp(kind, "evlog")) { log_add(o, id, !strcmp(kind, "evlog"), s + used); continue; }
        if (schedule_value(o, id, kind, s + used)) { prop_find(o, id)->writable = writable; continue; }
        if (parse_values(kind, s + used, &type, &vals, &n) < 0) continue;
        Prop *p = prop_set(o, id, type, n, vals, n * tagged_size(type));
        p->writable = writable;
        if (id == PROP_FILE_DATA) { uint32_t len = (uint32_t)rd32(vals, 8); prop_set(o, PROP_FILE_SIZE, DT_UNSIGNED, 1, &len, 4); }
        free(vals);
    }
    fclose(f);
    for (Dev *x = devices; x; x = x->next) x->dcc = 0;   /* communication enabled */
}

static const char *dev_password(Dev *d)
{
    int i = 0; for (Dev *x = devices; x && x != d; x = x->next) i++;
    return i < 64 ? passwords[i] : "";
}

/* ---------------- services ---------------- */
#define FAIL(c, k) do { *ec = (c); *code = (k); return -1; } while (0)
Obj *dev_obj(Dev *d, int type, int inst)
{
    if (type == OT_DEVICE && inst == 4194303 && d) inst = d->inst;   /* the wildcard device instance */
    return obj_find(d, type, inst);
}
/* the lists the stack keeps itself */
static void refresh_lists(Dev *d, Obj *o)
{
    if (o->type == OT_DEVICE) {
        int n = 0; for (Obj *x = d->objs; x; x = x->next) n++;
        u8 *ids = malloc(8 * (n ? n : 1)); int i = 0;
        for (Obj *x = d->objs; x; x = x->next, i++) BACnetInitObjectID(ids + 8 * i, x->type, x->inst);
        prop_set(o, PROP_OBJECT_LIST, DT_OBJID, n, ids, 8 * n);
        free(ids);
    }
    int n = 0; for (Prop *p = o->props; p; p = p->next) if (p->id >= 0) n++;
    int32_t *ids = malloc(4 * (n + 1)); int i = 0;
    for (Prop *p = o->props; p; p = p->next)
        if (p->id >= 0 && p->id != PROP_OBJECT_IDENTIFIER && p->id != PROP_OBJECT_NAME && p->id != PROP_OBJECT_TYPE && p->id != PROP_PROPERTY_LIST)
            ids[i++] = p->id;
    prop_set(o, PROP_PROPERTY_LIST, DT_ENUM, i, ids, 4 * i);
    free(ids);
}

int svc_read(Dev *d, int otype, int oinst, int prop, int index, void *contents, int *ec, int *code)
{
    Obj *o = dev_obj(d, otype, oinst);
    if (!o) FAIL(EC_OBJECT, ERR_UNKNOWN_OBJECT);
    refresh_lists(d, o);
    Prop *p = prop_find(o, prop);
    if (!p || prop < 0) FAIL(EC_PROPERTY, ERR_UNKNOWN_PROPERTY);
    int el = tagged_size(p->type);
    if (index >= 0) {
        int isarr = p->n != 1 || prop == PROP_OBJECT_LIST || prop == PROP_PROPERTY_LIST || prop == PROP_PRIORITY_ARRAY;
        if (!isarr) FAIL(EC_PROPERTY, ERR_PROPERTY_IS_NOT_AN_ARRAY);
        if (index == 0) { uint32_t cnt = (uint32_t)p->n; contents_set(contents, DT_UNSIGNED, 1, &cnt, 4); return 0; }
        if (index > p->n) FAIL(EC_PROPERTY, ERR_INVALID_ARRAY_INDEX);
        contents_set(contents, p->type, 1, (u8 *)p->data + (index - 1) * el, el);
        return 0;
    }
    contents_set(contents, p->type, p->n, p->data, p->n * el);
    return 0;
}

/* a written value in the type the property holds (numbers convert into each other) */
static int convert(int to, int from, const u8 *src, u8 *dst)
{
    double v;
    switch (from) {
    case DT_REAL: v = rdf(src, 0); break;
    case DT_DOUBLE: v = rdd(src, 0); break;
    case DT_UNSIGNED: case DT_ENUM: v = (uint32_t)rd32(src, 0); break;
    case DT_SIGNED: v = rd32(src, 0); break;
    case DT_BOOL: v = *src != 0; break;
    default: return -1;
    }
    switch (to) {
    case DT_REAL: wrf(dst, 0, (float)v); return 0;
    case DT_DOUBLE: wrd(dst, 0, v); return 0;
    case DT_UNSIGNED: case DT_ENUM: if (v < 0) return -1; wr32(dst, 0, (int32_t)(uint32_t)v); return 0;
    case DT_SIGNED: wr32(dst, 0, (int32_t)v); return 0;
    case DT_BOOL: memset(dst, 0, 4); *dst = v != 0; return 0;
    }
    return -1;
}

/* a write to the Present-Value of a commandable object: into its slot of the Priority-Array, then
 * the value of the highest priority in use (else Relinquish-Default) becomes the Present-Value */
static int command(Obj *o, Prop *pv, int prio, int t, const u8 *src, int *ec, int *code)
{
    if (prio < 1 || prio > 16) prio = 16;
    Prop *pa = prop_find(o, PROP_PRIORITY_ARRAY), *rd = prop_find(o, PROP_RELINQUISH_DEFAULT);
    u8 *slot = (u8 *)pa->data + 40 * (prio - 1), v[8];
    if (t == DT_NULL || !src) BACnetInitPriArrayItem(slot);
    else {
        if (t == pv->type) memcpy(v, src, 4); else if (convert(pv->type, t, src, v)) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
        BACnetInitPriArrayItem(slot); wr32(slot, 0, pv->type); memcpy(slot + 4, v, 4);
    }
    for (int i = 0; i < 16; i++) {
        u8 *s = (u8 *)pa->data + 40 * i;
        if (rd32(s, 0) != DT_NULL) { memcpy(pv->data, s + 4, 4); return 0; }
    }
    if (rd) memcpy(pv->data, rd->data, 4);
    return 0;
}

static int file_resize(Dev *d, int inst, uint32_t size, int *ec, int *code);
int svc_write(Dev *d, int otype, int oinst, int prop, int index, int prio, const void *contents, int *ec, int *code)
{
    (void)prio;
    Obj *o = dev_obj(d, otype, oinst);
    if (!o) FAIL(EC_OBJECT, ERR_UNKNOWN_OBJECT);
    Prop *p = prop_find(o, prop);
    if (!p || prop < 0) FAIL(EC_PROPERTY, ERR_UNKNOWN_PROPERTY);
    if (!p->writable) FAIL(EC_PROPERTY, ERR_WRITE_ACCESS_DENIED);
    int t = contents_type(contents), n = contents_count(contents), el = tagged_size(p->type);
    const u8 *src = contents_buf(contents);
    Prop *pa = prop_find(o, PROP_PRIORITY_ARRAY);
    if (prop == PROP_PRESENT_VALUE && pa && pa->type == DT_PRIORITY_VALUE)
        return command(o, p, prio, t, src, ec, code);
    if (prop == PROP_FILE_SIZE && otype == OT_FILE && t == DT_UNSIGNED && src)   /* truncates or extends */
        return file_resize(d, oinst, (uint32_t)rd32(src, 0), ec, code);
    if (t == DT_NULL) {                                  /* relinquish: back to Relinquish-Default */
        Prop *r = prop_find(o, PROP_RELINQUISH_DEFAULT);
        if (prop != PROP_PRESENT_VALUE || !r) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
        prop_set(o, prop, r->type, r->n, r->data, r->size);
        prop_find(o, prop)->writable = 1;
        return 0;
    }
    if (!src) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
    if (index > 0) {                                     /* one element of an array */
        if (index > p->n) FAIL(EC_PROPERTY, ERR_INVALID_ARRAY_INDEX);
        u8 tmp[64] = {0};
        if (el > (int)sizeof tmp) FAIL(EC_PROPERTY, ERR_WRITE_ACCESS_DENIED);
        if (t == p->type) memcpy(tmp, src, el); else if (convert(p->type, t, src, tmp)) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
        value_own(p->type, 1, tmp);
        memcpy((u8 *)p->data + (index - 1) * el, tmp, el);
        return 0;
    }
    if (n < 1) n = 1;
    if (t == p->type) { prop_set(o, prop, t, n, src, n * el); }
    else {
        if (n != 1 || p->n != 1) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
        u8 tmp[16];
        if (convert(p->type, t, src, tmp)) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
        prop_set(o, prop, p->type, 1, tmp, el);
    }
    return 0;
}

/* a new object with its name, identifier and type, then the initial values (BACnetPropertyValue,
 * 36 bytes each); on a bad value the object goes again and *failed tells which */
int svc_create(Dev *d, int otype, int oinst, const u8 *vals, int nvals, int *newinst, int *failed, int *ec, int *code)
{
    if (!d) FAIL(EC_DEVICE, ERR_OTHER);
    if (otype == OT_DEVICE) FAIL(EC_OBJECT, ERR_DYNAMIC_CREATION_NOT_SUPPORTED);
    if (oinst < 0) { oinst = 1; while (obj_find(d, otype, oinst)) oinst++; }
    if (obj_find(d, otype, oinst)) FAIL(EC_OBJECT, ERR_OBJECT_IDENTIFIER_ALREADY_EXISTS);
    Obj *o = obj_add(d, otype, oinst);
    char name[64]; snprintf(name, sizeof name, "Object %d:%d", otype, oinst);
    u8 s[SZ_STRING]; string_set(s, name);
    prop_set(o, PROP_OBJECT_NAME, DT_STRING, 1, s, SZ_STRING)->writable = 1;
    for (int i = 0; vals && i < nvals; i++) {
        const u8 *v = vals + 36 * i, *c = v + 12;
        int prop = rd32(v, 0), t = contents_type(c), n = contents_count(c);
        if (prop == PROP_OBJECT_IDENTIFIER || prop == PROP_OBJECT_TYPE || !contents_buf(c) || t == DT_NULL) {
            svc_delete(d, otype, oinst, ec, code); *failed = i;
            FAIL(EC_PROPERTY, ERR_WRITE_ACCESS_DENIED);
        }
        prop_set(o, prop, t, n < 1 ? 1 : n, contents_buf(c), (n < 1 ? 1 : n) * tagged_size(t))->writable = 1;
    }
    *newinst = oinst;
    return 0;
}

int svc_delete(Dev *d, int otype, int oinst, int *ec, int *code)
{
    Obj *o = dev_obj(d, otype, oinst);
    if (!o) FAIL(EC_OBJECT, ERR_UNKNOWN_OBJECT);
    if (otype == OT_DEVICE) FAIL(EC_OBJECT, ERR_OBJECT_DELETION_NOT_PERMITTED);
    Obj **t = &d->objs; while (*t != o) t = &(*t)->next; *t = o->next;
    while (o->props) { Prop *p = o->props; o->props = p->next; free(p->data); free(p); }
    free(o);
    return 0;
}

/* stream access of a file object: the bytes are the PROP_FILE_DATA octet string */
static Prop *file_data(Dev *d, int inst, int *ec, int *code)
{
    Obj *o = obj_find(d, OT_FILE, inst);
    if (!o) { *ec = EC_OBJECT; *code = ERR_UNKNOWN_OBJECT; return NULL; }
    Prop *p = prop_find(o, PROP_FILE_DATA);
    if (!p) { u8 os[SZ_OCTETS] = {0}; p = prop_set(o, PROP_FILE_DATA, DT_OCTETS, 1, os, SZ_OCTETS); }
    return p;
}
int svc_read_file(Dev *d, int inst, int start, int count, void *result, int *ec, int *code)
{
    Prop *p = file_data(d, inst, ec, code);
    if (!p) return -1;
    int len = rd32(p->data, 8); const u8 *b = rdp(p->data, 0);
    if (start < 0 || start > len) FAIL(EC_SERVICES, ERR_INVALID_FILE_START_POSITION);
    if (count < 0 || start + count > len) count = len - start;
    u8 *os = AT(result, 9); u8 *dst = rdp(os, 0);
    if (!dst || rd32(os, 4) < count) { uint32_t h; dst = h_alloc(count, &h); wr32(os, 0, (int32_t)h); wr32(os, 4, count); }
    if (count) memcpy(dst, b + start, count);
    wr32(os, 8, count);
    wr32(result, 0, 0); *AT(result, 4) = (start + count >= len); wr32(result, 5, start);
    return 0;
}
int svc_write_file(Dev *d, int inst, int start, const void *os, int *ec, int *code)
{
    Prop *p = file_data(d, inst, ec, code);
    if (!p) return -1;
    Obj *o = obj_find(d, OT_FILE, inst);
    Prop *ro = prop_find(o, 99);                              /* Read-Only */
    if (ro && rd32(ro->data, 0)) FAIL(EC_SERVICES, ERR_WRITE_ACCESS_DENIED);
    int len = rd32(p->data, 8), n = rd32(os, 8); const u8 *src = rdp(os, 0);
    if (start == -1) start = len;                              /* append */
    if (start < 0 || start > len) FAIL(EC_SERVICES, ERR_INVALID_FILE_START_POSITION);
    int nl = start + n > len ? start + n : len; uint32_t h;
    u8 *b = h_alloc(nl, &h); memcpy(b, rdp(p->data, 0) ? rdp(p->data, 0) : b, len); if (n && src) memcpy(b + start, src, n);
    wr32(p->data, 0, (int32_t)h); wr32(p->data, 4, nl); wr32(p->data, 8, nl);
    uint32_t size = (uint32_t)nl; prop_set(o, PROP_FILE_SIZE, DT_UNSIGNED, 1, &size, 4);
    return 0;
}

static int file_resize(Dev *d, int inst, uint32_t size, int *ec, int *code)
{
    Prop *p = file_data(d, inst, ec, code);
    if (!p) return -1;
    Obj *o = obj_find(d, OT_FILE, inst);
    Prop *ro = prop_find(o, 99);
    if (ro && rd32(ro->data, 0)) FAIL(EC_PROPERTY, ERR_WRITE_ACCESS_DENIED);
    int len = rd32(p->data, 8); uint32_t h;
    u8 *b = h_alloc(size, &h);
    if (len && rdp(p->data, 0)) memcpy(b, rdp(p->data, 0), (uint32_t)len < size ? (uint32_t)len : size);
    wr32(p->data, 0, (int32_t)h); wr32(p->data, 4, (int32_t)size); wr32(p->data, 8, (int32_t)size);
    prop_set(o, PROP_FILE_SIZE, DT_UNSIGNED, 1, &size, 4);
    return 0;
}

/* DeviceCommunicationControl and ReinitializeDevice: the password of the data file must match
 * when one is set */
int svc_password(Dev *d, const char *pw, int pwlen, int *ec, int *code)
{
    const char *want = dev_password(d);
    if (*want && ((int)strlen(want) != pwlen || memcmp(want, pw, pwlen))) FAIL(4 /* security */, 26 /* password-failure */);
    return 0;
}
int svc_dcc(Dev *d, int value, const char *pw, int pwlen, int *ec, int *code)
{
    if (svc_password(d, pw, pwlen, ec, code)) return -1;
    d->dcc = value;
    return 0;
}

/* ---------------- alarms and events ----------------
 * An object takes part when it has an Event-State; acknowledgments live in Acked-Transitions
 * (to-offnormal, to-fault, to-normal), priorities in its Notification-Class object. */
static int prop_int(Obj *o, int id, int dflt) { Prop *p = prop_find(o, id); return (p && p->n >= 1 && p->size >= 4) ? rd32(p->data, 0) : dflt; }
static int transition(int state) { return state == 0 ? 2 : state == 1 ? 1 : 0; }
static void acked_bits(Obj *o, u8 *bits)
{
    Prop *p = prop_find(o, PROP_ACKED_TRANSITIONS);
    if (p && p->type == DT_BITS) memcpy(bits, p->data, SZ_BITS);
    else { BACnetInitBitString(bits, 3); for (int i = 0; i < 3; i++) BACnetSetBitStringBit(bits, i, 1); }
}
static int nc_priority(Dev *d, Obj *o, int state)
{
    Obj *nc = obj_find(d, 15, prop_int(o, PROP_NOTIFICATION_CLASS, -1));
    Prop *p = nc ? prop_find(nc, PROP_PRIORITY) : NULL;
    return (p && p->n == 3) ? rd32(p->data, 4 * transition(state)) : 255;
}
static int event_type(Obj *o)
{
    Prop *p = prop_find(o, PROP_EVENT_TYPE);
    if (p) return rd32(p->data, 0);
    return (o->type <= 2) ? 5 /* out-of-range */ : (o->type <= 5) ? 1 /* change-of-state */ : 0;
}
/* GetAlarmSummary: the objects not in NORMAL whose Notify-Type is ALARM (0, also when it is absent) */
static int in_alarm(Obj *o) { return prop_int(o, PROP_EVENT_STATE, 0) != 0 && prop_int(o, PROP_NOTIFY_TYPE, 0) == 0; }
int svc_alarms(Dev *d, void *info, int max)
{
    int n = 0;
    for (Obj *o = d->objs; o; o = o->next) if (in_alarm(o)) n++;
    u8 *buf = list_room(info, n > max && max > 0 ? max : n, 48); int i = 0;
    for (Obj *o = d->objs; o && (max <= 0 || i < max); o = o->next) {
        if (!in_alarm(o)) continue;
        int st = prop_int(o, PROP_EVENT_STATE, 0);
        u8 oid[8], bits[SZ_BITS]; BACnetInitObjectID(oid, o->type, o->inst); acked_bits(o, bits);
        BACnetInitAlarmSummary(buf + 48 * i++, oid, st, bits);
    }
    wr32(info, 8, i); *AT(info, 12) = 0;
    return 0;
}
int svc_enrollments(Dev *d, const void *f, void *info, int max)
{
    int ack = rd32(f, 0), mask = rd32(f, 4), want = rd32(f, 36), type = rd32(f, 40), cls = rd32(f, 46);
    int n = 0; for (Obj *o = d->objs; o; o = o->next) n++;
    u8 *buf = list_room(info, n > max && max > 0 ? max : n, 22); int i = 0;
    for (Obj *o = d->objs; o && (max <= 0 || i < max); o = o->next) {
        if (!prop_find(o, PROP_EVENT_STATE) || !prop_find(o, PROP_NOTIFICATION_CLASS)) continue;
        int st = prop_int(o, PROP_EVENT_STATE, 0), prio = nc_priority(d, o, st);
        u8 bits[SZ_BITS]; acked_bits(o, bits);
        int acked = BACnetTestBitStringBit(bits, 0) && BACnetTestBitStringBit(bits, 1) && BACnetTestBitStringBit(bits, 2);
        if ((ack == 1 && !acked) || (ack == 2 && acked)) continue;      /* acked / not-acked */
        if (mask & 2) {                                                   /* offnormal fault normal all active */
            if ((want == 0 && (st == 0 || st == 1)) || (want == 1 && st != 1) || (want == 2 && st != 0) || (want == 4 && st == 0)) continue;
        }
        if ((mask & 4) && event_type(o) != type) continue;
        if ((mask & 8) && (prio < *AT(f, 44) || prio > *AT(f, 45))) continue;
        if ((mask & 16) && prop_int(o, PROP_NOTIFICATION_CLASS, -1) != cls) continue;
        u8 oid[8]; BACnetInitObjectID(oid, o->type, o->inst);
        u8 *s = buf + 22 * i++;
        BACnetInitEnrlSummary(s, oid, event_type(o), st, (u8)prio);
        BACnetSetEnrlSummaryNotClass(s, (uint32_t)prop_int(o, PROP_NOTIFICATION_CLASS, 0));
    }
    wr32(info, 8, i); *AT(info, 12) = 0;
    return 0;
}
int svc_events(Dev *d, const void *after, void *info, int max)
{
    u8 *buf = rdp(info, 0); int cap = (uint16_t)rd16(info, 4), i = 0, skip = after != NULL, more = 0;
    if (!buf) { int n = 0; for (Obj *o = d->objs; o; o = o->next) n++; uint32_t h; buf = h_alloc(157 * (n ? n : 1), &h); wr32(info, 0, (int32_t)h); cap = n; wr16(info, 4, (int16_t)n); }
    if (max > 0 && cap > max) cap = max;
    for (Obj *o = d->objs; o; o = o->next) {
        if (skip) { if (rd32(after, 0) == o->type && rd32(after, 4) == o->inst) skip = 0; continue; }
        if (!prop_find(o, PROP_EVENT_STATE)) continue;
        int st = prop_int(o, PROP_EVENT_STATE, 0);
        u8 bits[SZ_BITS], en[SZ_BITS], stamps[57] = {0}, oid[8]; acked_bits(o, bits);
        int acked = BACnetTestBitStringBit(bits, 0) && BACnetTestBitStringBit(bits, 1) && BACnetTestBitStringBit(bits, 2);
        if (st == 0 && acked) continue;
        if (i >= cap) { more = 1; break; }
        Prop *pe = prop_find(o, PROP_EVENT_ENABLE);
        if (pe && pe->type == DT_BITS) memcpy(en, pe->data, SZ_BITS); else memcpy(en, bits, SZ_BITS);
        Prop *ps = prop_find(o, PROP_EVENT_TIME_STAMPS);
        if (ps && ps->type == DT_TIMESTAMP && ps->n == 3) memcpy(stamps, ps->data, 57);
        else for (int k = 0; k < 3; k++) BACnetInitTimeStampSeqNumber(stamps + 19 * k, 0);
        int prio[3]; for (int k = 0; k < 3; k++) prio[k] = nc_priority(d, o, k == 0 ? 2 : k == 1 ? 1 : 0);
        BACnetInitObjectID(oid, o->type, o->inst);
        BACnetInitEventSumm(buf + 157 * i++, oid, st, bits, stamps, prop_int(o, PROP_NOTIFY_TYPE, 0), en, prio);
    }
    wr16(info, 6, (int16_t)i); wr16(info, 8, (int16_t)i); *AT(info, 10) = (u8)more;
    return 0;
}
int svc_ack(Dev *d, const void *oid, int state, int *ec, int *code)
{
    Obj *o = dev_obj(d, rd32(oid, 0), rd32(oid, 4));
    if (!o) FAIL(EC_OBJECT, ERR_UNKNOWN_OBJECT);
    if (!prop_find(o, PROP_EVENT_STATE)) FAIL(EC_SERVICES, 0);
    u8 bits[SZ_BITS]; acked_bits(o, bits);
    BACnetSetBitStringBit(bits, transition(state), 1);
    prop_set(o, PROP_ACKED_TRANSITIONS, DT_BITS, 1, bits, SZ_BITS);
    return 0;
}

static long long dt_key(const u8 *dt)          /* a date-time as one number, in time order */
{
    return ((((((long long)(uint16_t)rd16(dt, 0) * 13 + rd32(dt, 2)) * 32 + dt[6]) * 24 + dt[11]) * 60 + dt[12]) * 60 + dt[13]) * 100 + dt[14];
}

/* ReadRange of a log buffer: by position (1-based), by sequence number (1 = oldest record) or by
 * time, a negative count reading backwards */
int svc_read_range(Dev *d, const void *info, void *res, int *ec, int *code)
{
    Obj *o = dev_obj(d, rd32(info, 0), rd32(info, 4));
    if (!o) FAIL(EC_OBJECT, ERR_UNKNOWN_OBJECT);
    Prop *p = prop_find(o, rd32(info, 8));
    if (!p) FAIL(EC_PROPERTY, ERR_UNKNOWN_PROPERTY);
    int el = tagged_size(p->type), n = p->n, type = rd32(info, 16), count = rd32(info, 39), first, last;
    if (type == 0) { first = 1; last = n; }
    else {
        int ref = rd32(info, 20);
        if (type == 3) {                                   /* the first record after (or before) the time */
            ref = count < 0 ? 0 : n + 1;
            for (int i = 0; i < n; i++) {
                long long a = dt_key((u8 *)p->data + el * i), b = dt_key(AT(info, 24));
                int c = a > b ? 1 : a < b ? -1 : 0;
                if (count >= 0 && c > 0) { ref = i + 1; break; }
                if (count < 0 && c < 0) ref = i + 1;
            }
        }
        if (count >= 0) { first = ref; last = ref + count - 1; } else { last = ref; first = ref + count + 1; }
        if (first < 1) first = 1;
        if (last > n) last = n;
    }
    int k = last >= first ? last - first + 1 : 0;
    memcpy(res, info, 16);
    u8 *flags = AT(res, 16);
    BACnetInitBitString(flags, 3);
    BACnetSetBitStringBit(flags, 0, k > 0 && first == 1);
    BACnetSetBitStringBit(flags, 1, k > 0 && last == n);
    BACnetSetBitStringBit(flags, 2, 0);            /* more-items: every item asked for fits */
    contents_set(AT(res, 52), p->type, k, k ? (u8 *)p->data + el * (first - 1) : NULL, el * k);
    wr32(res, 76, k ? first : 0);
    return 0;
}

/* the ack-notification a device sends once an alarm is acknowledged; returns its class */
int ack_notification(Dev *d, const void *oid, uint32_t proc, void *info)
{
    Obj *o = dev_obj(d, rd32(oid, 0), rd32(oid, 4));
    if (!o) return -1;
    int st = prop_int(o, PROP_EVENT_STATE, 0), cls = prop_int(o, PROP_NOTIFICATION_CLASS, 0);
    u8 dev[8], stamp[19], mand[36], text[SZ_STRING];
    BACnetInitObjectID(dev, OT_DEVICE, d->inst);
    BACnetInitTimeStampSeqNumber(stamp, 0);
    BACnetInitENMandatory(mand, proc, stamp, (uint32_t)cls, (u8)nc_priority(d, o, st), event_type(o), 2 /* ack-notification */);
    BACnetInitEventInfo(info, dev, (void *)oid, mand);
    string_set(text, "acknowledged");
    BACnetCloneEventInfoMessageText(info, text);
    return cls;
}

/* the local device: the objects and property instances of the template device (BACnetTemplateDevice:
 * objects @12, BACnetTemplateObject: count @0, property instances @4 of 40 bytes: property @0,
 * access @4, value contents @13) */
void local_build(void *templ)
{
    Dev *d = calloc(1, sizeof *d);
    d->inst = rd32(templ, 0);
    memcpy(d->mac, AT(templ, 16), 6);
    u8 *objs = rdp(templ, 12);
    for (int i = 0; objs && i < rd32(templ, 8); i++) {
        u8 *to = objs + 8 * i, *pis = rdp(to, 4);
        Obj *o = NULL;
        for (int k = 0; pis && k < rd32(to, 0); k++) {
            u8 *pi = pis + 40 * k, *c = AT(pi, 13);
            if (rd32(pi, 0) == PROP_OBJECT_IDENTIFIER && contents_buf(c)) o = obj_add(d, rd32(contents_buf(c), 0), rd32(contents_buf(c), 4));
        }
        for (int k = 0; o && k < rd32(to, 0); k++) {
            u8 *pi = pis + 40 * k, *c = AT(pi, 13);
            int n = contents_count(c) < 1 ? 1 : contents_count(c), t = contents_type(c);
            if (rd32(pi, 0) == PROP_OBJECT_IDENTIFIER) continue;
            prop_set(o, rd32(pi, 0), t, contents_buf(c) ? n : 0, contents_buf(c), contents_buf(c) ? n * tagged_size(t) : 0)->writable = rd32(pi, 4) != 0;
        }
    }
    if (local) { local->next = NULL; Dev *old = devices; devices = local; devices_free(); devices = old; }
    local = d;
}

/* AddListElement / RemoveListElement on a list property: elements are equal when their bytes are;
 * *failed is the (1-based) element that could not be removed */
int svc_change_list(Dev *d, int add, int otype, int oinst, int prop, const void *elems, int *failed, int *ec, int *code)
{
    Obj *o = dev_obj(d, otype, oinst);
    if (!o) FAIL(EC_OBJECT, ERR_UNKNOWN_OBJECT);
    Prop *p = prop_find(o, prop);
    if (!p) FAIL(EC_PROPERTY, ERR_UNKNOWN_PROPERTY);
    if (!p->writable) FAIL(EC_PROPERTY, ERR_WRITE_ACCESS_DENIED);
    int t = contents_type(elems), k = contents_count(elems), el = tagged_size(p->type);
    const u8 *src = contents_buf(elems);
    if (t != p->type || !src) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
    u8 *list = malloc(el * (p->n + k + 1)); int n = p->n;
    memcpy(list, p->data, el * n);
    for (int i = 0; i < k; i++) {
        const u8 *e = src + el * i; int at = -1;
        for (int j = 0; j < n; j++) if (!memcmp(list + el * j, e, el)) { at = j; break; }
        if (add && at < 0) memcpy(list + el * n++, e, el);
        if (!add && at < 0) { free(list); *failed = i + 1; FAIL(EC_SERVICES, 81 /* list-element-not-found */); }
        if (!add) { memmove(list + el * at, list + el * (at + 1), el * (n - at - 1)); n--; }
    }
    prop_set(o, prop, p->type, n, list, el * n);
    free(list);
    return 0;
}

/* a BVLL network management message (BACnetNetworkManagementMessage: message type @0, BVLL type @4,
 * BVLL data @8): Read-BDT (2) and Read-FDT (6) are answered with the device's table (ack 3 / 7:
 * entry count, then a 32-bit pointer to 10- or 14-byte entries), a device without one answers
 * BVLC-Result (0) with the NAK code */
int svc_network_message(Dev *d, const void *msg, void *answer)
{
    int type = rd32(msg, 4), n = type == 2 ? d->nbdt : d->nfdt, el = type == 2 ? 10 : 14;
    memset(answer, 0, 1042);
    if (type != 2 && type != 6) return -1;
    if (n == 0) { wr32(answer, 4, 0); wr32(answer, 8, type == 2 ? 0x20 : 0x40); return 0; }
    u8 *entries = low_alloc(el * n);
    memcpy(entries, type == 2 ? (void *)d->bdt : (void *)d->fdt, el * n);
    wr32(answer, 4, type == 2 ? 3 : 7);
    wr32(answer, 8, n);
    wr32(answer, 12, (int32_t)(uintptr_t)entries);
    return 0;
}
