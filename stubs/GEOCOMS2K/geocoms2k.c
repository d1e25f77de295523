/*
 * Stand-in for the instrument's native GeoCom library GEOCOMS2K.DLL and for the "Builder"
 * instrument behind it. Neither can be had here. Built with gcc and placed beside the program's
 * .exe as GEOCOMS2K.DLL, it serves the entry points the program reaches and simulates a Builder
 * that computes every reply from the request and its state.
 *
 * State folder: $BUILDER_SIM_DIR, default /tmp/builder-sim. It outlives VB_COM_End and program
 * restarts, so a test or a person can seed jobs and read what was uploaded.
 *
 *   instrument.cfg   "key = value" lines, written with these defaults when missing:
 *                      name = Builder 509     answer to %R1Q,5004 and GET//WI13
 *                      serial = 30123456      GET//WI590
 *                      number = 123456        CSV_GetInstrumentNo
 *                      version = 2.5.10       version.release.build of the system software
 *                      port = 0               COM index the instrument listens on (0 = COM1)
 *                      baud = 19200           rate it listens at; USB always answers
 *                      usb = 1                1 = the USB device is attached (read by rapi.dll)
 *                      capacity = 10000       point lines the job memory holds (then E174)
 *                      p135 = 1, p137 = 0     parameters 135 and 137 (CONF/SET)
 *   job<N>.txt       job N (1..25, numbered without gaps): first line "name=<name>", then one
 *                    line per point: "F <GSI line>" for a fixed point, "M <GSI line>" for a
 *                    measured block.
 *   slot<N>.frt      format slot N as uploaded by FORM/SND/N and the IoWrite lines.
 *   memory/<dev>_<type>/<name>   files transferred with FTR (device and file type numbers).
 *   installed/<name> files installed with LOD_UploadObject.
 *
 * Format slot rendering (FORM/SET/N, N > 0, then JOB/RCV/OBSERV/<job>): the lines before a line
 * "[POINT]" are sent once, the lines up to "[END]" once per measured point, the rest once at the
 * end. In them {JOB} is the job name, {NR} the running point number, {ID}, {E}, {N}, {H} and
 * {CODE} the point's ID (GSI word 11), East (81), North (82), Height (83, metres, 3 decimals)
 * and descriptor (71). Each rendered line is one reply piece; 0x1A ends the report.
 *
 * Replies are queued pieces: "@" + code pieces for errors (E174 memory full, W127 job number
 * taken, E100 unknown request), 0x1A at the end of a list. A missing reply fails at once.
 */
#include <ctype.h>
#include <dirent.h>
#include <fnmatch.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define RC_OK 0
#define RC_NOT_INIT 1
#define RC_NO_ANSWER 2
#define RC_FTR_ERROR 3
#define RC_NOT_FOUND 4

#define MAX_JOBS 25
#define MAX_LINE 1024
#define COM_USB 24

typedef struct { unsigned char val[450]; short len; } FTR_BLOCK;
typedef struct { unsigned char ucDay, ucMonth, ucYear; } FTR_MODDATE;

enum mode { MAIN, LIST, RECV, SEND_POINTS, SEND_FORMAT };

static int inited, connected, answering;
static short timeout_s = 3;
static enum mode mode = MAIN;
static int cursor, target;

/* queue of reply pieces */
static char *queue[4096];
static int q_head, q_tail;

/* lines being replayed to the PC (RECV mode) */
static char **replay;
static int replay_count;

/* pending file transfer */
static char ftr_name[256];
static int ftr_dev, ftr_type, ftr_blocks, ftr_received;
static unsigned char *ftr_data;
static size_t ftr_size;

static const int baud_rates[] = { 38400, 19200, 9600, 4800, 2400, 115200, 57600 };

/* ---------- state folder ---------- */

static const char *dir(void)
{
    const char *d = getenv("BUILDER_SIM_DIR");
    return (d && *d) ? d : "/tmp/builder-sim";
}

static void path(char *out, const char *fmt, ...)
{
    char rel[512];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(rel, sizeof rel, fmt, ap);
    va_end(ap);
    snprintf(out, 1024, "%s/%s", dir(), rel);
}

static void ensure_dir(const char *d)
{
    char tmp[1024], *p;
    snprintf(tmp, sizeof tmp, "%s", d);
    for (p = tmp + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(tmp, 0755); *p = '/'; }
    mkdir(tmp, 0755);
}

