/*
 * Stand-in for the vendor's native BACnet stack (bacapi.dll), written for this project: the
 * session (client/server init, hooks, callbacks) and the client services. Requests go to the
 * stand-in devices of devices.c; each confirmed request is answered at once into the caller's
 * result and error blocks, and its completion is called afterwards from the stack's own thread,
 * as a network answer would arrive. The local device is on loopback, 127.0.0.1, at the udp_port
 * of the first data link of bacstackd.ini where BACstack.Config writes it (/bacstackd.ini under
 * Mono) when that file holds one, else 47808.
 */
#include "bacstack.h"
#include <pthread.h>
#include <time.h>
#include <stdio.h>

typedef void *P;
typedef int (*Hook)(P trans, P src, P dest, P info);
typedef void (*SimpleCb)(P trans, P src, P dest, int status, P err);
typedef void (*ReadCb)(P trans, P src, P dest, int status, P info, P contents, P err);
typedef void (*AnyCb)(P trans, P src, P dest, int status, P result, P err);
typedef void (*TwoCb)(P trans, P src, P dest, int status, P a, P b);          /* WPM, change list */
typedef void (*CreateCb)(P trans, P src, P dest, int status, P oid, P err, P first);
typedef int (*NetHook)(u8 port, P src, P dest, P message);

static Hook hooks[64];
static void *net_hooks[8], *read_cb, *write_cb, *release_cb;
static u8 local_mac[6] = { 127, 0, 0, 1, 0xBA, 0xC0 };

/* ---------------- the stack's thread: completions and unconfirmed answers ---------------- */
typedef void (*ValueCb)(int dev, P oid, int prop, int index, P contents, int status, P err, u8 polled, P user);
typedef void (*ProgressCb)(P trans, int status, P err, P info, uint32_t found, uint32_t done, u8 finished);
typedef struct Job {
    int kind; void *fn; P trans; int status; P a, b, c;
    u8 src[SZ_ADDR], dest[SZ_ADDR], info[16], contents[SZ_CONTENTS], err[12], big[40];
    int dev, prop, index; u8 polled;
    struct Job *next;
} Job;
enum { J_SIMPLE, J_READ, J_ANY, J_TWO, J_CREATE, J_HOOK, J_VALUE, J_PROGRESS, J_EVENT, J_NET };
static Job *qhead, *qtail;
static pthread_mutex_t qlock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t qcond = PTHREAD_COND_INITIALIZER;
static pthread_t worker; static int worker_up;

typedef void (*EventCb)(int dev, int cls, P info, int status, P err, P user);
static void poll_points(void);
static void *run_jobs(void *unused)
{
    (void)unused;
    pthread_mutex_lock(&qlock);
    while (worker_up && pthread_equal(worker, pthread_self())) {   /* till the session closes */
        if (!qhead) {
            struct timespec t; clock_gettime(CLOCK_REALTIME, &t); t.tv_sec += 1;
            if (pthread_cond_timedwait(&qcond, &qlock, &t)) { pthread_mutex_unlock(&qlock); poll_points(); pthread_mutex_lock(&qlock); }
            continue;
        }
        Job *j = qhead; qhead = j->next; if (!qhead) qtail = NULL;
        pthread_mutex_unlock(&qlock);
        switch (j->kind) {
        case J_SIMPLE: ((SimpleCb)j->fn)(j->trans, j->src, j->dest, j->status, j->a); break;
        case J_READ: ((ReadCb)j->fn)(j->trans, j->src, j->dest, j->status, j->a, j->b, j->c); break;
        case J_ANY: ((AnyCb)j->fn)(j->trans, j->src, j->dest, j->status, j->a, j->b); break;
        case J_TWO: ((TwoCb)j->fn)(j->trans, j->src, j->dest, j->status, j->a, j->b); break;
        case J_CREATE: ((CreateCb)j->fn)(j->trans, j->src, j->dest, j->status, j->a, j->b, j->c); break;
        case J_HOOK: { Hook h = hooks[j->status]; if (h) h(NULL, j->src, j->dest, j->a ? j->a : j->info); break; }
        case J_EVENT: ((EventCb)j->fn)(j->dev, j->prop, j->big, j->status, j->err, j->a); break;
        case J_NET: { NetHook h = (NetHook)net_hooks[0]; if (h) h(1, j->src, j->dest, j->a); free(j->a); break; }
        case J_VALUE: ((ValueCb)j->fn)(j->dev, j->info, j->prop, j->index, j->contents, j->status, j->err, j->polled, j->a); break;
        case J_PROGRESS: ((ProgressCb)j->fn)(j->trans, j->status, NULL, NULL, (uint32_t)j->dev, (uint32_t)j->dev, 1); break;
        }
        free(j);
        pthread_mutex_lock(&qlock);
    }
    pthread_mutex_unlock(&qlock);
    return NULL;
}
/* BACnetClose ends the thread (the runtime waits for it at the process's end) and drops what it
 * had still to deliver; till the next init no request is taken */
