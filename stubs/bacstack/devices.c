/*
 * Stand-in for the vendor's native BACnet stack, written for this project: the BACnet devices
 * on the "network". They are read from devices.txt (next to this library, or the file named by
 * BACSTACK_DEVICES) and live in memory; the services below answer from them and change them.
 *
 * devices.txt, one item a line ('#' starts a comment):
 *   device <instance> vendor=<id> address=<ip>:<port> maxapdu=<n> segmentation=<0..3> [password=<text>]
 *   object <type>:<instance>                    an object of the last device
 *   [*]<property-id> <kind> <value...>          a property of the last object; '*' = writable
 * kinds: null bool uint int real double enum str oct(hex) bits(0/1...) date(yyyy-mm-dd)
 *        time(hh:mm:ss) oid(type:instance), and arrays uint[] enum[] real[] oid[] str[] ('|' between
 *        strings); 'file <hex>' holds the contents of a file object.
 * Object-Identifier, Object-Type, the device's Object-List and every Property-List are made here.
 */
#define _GNU_SOURCE
#include "bacstack.h"
#include <stdio.h>
#include <ctype.h>
#include <dlfcn.h>
#include <arpa/inet.h>

Dev *devices;
static char passwords[64][32];
#define PROP_FILE_DATA (-2)   /* the bytes of a file object */

static int parse_values(const char *kind, char *txt, int *type, u8 **out, int *n)
{
    int arr = strstr(kind, "[]") != NULL, cap = 0, size = 0, el;
    char k[16]; snprintf(k, sizeof k, "%.*s", (int)strcspn(kind, "["), kind);
    struct { const char *k; int t; } map[] = { {"null", DT_NULL}, {"bool", DT_BOOL}, {"uint", DT_UNSIGNED}, {"int", DT_SIGNED},
        {"real", DT_REAL}, {"double", DT_DOUBLE}, {"enum", DT_ENUM}, {"str", DT_STRING}, {"oct", DT_OCTETS}, {"bits", DT_BITS},
        {"date", DT_DATE}, {"time", DT_TIME}, {"oid", DT_OBJID}, {"file", DT_OCTETS} };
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
    if (type == DT_STRING) for (int i = 0; i < n; i++) BACnetCloneString((u8 *)p->data + i * SZ_STRING, (u8 *)p->data + i * SZ_STRING);
    return p;
}
Obj *obj_find(Dev *d, int type, int inst) { for (Obj *o = d ? d->objs : NULL; o; o = o->next) if (o->type == type && o->inst == inst) return o; return NULL; }
Dev *dev_by_mac(const u8 *mac, int len)
{
    for (Dev *d = devices; d; d = d->next) if (len == 6 && !memcmp(d->mac, mac, 6)) return d;
    return NULL;
}
static Obj *obj_add(Dev *d, int type, int inst)
{
    Obj *o = calloc(1, sizeof *o); o->type = type; o->inst = inst;
    Obj **t = &d->objs; while (*t) t = &(*t)->next; *t = o;
    u8 id[8]; BACnetInitObjectID(id, type, inst);
    prop_set(o, PROP_OBJECT_IDENTIFIER, DT_OBJID, 1, id, 8);
    int32_t t32 = type; prop_set(o, PROP_OBJECT_TYPE, DT_ENUM, 1, &t32, 4);
    return o;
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
            Dev **t = &devices; while (*t) t = &(*t)->next; *t = nd;
            d = nd; o = NULL; d->dcc = ndev++;   /* dcc holds the index of its password until first use */
            continue;
        }
        if (!d) continue;
        if (!strncmp(s, "object ", 7)) { int t, i; if (sscanf(s + 7, "%d:%d", &t, &i) == 2) o = obj_add(d, t, i); continue; }
        if (!o) continue;
        int writable = (*s == '*'); if (writable) s++;
        char kind[16] = ""; int id, used = 0;
        if (sscanf(s, "%d %15s %n", &id, kind, &used) < 2) continue;
        int type, n; u8 *vals;
        if (!strcmp(kind, "file")) id = PROP_FILE_DATA;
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
static Obj *dev_obj(Dev *d, int type, int inst)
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
        u8 tmp[64];
        if (t == p->type) memcpy(tmp, src, el); else if (convert(p->type, t, src, tmp)) FAIL(EC_PROPERTY, ERR_INVALID_DATATYPE);
        if (p->type == DT_STRING) BACnetCloneString(tmp, tmp);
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

int svc_create(Dev *d, int otype, int oinst, int *newinst, int *ec, int *code)
{
    if (!d) FAIL(EC_DEVICE, ERR_OTHER);
    if (otype == OT_DEVICE) FAIL(EC_OBJECT, ERR_DYNAMIC_CREATION_NOT_SUPPORTED);
    if (oinst < 0) { oinst = 1; while (obj_find(d, otype, oinst)) oinst++; }
    if (obj_find(d, otype, oinst)) FAIL(EC_OBJECT, ERR_OBJECT_IDENTIFIER_ALREADY_EXISTS);
    Obj *o = obj_add(d, otype, oinst);
    char name[64]; snprintf(name, sizeof name, "Object %d:%d", otype, oinst);
    u8 s[SZ_STRING]; string_set(s, name);
    prop_set(o, PROP_OBJECT_NAME, DT_STRING, 1, s, SZ_STRING)->writable = 1;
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

/* DeviceCommunicationControl: the password of the data file must match when one is set */
int svc_dcc(Dev *d, int value, const char *pw, int pwlen, int *ec, int *code)
{
    const char *want = dev_password(d);
    if (*want && ((int)strlen(want) != pwlen || memcmp(want, pw, pwlen))) FAIL(4 /* security */, 26 /* password-failure */);
    d->dcc = value;
    return 0;
}