static char cfg_keys[32][32], cfg_vals[32][256];
static int cfg_count;

static void cfg_set(const char *key, const char *val)
{
    int i;
    for (i = 0; i < cfg_count; i++)
        if (!strcmp(cfg_keys[i], key)) break;
    if (i == cfg_count) { if (cfg_count == 32) return; cfg_count++; }
    snprintf(cfg_keys[i], 32, "%s", key);
    snprintf(cfg_vals[i], 256, "%s", val);
}

static const char *cfg(const char *key)
{
    for (int i = 0; i < cfg_count; i++)
        if (!strcmp(cfg_keys[i], key)) return cfg_vals[i];
    return "";
}

static void cfg_save(void)
{
    char p[1024];
    path(p, "instrument.cfg");
    FILE *f = fopen(p, "w");
    if (!f) return;
    for (int i = 0; i < cfg_count; i++) fprintf(f, "%s = %s\n", cfg_keys[i], cfg_vals[i]);
    fclose(f);
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static void cfg_load(void)
{
    char p[1024], line[MAX_LINE];
    static const char *defaults[][2] = {
        { "name", "Builder 509" }, { "serial", "30123456" }, { "number", "123456" },
        { "version", "2.5.10" }, { "port", "0" }, { "baud", "19200" }, { "usb", "1" },
        { "capacity", "10000" }, { "p135", "1" }, { "p137", "0" } };
    ensure_dir(dir());
    cfg_count = 0;
    for (unsigned i = 0; i < sizeof defaults / sizeof defaults[0]; i++) cfg_set(defaults[i][0], defaults[i][1]);
    path(p, "instrument.cfg");
    FILE *f = fopen(p, "r");
    if (!f) { cfg_save(); return; }
    while (fgets(line, sizeof line, f)) {
        char *eq = strchr(line, '=');
        if (!eq) continue;
        *eq = 0;
        cfg_set(trim(line), trim(eq + 1));
    }
    fclose(f);
}

/* ---------- jobs ---------- */

typedef struct { char name[64]; int count; char **lines; } job_t; /* lines: "F ..." / "M ..." */

static void job_free(job_t *j)
{
    for (int i = 0; i < j->count; i++) free(j->lines[i]);
    free(j->lines);
    j->lines = NULL;
    j->count = 0;
}

static int job_load(int n, job_t *j)
{
    char p[1024], line[MAX_LINE];
    memset(j, 0, sizeof *j);
    path(p, "job%d.txt", n);
    FILE *f = fopen(p, "r");
    if (!f) return 0;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!strncmp(line, "name=", 5)) snprintf(j->name, sizeof j->name, "%s", line + 5);
        else if ((line[0] == 'F' || line[0] == 'M') && line[1] == ' ') {
            j->lines = realloc(j->lines, sizeof(char *) * (j->count + 1));
            j->lines[j->count++] = strdup(line);
        }
    }
    fclose(f);
    return 1;
}

static void job_save(int n, job_t *j)
{
    char p[1024];
    path(p, "job%d.txt", n);
    FILE *f = fopen(p, "w");
    if (!f) return;
    fprintf(f, "name=%s\n", j->name);
    for (int i = 0; i < j->count; i++) fprintf(f, "%s\n", j->lines[i]);
    fclose(f);
}

static int job_count(void)
{
    char p[1024];
    struct stat st;
    int n = 0;
    while (n < MAX_JOBS) {
        path(p, "job%d.txt", n + 1);
        if (stat(p, &st) != 0) break;
        n++;
    }
    return n;
}

static int count_kind(job_t *j, char kind)
{
    int c = 0;
    for (int i = 0; i < j->count; i++) c += j->lines[i][0] == kind;
    return c;
}

static int memory_used(void)
{
    int used = 0, n = job_count();
    job_t j;
    for (int i = 1; i <= n; i++)
        if (job_load(i, &j)) { used += j.count; job_free(&j); }
    return used;
}

/* ---------- replies ---------- */

static void reply(const char *piece)
{
    if ((q_tail + 1) % 4096 == q_head) return;
    queue[q_tail] = strdup(piece);
    q_tail = (q_tail + 1) % 4096;
}

static void reply_error(const char *code)
{
    reply("@");
    reply(code);
}