static int closed;
static void jobs_session(int open)
{
    pthread_mutex_lock(&qlock);
    closed = !open;
    while (closed && qhead) { Job *j = qhead; qhead = j->next; if (j->kind == J_NET) free(j->a); free(j); }
    if (closed) { qtail = NULL; worker_up = 0; pthread_cond_broadcast(&qcond); }
    pthread_mutex_unlock(&qlock);
}
static Job *job(int kind, void *fn, P trans, int status, Dev *from)
{
    Job *j = calloc(1, sizeof *j);
    j->kind = kind; j->fn = fn; j->trans = trans; j->status = status;
    if (from) BACnetInitAddrLocal(j->src, from->mac, 6); else BACnetInitAddrLocal(j->src, NULL, 0);
    BACnetInitAddrLocal(j->dest, local_mac, 6);
    return j;
}
static int post(Job *j)
{
    if (!j->fn && j->kind != J_HOOK && j->kind != J_NET) { free(j); return ST_OK; }
    pthread_mutex_lock(&qlock);
    if (closed) { pthread_mutex_unlock(&qlock); if (j->kind == J_NET) free(j->a); free(j); return ST_FAIL; }
    if (!worker_up) { pthread_create(&worker, NULL, run_jobs, NULL); pthread_detach(worker); worker_up = 1; }
    if (qtail) qtail->next = j; else qhead = j;
    qtail = j;
    pthread_cond_signal(&qcond);
    pthread_mutex_unlock(&qlock);
    return ST_OK;
}
/* the device a request goes to; NULL (no answer: time-out) when none or its communication is
 * disabled (DeviceCommunicationControl 1) */
static Dev *target(P dest)
{
    if (!dest) return NULL;
    Dev *d = dev_by_mac(dest, *AT(dest, 18));
    return (d && d->dcc != 1) ? d : NULL;
}
static int result(int r, P err, int ec, int code) { if (r) { BACnetInitErrorError(err, ec, code); return ST_ERROR; } return ST_OK; }

/* ---------------- session ---------------- */
/* bacstackd.ini where BACstack.Config writes it: the 32-bit system folder and the name, joined by a
 * backslash (stubs/kernel32 takes it for '/'); Mono gives no system folder, so the root */
static void local_port(void)
{
    FILE *f = fopen("/bacstackd.ini", "r");
    char line[256]; int port, local = 47808;
    while (f && fgets(line, sizeof line, f))
        if (sscanf(line, " udp_port = %d", &port) == 1 && port > 0 && port < 65536) { local = port; break; }
    if (f) fclose(f);
    local_mac[4] = (u8)(local >> 8); local_mac[5] = (u8)local;
}
static int start(P init)
{
    local_port();
    P dev = init ? rdp(init, 0) : NULL;
    if (dev) { BACnetInitAddrLocal(AT(dev, 16), local_mac, 6); local_build(dev); }   /* the template's address */
    if (!devices) devices_load();          /* the devices keep their state while the process runs */
    jobs_session(1);
    return ST_OK;
}
API int BACnetClientInit(P init, P reserved) { (void)reserved; return start(init); }
API int BACnetServerInit(P init, P reserved) { (void)reserved; return start(init); }
API int BACnetClose(void) { memset(hooks, 0, sizeof hooks); read_cb = write_cb = release_cb = NULL; jobs_session(0); return ST_OK; }
API int BACnetSetHook(int type, void *fn)
{
    if (type >= 512 && type < 520) { net_hooks[type - 512] = fn; return ST_OK; }
    if (type < 0 || type >= 64) return ST_FAIL;
    hooks[type] = (Hook)fn; return ST_OK;
}
API int BACnetSetCallback(int type, void *cb, void *release)
{
    if (type == 0) { read_cb = cb; release_cb = release; } else { write_cb = cb; }
    return ST_OK;
}
API void BACnetFreeStackAllocatedMemory(P p) { if (p) { h_forget(p); free(p); } }
API int BACnetSrvcErrorCbCompletion(P t, int c, int k) { (void)t; (void)c; (void)k; return ST_OK; }
API int BACnetSrvcAbortCbCompletion(P t, int r) { (void)t; (void)r; return ST_OK; }
API int BACnetSrvcRejectCbCompletion(P t, int r) { (void)t; (void)r; return ST_OK; }
API int BACnetSrvcResponseCbCompletion(P t) { (void)t; return ST_OK; }
API int BACnetSrvcIgnoreCbCompletion(P t) { (void)t; return ST_OK; }
API int BACnetCreateObjectErrorCbCompletion(P t, int c, int k, uint32_t f) { (void)t; (void)c; (void)k; (void)f; return ST_OK; }
API int BACnetCreateObjectResponseCbCompletion(P t, P oid) { (void)t; (void)oid; return ST_OK; }
API int BACnetSetDeviceAddressBindingsCacheOptions(uint32_t a, uint32_t b, uint32_t c, uint32_t d, u8 e, u8 f, u8 g, u8 h)
{ (void)a; (void)b; (void)c; (void)d; (void)e; (void)f; (void)g; (void)h; return ST_OK; }
API int BACnetStackControl(P msg) { (void)msg; return ST_OK; }
/* the device address bindings of the stack: every stand-in device, from index on, at most count */
API int BACnetGetDeviceAddressBindingList(P contents, int index, uint32_t count, u8 onlyResolved)
{
    (void)onlyResolved;
    int n = 0; u8 *all = NULL;
    for (Dev *d = devices; d; d = d->next, index--) {
        if (index > 0 || (uint32_t)n >= count) continue;
        all = realloc(all, 32 * (n + 1));
        u8 oid[8], addr[SZ_ADDR];
        BACnetInitObjectID(oid, OT_DEVICE, d->inst); BACnetInitAddrLocal(addr, d->mac, 6);
        BACnetInitAddressBinding(all + 32 * n++, oid, addr);
    }
    contents_set(contents, DT_ADDRESS_BINDING, n, all, 32 * n);
    free(all);
    return ST_OK;
}
static int local_dcc;
API int BACnetGetDccValue(int inst, P out) { (void)inst; if (out) wr32(out, 0, local_dcc); return ST_OK; }
API int BACnetSetDccValue(int inst, int v) { (void)inst; local_dcc = v; return ST_OK; }

/* ---------------- unconfirmed services ---------------- */
API int BACnetWhoIs(P src, P dest, int lo, int hi)
{
    (void)src;
    int bcast = !dest || BACnetIsAddrBroadcast(dest) || *AT(dest, 18) == 0;   /* no MAC: nobody in particular */
    for (Dev *d = devices; d; d = d->next) {
        if (lo >= 0 && hi >= 0 && (d->inst < lo || d->inst > hi)) continue;
        if (!bcast && (*AT(dest, 18) != 6 || memcmp(dest, d->mac, 6))) continue;
        if (d->dcc == 1) continue;                                /* communication disabled */
        Job *j = job(J_HOOK, NULL, NULL, 34 /* I-Am */, d);
        BACnetInitAddrLocalBroadcast(j->dest);
        BACnetInitIAmInfo(j->info, d->inst, d->maxapdu, d->seg, (int16_t)d->vendor);
        post(j);
    }
    return ST_OK;
}
/* a network layer message: the answer of the device arrives through the network events hook */
API int BACnetSendNetworkManagementMessage(P src, P dest, P msg)
{
    (void)src;
    Dev *d = target(dest);
    if (!d || !msg) return ST_OK;                                  /* nobody answers */
    u8 *answer = malloc(1042);
    if (svc_network_message(d, msg, answer)) { free(answer); return ST_OK; }
    Job *j = job(J_NET, NULL, NULL, ST_OK, d); j->a = answer;
    return post(j);
}
API int BACnetIam(int inst, P addr) { (void)inst; (void)addr; return ST_OK; }
API int BACnetIAmEx(P s, P d, P info, P apdu) { (void)s; (void)d; (void)info; (void)apdu; return ST_OK; }
API int BACnetIHaveEx(P s, P d, P info, P apdu) { (void)s; (void)d; (void)info; (void)apdu; return ST_OK; }
API int BACnetWhoHas(P s, P d, int lo, int hi, P spec) { (void)s; (void)d; (void)lo; (void)hi; (void)spec; return ST_OK; }
static int time_sync(P dest, P dt)
{
    if (!dt) return ST_FAIL;
    for (Dev *d = devices; d; d = d->next) {                       /* received by the addressed devices */
        if (dest && !BACnetIsAddrBroadcast(dest) && memcmp(dest, d->mac, 6)) continue;
        Obj *o = obj_find(d, OT_DEVICE, d->inst);
        if (!o) continue;
        prop_set(o, 56 /* Local-Date */, DT_DATE, 1, dt, SZ_DATE);
        prop_set(o, 57 /* Local-Time */, DT_TIME, 1, AT(dt, 11), SZ_TIME);
    }
    return ST_OK;
}
API int BACnetTimeSynchronization(P src, P dest, P dt) { (void)src; return time_sync(dest, dt); }
API int BACnetUTCTimeSynchronization(P src, P dest, P dt) { (void)src; return time_sync(dest, dt); }

/* ---------------- data points of the advanced client ----------------
 * A registered point is reported at once, again when a write changes it (as a COV notification
 * would) and every poll interval when it is polled. */