static void clear_queue(void)
{
    while (q_head != q_tail) { free(queue[q_head]); q_head = (q_head + 1) % 4096; }
}

static void replay_clear(void)
{
    for (int i = 0; i < replay_count; i++) free(replay[i]);
    free(replay);
    replay = NULL;
    replay_count = 0;
}

static void replay_add(const char *line)
{
    replay = realloc(replay, sizeof(char *) * (replay_count + 1));
    replay[replay_count++] = strdup(line);
}

/* ---------- GSI words and format rendering ---------- */

/* Finds GSI word wi in line and copies its data (sign included) into out. */
static int gsi_word(const char *line, int wi, char *out, size_t outlen)
{
    int len = 16;
    const char *p = line;
    if (*p == '*') { p++; len = 24; }
    for (; (int)strlen(p) >= len; p += len) {
        if ((p[0] - '0') * 10 + (p[1] - '0') == wi) {
            snprintf(out, outlen, "%.*s", len - 7, p + 6);
            if (wi >= 81 && wi <= 86) {
                char unit = p[5];
                double div = (unit == '6' || unit == '7') ? 10000.0 : unit == '8' ? 100000.0 : 1000.0;
                snprintf(out, outlen, "%.3f", atof(out) / div);
            } else {
                char *s = out + 1; /* skip the sign, then leading zeros */
                while (*s == '0') s++;
                memmove(out, s, strlen(s) + 1);
                char *e = out + strlen(out);
                while (e > out && e[-1] == ' ') *--e = 0;
            }
            return 1;
        }
    }
    return 0;
}

static void render_line(const char *tpl, job_t *j, int nr, const char *gsi, char *out, size_t outlen)
{
    static const struct { const char *tag; int wi; } tags[] = {
        { "{ID}", 11 }, { "{E}", 81 }, { "{N}", 82 }, { "{H}", 83 }, { "{CODE}", 71 } };
    size_t o = 0;
    while (*tpl && o + 1 < outlen) {
        char val[128] = "";
        int matched = 0;
        if (!strncmp(tpl, "{JOB}", 5)) { snprintf(val, sizeof val, "%s", j->name); tpl += 5; matched = 1; }
        else if (!strncmp(tpl, "{NR}", 4)) { snprintf(val, sizeof val, "%d", nr); tpl += 4; matched = 1; }
        else
            for (unsigned t = 0; t < sizeof tags / sizeof tags[0] && gsi; t++)
                if (!strncmp(tpl, tags[t].tag, strlen(tags[t].tag))) {
                    gsi_word(gsi, tags[t].wi, val, sizeof val);
                    tpl += strlen(tags[t].tag);
                    matched = 1;
                    break;
                }
        if (matched) { o += snprintf(out + o, outlen - o, "%s", val); if (o >= outlen) o = outlen - 1; }
        else out[o++] = *tpl++;
    }
    out[o] = 0;
}

static void render_report(int slot, job_t *j)
{
    char p[1024], line[MAX_LINE], out[MAX_LINE];
    char *tpl[512];
    int n = 0, start = -1, end = -1, nr = 0;
    path(p, "slot%d.frt", slot);
    FILE *f = fopen(p, "r");
    if (!f) return;
    while (n < 512 && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!strcmp(trim(line), "[POINT]")) start = n;
        else if (!strcmp(trim(line), "[END]")) end = n;
        tpl[n++] = strdup(line);
    }
    fclose(f);
    if (start < 0) start = end = n;
    if (end < start) end = n;
    for (int i = 0; i < start; i++) { render_line(tpl[i], j, 0, NULL, out, sizeof out); replay_add(out); }
    for (int k = 0; k < j->count; k++) {
        if (j->lines[k][0] != 'M') continue;
        nr++;
        for (int i = start + 1; i < end; i++) { render_line(tpl[i], j, nr, j->lines[k] + 2, out, sizeof out); replay_add(out); }
    }
    for (int i = end + 1; i < n; i++) { render_line(tpl[i], j, 0, NULL, out, sizeof out); replay_add(out); }
    for (int i = 0; i < n; i++) free(tpl[i]);
}

/* ---------- requests ---------- */

static int format_slot;