typedef struct Point { void *cust; int dev, prop, index, poll; uint32_t interval; time_t next; u8 oid[8]; P user; struct Point *next_; } Point;
typedef struct Customer { ValueCb value; EventCb event; } Customer;
typedef struct Listen { Customer *cust; int dev, cls; P user; struct Listen *next; } Listen;
static Listen *listens;
static Point *points;
static pthread_mutex_t plock = PTHREAD_MUTEX_INITIALIZER;
static Dev *dev_by_inst(int inst) { for (Dev *d = devices; d; d = d->next) if (d->inst == inst) return d; return NULL; }
static void report(Point *p, int polled)
{
    Customer *c = p->cust;
    if (!c || !c->value) return;
    Job *j = job(J_VALUE, (void *)c->value, NULL, ST_TIMEOUT, NULL);
    Dev *d = dev_by_inst(p->dev);
    int ec = 0, code = 0;
    BACnetInitContentsToBuf(j->contents, NULL, 0);
    if (d && d->dcc != 1) j->status = result(svc_read(d, rd32(p->oid, 0), rd32(p->oid, 4), p->prop, p->index, j->contents, &ec, &code), j->err, ec, code);
    memcpy(j->info, p->oid, 8); j->dev = p->dev; j->prop = p->prop; j->index = p->index; j->polled = (u8)polled; j->a = p->user;
    post(j);
}
static void changed(Dev *d, P info)
{
    pthread_mutex_lock(&plock);
    for (Point *p = points; p; p = p->next_)
        if (p->dev == d->inst && !memcmp(p->oid, info, 8) && p->prop == rd32(info, 8)) report(p, 0);
    pthread_mutex_unlock(&plock);
}
static void poll_points(void)
{
    time_t now = time(NULL);
    pthread_mutex_lock(&plock);
    for (Point *p = points; p; p = p->next_)
        if (p->poll && p->interval && now >= p->next) { p->next = now + p->interval; report(p, 1); }
    pthread_mutex_unlock(&plock);
}
API P BACnetOpenClientCustomer(u8 onlyChanges) { (void)onlyChanges; return calloc(1, sizeof(Customer)); }
API int BACnetCloseClientCustomer(P c)
{
    pthread_mutex_lock(&plock);
    for (Point **p = &points; *p;) { if ((*p)->cust == c) { Point *x = *p; *p = x->next_; free(x); } else p = &(*p)->next_; }
    pthread_mutex_unlock(&plock);
    if (c) ((Customer *)c)->value = NULL;
    return ST_OK;
}
API int BACnetRegisterClientDataValueCallback(P c, void *cb) { if (!c) return ST_FAIL; ((Customer *)c)->value = (ValueCb)cb; return ST_OK; }
API int BACnetRegisterClientDataPoint(P c, int dev, P oid, int prop, int index, u8 subscribe, uint32_t resub, u8 poll,
                                      uint32_t interval, uint32_t offset, int mode, P user)
{
    (void)subscribe; (void)resub; (void)offset; (void)mode;
    if (!c || !oid) return ST_FAIL;
    Point *p = calloc(1, sizeof *p);
    p->cust = c; p->dev = dev; p->prop = prop; p->index = index; p->poll = poll; p->interval = interval; p->user = user;
    p->next = time(NULL) + interval; memcpy(p->oid, oid, 8);
    pthread_mutex_lock(&plock);
    p->next_ = points; points = p;
    report(p, 1);
    pthread_mutex_unlock(&plock);
    return ST_OK;
}
API int BACnetUnregisterClientDataPoint(P c, int dev, P oid, int prop, int index, u8 aligned, u8 force)
{
    (void)aligned; (void)force;
    pthread_mutex_lock(&plock);
    for (Point **p = &points; *p;) {
        Point *x = *p;
        if (x->cust == c && x->dev == dev && !memcmp(x->oid, oid, 8) && x->prop == prop && x->index == index) { *p = x->next_; free(x); }
        else p = &x->next_;
    }
    pthread_mutex_unlock(&plock);
    return ST_OK;
}
API int BACnetRegisterClientEventNotificationCallback(P c, void *cb) { if (!c) return ST_FAIL; ((Customer *)c)->event = (EventCb)cb; return ST_OK; }
/* the customer hears the notifications of that device and class (transitions, days and times
 * are not filtered) */