static void next_list_entry(void)
{
    job_t j;
    char entry[256];
    if (cursor > job_count() || !job_load(cursor, &j)) { mode = MAIN; reply("\x1A"); return; }
    snprintf(entry, sizeof entry, "%s,%d,%d,%d", j.name, cursor, count_kind(&j, 'F'), count_kind(&j, 'M'));
    job_free(&j);
    cursor++;
    reply(entry);
}

static void request(const char *cmd)
{
    char buf[MAX_LINE], name[128];
    int n;
    job_t j;

    if (mode == SEND_POINTS && strcmp(cmd, "\x1A") && strcmp(cmd, "c")) {
        if (memory_used() >= atoi(cfg("capacity"))) { reply_error("E174"); return; }
        if (!job_load(target, &j)) { reply_error("E100"); return; }
        j.lines = realloc(j.lines, sizeof(char *) * (j.count + 1));
        snprintf(buf, sizeof buf, "F %s", cmd);
        j.lines[j.count++] = strdup(buf);
        job_save(target, &j);
        job_free(&j);
        reply("?");
        return;
    }
    if (!strcmp(cmd, "\x1A")) { mode = MAIN; reply("OK"); return; }
    if (!strcmp(cmd, "c")) { mode = MAIN; replay_clear(); reply("OK"); return; }
    if (!strcmp(cmd, "?")) {
        if (mode == LIST) next_list_entry();
        else if (mode == RECV && cursor < replay_count) reply(replay[cursor++]);
        else { mode = MAIN; reply("\x1A"); }
        return;
    }
    if (!strncmp(cmd, "%R1Q,5004", 9)) {
        snprintf(buf, sizeof buf, "%%R1P,0,0:0,\"%s\"", cfg("name"));
        reply(buf);
        return;
    }
    if (!strcmp(cmd, "GET//WI13")) {
        snprintf(buf, sizeof buf, "*13....+%16s ", cfg("name"));
        for (char *p = buf + 8; *p == ' '; p++) *p = '0';
        reply(buf);
        return;
    }
    if (!strcmp(cmd, "GET//WI590")) {
        snprintf(buf, sizeof buf, "*590...+%016lld ", atoll(cfg("serial")));
        reply(buf);
        return;
    }
    if (sscanf(cmd, "CONF/%d", &n) == 1 && (n == 135 || n == 137)) {
        snprintf(name, sizeof name, "p%d", n);
        snprintf(buf, sizeof buf, "%04d/%04d", n, atoi(cfg(name)));
        reply(buf);
        return;
    }
    if (sscanf(cmd, "SET/%d/%63s", &n, buf) == 2 && (n == 135 || n == 137)) {
        snprintf(name, sizeof name, "p%d", n);
        snprintf(buf, sizeof buf, "%d", atoi(strrchr(cmd, '/') + 1));
        cfg_set(name, buf);
        cfg_save();
        reply("OK");
        return;
    }
    if (!strcmp(cmd, "JOB/CONF/LIST")) { mode = LIST; cursor = 1; next_list_entry(); return; }
    if (!strncmp(cmd, "JOB/SET/", 8)) {
        const char *slash = strrchr(cmd, '/');
        int count = job_count(), k = atoi(slash + 1);
        snprintf(name, sizeof name, "%.*s", (int)(slash - cmd - 8), cmd + 8);
        if (count >= MAX_JOBS || memory_used() >= atoi(cfg("capacity"))) { reply_error("E174"); return; }
        if (k >= 1 && k <= count) { reply_error("W127"); return; }
        memset(&j, 0, sizeof j);
        snprintf(j.name, sizeof j.name, "%s", name);
        job_save(count + 1, &j);
        snprintf(buf, sizeof buf, "%s,%d,0,0", name, count + 1);
        reply(buf);
        return;
    }
    if (sscanf(cmd, "JOB/SND/COORD/%d", &n) == 1) {
        if (!job_load(n, &j)) { reply_error("E100"); return; }
        int kept = 0;
        for (int i = 0; i < j.count; i++) /* the fixed points are replaced */
            if (j.lines[i][0] == 'F') free(j.lines[i]); else j.lines[kept++] = j.lines[i];
        j.count = kept;
        job_save(n, &j);
        job_free(&j);
        mode = SEND_POINTS;
        target = n;
        reply("OK");
        return;
    }
    if (sscanf(cmd, "JOB/RCV/COORD/%d", &n) == 1 || sscanf(cmd, "JOB/RCV/OBSERV/%d", &n) == 1) {
        char kind = strstr(cmd, "COORD") ? 'F' : 'M';
        replay_clear();
        if (job_load(n, &j)) {
            if (kind == 'M' && format_slot > 0) render_report(format_slot, &j);
            else
                for (int i = 0; i < j.count; i++)
                    if (j.lines[i][0] == kind) replay_add(j.lines[i] + 2);
            job_free(&j);
        }
        mode = RECV;
        cursor = 0;
        reply("OK");
        return;
    }
    if (sscanf(cmd, "FORM/SET/%d", &n) == 1) { format_slot = n; reply("OK"); return; }
    if (sscanf(cmd, "FORM/ERASE/%d", &n) == 1) {
        path(buf, "slot%d.frt", n);
        remove(buf);
        reply("OK");
        return;
    }
    if (sscanf(cmd, "FORM/SND/%d", &n) == 1) {
        path(buf, "slot%d.frt", n);
        FILE *f = fopen(buf, "w");
        if (f) fclose(f);
        mode = SEND_FORMAT;
        target = n;
        reply("OK");
        return;
    }
    if (!strcmp(cmd, "b")) { reply("OK"); return; }   /* restart begins */
    if (!strcmp(cmd, "a")) { reply("?"); return; }    /* the instrument is up again */
    reply_error("E100");
}

/* ---------- link entry points ---------- */

short VB_COM_Init(void)
{
    cfg_load();
    inited = 1;
    return RC_OK;
}

short VB_COM_End(void)
{
    inited = 0;
    return RC_OK;
}

short VB_COM_GetErrorText(short code, char *text)
{
    const char *msg = code == RC_NOT_INIT ? "GeoCom not initialised or not connected"
                    : code == RC_NO_ANSWER ? "No answer from the instrument"
                    : code == RC_FTR_ERROR ? "File transfer failed"
                    : code == RC_NOT_FOUND ? "File not found on the instrument" : "Unknown error";
    snprintf(text, 1024, "%d: %s", code, msg);
    return RC_OK;
}

short VB_COM_OpenConnection(short port, int *baud, short retries)
{
    (void)retries;
    if (!inited) return RC_NOT_INIT;
    cfg_load();
    connected = 1;
    mode = MAIN;
    clear_queue();
    answering = port == COM_USB ||
        (port == atoi(cfg("port")) && *baud >= 0 && *baud < 7 && baud_rates[*baud] == atoi(cfg("baud")));
    return RC_OK;
}

short VB_COM_SetComFormat(int format)
{
    (void)format;
    return connected ? RC_OK : RC_NOT_INIT;
}

short VB_COM_CloseConnection(void)
{
    connected = answering = 0;
    clear_queue();
    return RC_OK;
}

short VB_COM_GetTimeOut(short *seconds)
{
    *seconds = timeout_s;
    return RC_OK;
}

short VB_COM_SetTimeOut(short seconds)
{
    timeout_s = seconds;
    return RC_OK;
}

short VB_COM_SendCommand(const char *command)
{
    if (!connected) return RC_NOT_INIT;
    if (answering) request(command);
    return RC_OK;
}

short VB_COM_ReceiveResult(char *result)
{
    if (!connected) return RC_NOT_INIT;
    if (q_head == q_tail) return RC_NO_ANSWER;
    snprintf(result, 1024, "%s", queue[q_head]);
    free(queue[q_head]);
    q_head = (q_head + 1) % 4096;
    return RC_OK;
}

short VB_COM_IoWrite(const char *buf, int len, int *written)
{
    char p[1024];
    if (!connected) return RC_NOT_INIT;
    *written = len;
    if (!answering) return RC_OK;
    if (mode != SEND_FORMAT) { reply_error("E100"); return RC_OK; }
    path(p, "slot%d.frt", target);
    FILE *f = fopen(p, "a");
    if (f) {
        fprintf(f, "%.*s\n", (int)strcspn(buf, "\r\n"), buf);
        fclose(f);
    }
    reply("?");
    return RC_OK;
}

/* ---------- file transfer, install, identity ---------- */

short VB_FTR_SetupUpload(short dev, short type, const char *name, int blocks)
{
    if (!connected || !answering) return RC_NO_ANSWER;
    snprintf(ftr_name, sizeof ftr_name, "%s", name);
    ftr_dev = dev;
    ftr_type = type;
    ftr_blocks = blocks;
    ftr_received = 0;
    free(ftr_data);
    ftr_data = NULL;
    ftr_size = 0;
    return blocks > 0 ? RC_OK : RC_FTR_ERROR;
}