API int BACnetRegisterClientEventNotification(P c, int dev, int cls, P trans, P days, P from, P to, int mode, P user)
{
    (void)trans; (void)days; (void)from; (void)to; (void)mode;
    if (!c) return ST_FAIL;
    Listen *l = calloc(1, sizeof *l); l->cust = c; l->dev = dev; l->cls = cls; l->user = user;
    pthread_mutex_lock(&plock); l->next = listens; listens = l; pthread_mutex_unlock(&plock);
    return ST_OK;
}
API int BACnetUnregisterClientEventNotification(P c, int dev, int cls)
{
    pthread_mutex_lock(&plock);
    for (Listen **l = &listens; *l;) { Listen *x = *l; if (x->cust == c && x->dev == dev && x->cls == cls) { *l = x->next; free(x); } else l = &x->next; }
    pthread_mutex_unlock(&plock);
    return ST_OK;
}
/* an event notification of a device: to the customers listening and to the hook */
static void notify(Dev *d, int cls, const u8 *info)
{
    pthread_mutex_lock(&plock);
    for (Listen *l = listens; l; l = l->next) {
        if (l->dev != d->inst || l->cls != cls || !l->cust->event) continue;
        Job *j = job(J_EVENT, (void *)l->cust->event, NULL, ST_OK, d);
        BACnetCloneEventInfo(j->big, (void *)info); j->dev = d->inst; j->prop = cls; j->a = l->user;
        post(j);
    }
    pthread_mutex_unlock(&plock);
    Job *j = job(J_HOOK, NULL, NULL, 37 /* unconfirmed event notification */, d);
    BACnetCloneEventInfo(j->big, (void *)info); j->a = j->big;
    post(j);
}
/* the devices of the network, reported as found and processed in one step */
/* the devices of the request's instance range (offsets 2 and 6) answer with I-Am, as to a Who-Is */
API int BACnetRetrieveListOfNetworkDevices(P req, void *cb, P apdu, P trans)
{
    (void)apdu;
    if (req) BACnetWhoIs(NULL, NULL, rd32(req, 2), rd32(req, 6));
    int n = 0; for (Dev *d = devices; d; d = d->next) n++;
    Job *j = job(J_PROGRESS, cb, trans, ST_OK, NULL); j->dev = n;
    return post(j);
}
API int BACnetCancelPendingConfirmedRequest(P trans) { (void)trans; return ST_OK; }

/* ---------------- property access ---------------- */
API int BACnetReadProperty(P src, P dest, P info, void *cb, P apdu, P trans, P contents, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d) st = result(svc_read(d, rd32(info, 0), rd32(info, 4), rd32(info, 8), rd32(info, 12), contents, &ec, &code), err, ec, code);
    Job *j = job(J_READ, cb, trans, st, d); j->a = info; j->b = contents; j->c = err;
    return post(j);
}
API int BACnetWriteProperty(P src, P dest, P info, void *cb, P apdu, P trans, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d) st = result(svc_write(d, rd32(info, 0), rd32(info, 4), rd32(info, 8), rd32(info, 12), rd32(info, 16), AT(info, 20), &ec, &code), err, ec, code);
    if (st == ST_OK) changed(d, info);
    Job *j = job(J_SIMPLE, cb, trans, st, d); j->a = err;
    return post(j);
}
/* every read list of the request into the result list of the same position; a property that
 * cannot be read gives its error in its result item */
API int BACnetReadPropertyMultiple(P src, P dest, P info, void *cb, P apdu, P trans, P results, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    u8 *lists = rdp(info, 0);
    for (int l = 0; d && lists && results && l < rd32(info, 4); l++) {
        u8 *list = lists + 16 * l, *refs = rdp(list, 8), *res = (u8 *)results + 20 * l, *items = rdp(res, 8);
        int n = rd32(list, 12) < rd16(res, 12) ? rd32(list, 12) : rd16(res, 12);
        memcpy(res, list, 8);
        for (int i = 0; refs && items && i < n; i++) {
            u8 *it = items + 33 * i; int ec = 0, code = 0;
            wr32(it, 0, rd32(refs + 8 * i, 0)); wr32(it, 4, rd32(refs + 8 * i, 4));
            if (svc_read(d, rd32(list, 0), rd32(list, 4), rd32(it, 0), rd32(it, 4), AT(it, 9), &ec, &code)) {
                *AT(it, 8) = 0; memset(AT(it, 9), 0, 24); wr32(it, 9, ec); wr32(it, 13, code);
            } else *AT(it, 8) = 1;
        }
        wr16(res, 14, (int16_t)n); wr16(res, 16, (int16_t)n);
    }
    Job *j = job(J_ANY, cb, trans, d ? ST_OK : ST_TIMEOUT, d); j->a = results; j->b = err;
    return post(j);
}
API int BACnetWritePropertyMultiple(P src, P dest, P info, void *cb, P apdu, P trans, P err, P first)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = d ? ST_OK : ST_TIMEOUT;
    u8 *lists = rdp(info, 0);
    for (int l = 0; d && st == ST_OK && l < rd32(info, 4); l++) {
        u8 *list = lists + 16 * l, *items = rdp(list, 8);
        for (int i = 0; st == ST_OK && i < rd32(list, 12); i++) {
            u8 *it = items + 36 * i;
            if (svc_write(d, rd32(list, 0), rd32(list, 4), rd32(it, 0), rd32(it, 4), rd32(it, 8), AT(it, 12), &ec, &code)) {
                st = result(-1, err, ec, code);
                if (first) { memcpy(first, list, 8); wr32(first, 8, rd32(it, 0)); wr32(first, 12, rd32(it, 4)); }
            } else { u8 ref[12]; memcpy(ref, list, 8); wr32(ref, 8, rd32(it, 0)); changed(d, ref); }
        }
    }
    Job *j = job(J_TWO, cb, trans, st, d); j->a = err; j->b = first;
    return post(j);
}

/* ---------------- object management, device management ---------------- */
API int BACnetCreateObject(P src, P dest, P info, void *cb, P apdu, P trans, P oid, P err, P first)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT, inst = 0;
    if (d) {
        int type = rd32(info, 4), want = rd32(info, 0) == 1 ? rd32(info, 8) : -1, failed = 0;
        st = result(svc_create(d, type, want, *AT(info, 20) ? rdp(info, 12) : NULL, rd32(info, 16), &inst, &failed, &ec, &code), err, ec, code);
        if (st == ST_OK && oid) BACnetInitObjectID(oid, type, inst);
        if (st != ST_OK && first) wr32(first, 0, failed + 1);
    }
    Job *j = job(J_CREATE, cb, trans, st, d); j->a = oid; j->b = err; j->c = first;
    return post(j);
}
API int BACnetDeleteObject(P src, P dest, P oid, void *cb, P apdu, P trans, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d) st = result(svc_delete(d, rd32(oid, 0), rd32(oid, 4), &ec, &code), err, ec, code);
    Job *j = job(J_SIMPLE, cb, trans, st, d); j->a = err;
    return post(j);
}
API int BACnetDeviceCommControl(P src, P dest, P info, void *cb, P apdu, P trans, P err)
{
    (void)src; (void)apdu;
    Dev *d = dest ? dev_by_mac(dest, *AT(dest, 18)) : NULL;       /* heard even while disabled */
    int ec = 0, code = 0, st = ST_TIMEOUT, len;
    if (d) {
        const char *pw = string_get(AT(info, 8), &len);
        st = result(svc_dcc(d, rd32(info, 0), pw ? pw : "", pw ? len : 0, &ec, &code), err, ec, code);
    }
    Job *j = job(J_SIMPLE, cb, trans, st, d); j->a = err;
    return post(j);
}
API int BACnetReinitializeDevice(P src, P dest, P info, void *cb, P apdu, P trans, P err)
{
    (void)src; (void)apdu;
    Dev *d = dest ? dev_by_mac(dest, *AT(dest, 18)) : NULL;       /* heard even while disabled */
    int ec = 0, code = 0, st = ST_TIMEOUT, len;
    if (d) {
        const char *pw = string_get(AT(info, 4), &len);
        st = result(svc_password(d, pw ? pw : "", pw ? len : 0, &ec, &code), err, ec, code);
        if (st == ST_OK) d->dcc = 0;                               /* a restart enables communication */
    }
    Job *j = job(J_SIMPLE, cb, trans, st, d); j->a = err;
    return post(j);
}

/* ---------------- files ---------------- */
API int BACnetReadFile(P src, P dest, P info, void *cb, P apdu, P trans, P res, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d && rd32(info, 0) != 0) st = result(-1, err, EC_SERVICES, 10 /* invalid-file-access-method */);
    else if (d) st = result(svc_read_file(d, rd32(info, 8), rd32(info, 12), rd32(info, 16), res, &ec, &code), err, ec, code);
    Job *j = job(J_ANY, cb, trans, st, d); j->a = res; j->b = err;
    return post(j);
}
API int BACnetWriteFile(P src, P dest, P info, void *cb, P apdu, P trans, P res, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d && rd32(info, 0) != 0) st = result(-1, err, EC_SERVICES, 10);
    else if (d) {
        st = result(svc_write_file(d, rd32(info, 8), rd32(info, 12), AT(info, 16), &ec, &code), err, ec, code);
        if (st == ST_OK && res) { wr32(res, 0, 0); wr32(res, 4, rd32(info, 12)); }
    }
    Job *j = job(J_ANY, cb, trans, st, d); j->a = res; j->b = err;
    return post(j);
}