short VB_FTR_Upload(int block_no, FTR_BLOCK *block)
{
    if (!connected || !answering) return RC_NO_ANSWER;
    if (block_no != ftr_received + 1 || block_no > ftr_blocks || block->len < 0 || block->len > 450) return RC_FTR_ERROR;
    ftr_data = realloc(ftr_data, ftr_size + block->len);
    memcpy(ftr_data + ftr_size, block->val, block->len);
    ftr_size += block->len;
    ftr_received = block_no;
    return RC_OK;
}

/* Ends the transfer; a transfer whose blocks all arrived is kept in the instrument's memory. */
short VB_FTR_AbortUpload(void)
{
    char p[1024];
    if (ftr_blocks > 0 && ftr_received == ftr_blocks) {
        path(p, "memory/%d_%d", ftr_dev, ftr_type);
        ensure_dir(p);
        path(p, "memory/%d_%d/%s", ftr_dev, ftr_type, ftr_name);
        FILE *f = fopen(p, "wb");
        if (f) { fwrite(ftr_data, 1, ftr_size, f); fclose(f); }
    }
    ftr_blocks = ftr_received = 0;
    free(ftr_data);
    ftr_data = NULL;
    ftr_size = 0;
    return RC_OK;
}

static int find_in_memory(const char *name, char *found)
{
    char p[1024], q[1024];
    struct stat st;
    path(p, "memory");
    DIR *d = opendir(p);
    struct dirent *e;
    int ok = 0;
    while (d && !ok && (e = readdir(d))) {
        if (e->d_name[0] == '.') continue;
        snprintf(q, sizeof q, "%s/%s/%s", p, e->d_name, name);
        if (stat(q, &st) == 0) { snprintf(found, 1024, "%s", q); ok = 1; }
    }
    if (d) closedir(d);
    return ok;
}

short VB_LOD_UploadObject(short object, const char *name)
{
    char src[1024], dst[1024], buf[4096];
    size_t n;
    (void)object;
    if (!connected || !answering) return RC_NO_ANSWER;
    if (!find_in_memory(name, src)) return RC_NOT_FOUND;
    path(dst, "installed");
    ensure_dir(dst);
    path(dst, "installed/%s", name);
    FILE *in = fopen(src, "rb"), *out = fopen(dst, "wb");
    while (in && out && (n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
    if (in) fclose(in);
    if (out) fclose(out);
    return (in && out) ? RC_OK : RC_FTR_ERROR;
}

/* Deletes the files of that device and type whose names match the mask (its part after the last
 * backslash), from memory and from the installed files. */
short VB_FTR_Delete(short dev, short type, FTR_MODDATE *date, const char *mask, int *deleted)
{
    char p[1024], q[1024];
    const char *pattern = strrchr(mask, '\\') ? strrchr(mask, '\\') + 1 : mask;
    (void)date;
    if (!connected || !answering) return RC_NO_ANSWER;
    *deleted = 0;
    path(p, "memory/%d_%d", dev, type);
    DIR *d = opendir(p);
    struct dirent *e;
    while (d && (e = readdir(d))) {
        if (e->d_name[0] == '.' || fnmatch(pattern, e->d_name, 0) != 0) continue;
        snprintf(q, sizeof q, "%s/%s", p, e->d_name);
        remove(q);
        path(q, "installed/%s", e->d_name);
        remove(q);
        (*deleted)++;
    }
    if (d) closedir(d);
    return RC_OK;
}

short VB_CSV_GetInstrumentNo(int *number)
{
    if (!connected || !answering) return RC_NO_ANSWER;
    *number = atoi(cfg("number"));
    return RC_OK;
}

/* Writes the version number first, then the release, then the build: the order the program
 * reads them in. */
short VB_CSV_GetSWVersion2(short *version, short *release, short *build)
{
    int v = 0, r = 0, b = 0;
    if (!connected || !answering) return RC_NO_ANSWER;
    sscanf(cfg("version"), "%d.%d.%d", &v, &r, &b);
    *version = (short)v;
    *release = (short)r;
    *build = (short)b;
    return RC_OK;
}