/* ---------------- alarms and events ---------------- */
API int BACnetGetAlarmSummary(P src, P dest, void *cb, P apdu, P trans, P info, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    if (d) svc_alarms(d, info, rdp(info, 0) ? rd32(info, 4) : 0);
    Job *j = job(J_ANY, cb, trans, d ? ST_OK : ST_TIMEOUT, d); j->a = info; j->b = err;
    return post(j);
}
API int BACnetGetEnrollmentSummary(P src, P dest, P filter, void *cb, P apdu, P trans, P info, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    if (d) svc_enrollments(d, filter, info, rdp(info, 0) ? rd32(info, 4) : 0);
    Job *j = job(J_ANY, cb, trans, d ? ST_OK : ST_TIMEOUT, d); j->a = info; j->b = err;
    return post(j);
}
API int BACnetGetEventInfo(P src, P dest, P req, void *cb, P apdu, P trans, P info, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    if (d) svc_events(d, (req && *AT(req, 0)) ? AT(req, 1) : NULL, info, 0);
    Job *j = job(J_ANY, cb, trans, d ? ST_OK : ST_TIMEOUT, d); j->a = info; j->b = err;
    return post(j);
}
API int BACnetAcknowledgeAlarm(P src, P dest, P info, void *cb, P apdu, P trans, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d) st = result(svc_ack(d, AT(info, 4), rd32(info, 12), &ec, &code), err, ec, code);
    Job *j = job(J_SIMPLE, cb, trans, st, d); j->a = err;
    post(j);
    u8 note[40];
    int cls = st == ST_OK ? ack_notification(d, AT(info, 4), (uint32_t)rd32(info, 0), note) : -1;
    if (cls >= 0) notify(d, cls, note);
    return ST_OK;
}
API int BACnetReadRange(P src, P dest, P info, void *cb, P apdu, P trans, P res, P err)
{
    (void)src; (void)apdu;
    Dev *d = target(dest);
    int ec = 0, code = 0, st = ST_TIMEOUT;
    if (d) st = result(svc_read_range(d, info, res, &ec, &code), err, ec, code);
    Job *j = job(J_ANY, cb, trans, st, d); j->a = res; j->b = err;
    return post(j);
}
/* AddListElement / RemoveListElement (BACnetChangeListInfo: object id @0, property @8, elements @16) */
static int change_list(int add, P dest, P info, void *cb, P trans, P err, P first)
{
    Dev *d = target(dest);
    int ec = 0, code = 0, failed = 0, st = ST_TIMEOUT;
    if (d) st = result(svc_change_list(d, add, rd32(info, 0), rd32(info, 4), rd32(info, 8), AT(info, 16), &failed, &ec, &code), err, ec, code);
    if (first) wr32(first, 0, failed);
    Job *j = job(J_TWO, cb, trans, st, d); j->a = err; j->b = first;
    return post(j);
}
API int BACnetAddListElement(P src, P dest, P info, void *cb, P apdu, P trans, P err, P first) { (void)src; (void)apdu; return change_list(1, dest, info, cb, trans, err, first); }
API int BACnetRemoveListElement(P src, P dest, P info, void *cb, P apdu, P trans, P err, P first) { (void)src; (void)apdu; return change_list(0, dest, info, cb, trans, err, first); }

/* ---------------- the local device (server side of the program's own device) ---------------- */
static Obj *local_obj(int inst, P oid) { return (local && inst == local->inst && oid) ? dev_obj(local, rd32(oid, 0), rd32(oid, 4)) : NULL; }
API P BACnetGetObjectHandle(int inst, P oid) { return local_obj(inst, oid); }
API int BACnetGetObjectIdentifierFromHandle(P h, P inst, P oid)
{
    Obj *o = h;
    if (!o || !local) return ST_FAIL;
    if (inst) wr32(inst, 0, local->inst);
    if (oid) BACnetInitObjectID(oid, o->type, o->inst);
    return ST_OK;
}
API u8 BACnetDoesObjectExist(int inst, P oid) { return local_obj(inst, oid) != NULL; }
API u8 BACnetDoesObjectNameExist(int inst, P name)
{
    int len, l2; const char *want = name ? string_get(name, &len) : NULL;
    for (Obj *o = (local && inst == local->inst) ? local->objs : NULL; o && want; o = o->next) {
        Prop *p = prop_find(o, PROP_OBJECT_NAME);
        const char *have = p && p->type == DT_STRING ? string_get(p->data, &l2) : NULL;
        if (have && l2 == len && !memcmp(have, want, len)) return 1;
    }
    return 0;
}
static int retrieve(Obj *o, int prop, int index, P contents)
{
    int ec, code;
    if (!o) return ST_FAIL;
    return svc_read(local, o->type, o->inst, prop, index, contents, &ec, &code) ? ST_ERROR : ST_OK;
}
API int BACnetRetrievePropertyInstance(int inst, P oid, int prop, int index, P c) { return retrieve(local_obj(inst, oid), prop, index, c); }
API int BACnetRetrievePropertyInstanceByHandle(P h, int prop, int index, P c) { return retrieve(h, prop, index, c); }
static int store(Obj *o, int prop, int index, P c)             /* the program's own values: no access check */
{
    if (!o || !c) return ST_FAIL;
    Prop *p = prop_find(o, prop);
    int t = contents_type(c), n = contents_count(c) < 1 ? 1 : contents_count(c), el = tagged_size(t);
    if (index > 0) {
        if (!p || index > p->n || p->type != t) return ST_ERROR;
        memcpy((u8 *)p->data + el * (index - 1), contents_buf(c), el);
        value_own(t, 1, (u8 *)p->data + el * (index - 1));
        return ST_OK;
    }
    int w = p ? p->writable : 0;
    prop_set(o, prop, t, contents_buf(c) ? n : 0, contents_buf(c), contents_buf(c) ? n * el : 0)->writable = w;
    return ST_OK;
}
API int BACnetStorePropertyInstance(int inst, P oid, int prop, int index, P c) { return store(local_obj(inst, oid), prop, index, c); }
API int BACnetStorePropertyInstanceByHandle(P h, int prop, int index, P c) { return store(h, prop, index, c); }
static int write_local(Obj *o, int prop, int index, int prio, P c, P err)
{
    int ec = 0, code = 0;
    if (!o) return ST_FAIL;
    return result(svc_write(local, o->type, o->inst, prop, index, prio, c, &ec, &code), err, ec, code);
}
API int BACnetWritePropertyInstance(int inst, P oid, int prop, int index, int prio, P c, P src, P err) { (void)src; return write_local(local_obj(inst, oid), prop, index, prio, c, err); }
API int BACnetWritePropertyInstanceByHandle(P h, int prop, int index, int prio, P c, P src, P err) { (void)src; return write_local(h, prop, index, prio, c, err); }
API int BACnetIsPropertyWriteable(int inst, P oid, int prop) { Prop *p = prop_find(local_obj(inst, oid), prop); return (p && p->writable) ? ST_OK : ST_ERROR; }
API int BACnetSetPropertyAccessRight(int inst, P oid, int prop, int access) { Prop *p = prop_find(local_obj(inst, oid), prop); if (!p) return ST_ERROR; p->writable = access != 0; return ST_OK; }
static int get_cb(Obj *o, int prop, P w, P r) { Prop *p = prop_find(o, prop); if (!p) return ST_ERROR; if (w) *(u8 *)w = p->callbacks & 1; if (r) *(u8 *)r = (p->callbacks >> 1) & 1; return ST_OK; }
static int set_cb(Obj *o, int prop, u8 w, u8 r) { Prop *p = prop_find(o, prop); if (!p) return ST_ERROR; p->callbacks = (u8)((w != 0) | (r != 0) << 1); return ST_OK; }
API int BACnetGetPropertyCallbackAttachment(int inst, P oid, int prop, P w, P r) { return get_cb(local_obj(inst, oid), prop, w, r); }
API int BACnetGetPropertyCallbackAttachmentByHandle(P h, int prop, P w, P r) { return get_cb(h, prop, w, r); }
API int BACnetSetPropertyCallbackAttachment(int inst, P oid, int prop, u8 w, u8 r) { return set_cb(local_obj(inst, oid), prop, w, r); }
API int BACnetSetPropertyCallbackAttachmentByHandle(P h, int prop, u8 w, u8 r) { return set_cb(h, prop, w, r); }
API void BACnetAttachUserDataToObjectHandle(P h, P user) { if (h) ((Obj *)h)->user = user; }
API P BACnetGetUserDataFromObjectHandle(P h) { return h ? ((Obj *)h)->user : NULL; }
/* a new object of the local device from its property instances (40 bytes each) */
API int BACnetConstructObject(int inst, P oid, P props, uint32_t n, P err, P first, u8 cov, u8 fn, u8 hide)
{
    (void)cov; (void)fn; (void)hide; (void)first;
    if (!local || inst != local->inst || !oid) return ST_FAIL;
    if (dev_obj(local, rd32(oid, 0), rd32(oid, 4))) { if (err) BACnetInitErrorError(err, EC_OBJECT, ERR_OBJECT_IDENTIFIER_ALREADY_EXISTS); return ST_ERROR; }
    Obj *o = obj_add(local, rd32(oid, 0), rd32(oid, 4));
    for (uint32_t k = 0; props && k < n; k++) {
        u8 *pi = (u8 *)props + 40 * k, *c = AT(pi, 13);
        if (rd32(pi, 0) == PROP_OBJECT_IDENTIFIER) continue;
        store(o, rd32(pi, 0), -1, c);
        prop_find(o, rd32(pi, 0))->writable = rd32(pi, 4) != 0;
    }
    return ST_OK;
}
API int BACnetDestroyObject(int inst, P oid)
{
    int ec, code;
    if (!local || inst != local->inst || !oid) return ST_FAIL;
    return svc_delete(local, rd32(oid, 0), rd32(oid, 4), &ec, &code) ? ST_ERROR : ST_OK;
}
API int BACnetUnconfCOVNotification(P src, P dest, P info) { (void)src; (void)dest; (void)info; return ST_OK; }
