/*
 * Stand-in for the total station (a device): a plain GeoCom instrument that answers ASCII GeoCom
 * requests on stdin with replies on stdout, so that
 *     socat pty,link=/dev/ttyUSB9,raw,echo=0 EXEC:GeoComDevice
 * makes it a serial device for Instrument mode (see start-device.sh).
 *
 * Request lines: %R1Q,<rpc>[,<transaction id>]:<parameters>   (CR LF, a leading LF is ignored)
 * Reply lines:   %R1P,<geocom code>,<transaction id>:<rpc return code>[,<values>]   (CR LF)
 *
 * It answers the RPCs GeoComHandler sends, from a small state: its direction (Hz/V, face), its
 * orientation and station, prisms/targets standing in front of it at known coordinates (built in,
 * or "E N H" lines of the file given as argument, metres in the instrument frame: N ahead, E to
 * the right, H up), ATR/lock/laser/plummet/prism settings, radio channel and its calibration
 * values. Positioning and searches turn it, a distance measurement hits the target in its
 * direction (reflectorless, where no target is, a wall 15 m ahead), coordinates come from
 * station, orientation and the measured direction and distance.
 * For a point measurement that the program has not aimed itself (by positioning, search or face
 * change since the last one), the operator aims it by hand at the next target of the list, as the
 * user does before pressing Measure.
 * It cannot compute authentication or check licence keys: UNSPEC_Authenticate is refused, as is
 * a security key; it has no memory card, so no firmware file can be loaded.
 * Option -v logs every request and reply on stderr.
 */
#define _GNU_SOURCE
#include <math.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define PI 3.14159265358979323846
#define MAX_TARGETS 64
#define MAX_PARAMS 40

/* GeoCom return codes used (RpcReturnCode in 001). */
enum {
    GRC_OK = 0, GRC_IVPARAM = 2, GRC_LOW_POWER = 16, GRC_BATT_EMPTY = 18, GRC_NOTOK = 26,
    GRC_TMC_ANGLE_OK = 1285, GRC_TMC_DIST_ERROR = 1292,
    GRC_COM_CANT_DECODE_REQ = 3080, GRC_COM_PROC_UNAVAIL = 3081,
    GRC_AUT_NO_TARGET = 8710, GRC_AUT_NOT_ENABLED = 8714, GRC_AUT_NO_WORKING_AREA = 8720,
    GRC_FTR_FILEACCESS = 13056
};

/* Angular limits [rad]. */
#define BEAM_WIDTH 0.005     /* distance beam still hits a target */
#define ATR_FIELD 0.01       /* ATR measures onto a prism this far off */
#define ATR_POSITION 0.08    /* positioning with ATR finds a prism this far off */
#define HAND_AIM_ERROR 0.001 /* how far off the operator aims by hand */
#define WALL_AHEAD 15.0      /* a wall across its view this far ahead [m] */

typedef struct { double e, n, h; } Target;

static Target targets[MAX_TARGETS] = {
    { -0.60, 6.00, 0.00 }, { 0.60, 9.00, 0.10 }, { 0.00, 7.50, 0.50 },
    { -0.80, 7.80, 0.90 }, { 0.80, 7.80, 0.90 }, { 0.00, 10.50, 1.20 },
};
static int target_count = 6;

static struct {
    double az, zen;          /* pointing direction in its own frame, zenith angle */
    int face;                /* 0 = face 1, 1 = face 2 */
    double hz_offset;        /* orientation: face-1 Hz reading = az + hz_offset */
    double e0, n0, h0, hi;   /* station */
    int dist_valid;
    double dist;
    int hit;                 /* target of the last distance, -1 none */
    int aim_pending, aim_next;
    int atr, lock, laser, plummet, incline_switch;
    int prism_type, target_type, edm_mode, meas_prg;
    char user_prism[64];
    double user_prism_constant;
    double area_hz, area_v, area_range_hz, area_range_v;
    int area_enabled;
    int timeout_hz, timeout_v;
    int channel, channel_mode;
    int geocom_port;
    int digits;
    double cross_tilt, length_tilt;                   /* its standing tilt [rad] */
    double hz_col, v_index, tilt_axis, l_index, q_index;
    double tol_hz, tol_v;
} st;

static struct timespec started;
static int verbose;

static double seconds_running(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - started.tv_sec) + (now.tv_nsec - started.tv_nsec) / 1e9;
}

static long ms_running(void) { return (long)(seconds_running() * 1000); }

static double norm2pi(double a)
{
    a = fmod(a, 2 * PI);
    return a < 0 ? a + 2 * PI : a;
}

static double normpi(double a)
{
    a = norm2pi(a);
    return a > PI ? a - 2 * PI : a;
}

/* ---- geometry ---- */

static double hz_reading(void) { return norm2pi(st.az + st.hz_offset + (st.face ? PI : 0)); }
static double v_reading(void) { return st.face ? 2 * PI - st.zen : st.zen; }

static void set_from_reading(double hz, double v)
{
    v = norm2pi(v);
    if (v > PI) {
        st.face = 1;
        st.zen = 2 * PI - v;
        st.az = norm2pi(hz - st.hz_offset - PI);
    } else {
        st.face = 0;
        st.zen = v;
        st.az = norm2pi(hz - st.hz_offset);
    }
}

static double target_az(int i) { return norm2pi(atan2(targets[i].e, targets[i].n)); }
static double target_zen(int i) { return atan2(hypot(targets[i].e, targets[i].n), targets[i].h); }
static double target_dist(int i) { return sqrt(targets[i].e * targets[i].e + targets[i].n * targets[i].n + targets[i].h * targets[i].h); }

/* Angle between the pointing direction and target i. */
static double off_target(int i)
{
    double d = target_dist(i), c;
    if (d <= 0)
        return PI;
    c = (sin(st.zen) * sin(st.az) * targets[i].e + sin(st.zen) * cos(st.az) * targets[i].n
         + cos(st.zen) * targets[i].h) / d;
    return acos(c > 1 ? 1 : c < -1 ? -1 : c);
}

static int nearest_target(double *angle)
{
    int best = -1, i;
    double best_angle = 10;
    for (i = 0; i < target_count; i++) {
        double a = off_target(i);
        if (a < best_angle) {
            best_angle = a;
            best = i;
        }
    }
    *angle = best_angle;
    return best;
}

static void aim_at(int i, double error)
{
    st.az = norm2pi(target_az(i) + error);
    st.zen = target_zen(i);
}

/* The operator turns it by hand to the next target when the program did not aim it itself. */
static void hand_aim_if_pending(void)
{
    if (st.aim_pending && target_count > 0)
        aim_at(st.aim_next, HAND_AIM_ERROR);
    st.aim_pending = 0;
}

static int snap_to_prism(double field)
{
    double angle;
    int i = nearest_target(&angle);
    if (i < 0 || angle > field)
        return 0;
    aim_at(i, 0);
    return 1;
}

static int is_prism(void)
{
    return st.target_type == 0 && st.prism_type != 2 && st.prism_type != 10; /* not tape, not reflectorless */
}

static void measure_distance(void)
{
    double angle, ahead;
    int i;
    hand_aim_if_pending();
    if (st.atr && is_prism())
        snap_to_prism(ATR_FIELD);
    i = nearest_target(&angle);
    ahead = sin(st.zen) * cos(st.az);
    st.hit = i >= 0 && angle <= BEAM_WIDTH ? i : -1;
    if (st.hit >= 0) {
        st.dist_valid = 1;
        st.dist = target_dist(i);
    } else if (st.target_type == 1 && ahead > WALL_AHEAD / 100) {
        st.dist_valid = 1; /* reflectorless onto the wall */
        st.dist = WALL_AHEAD / ahead;
    } else {
        st.dist_valid = 0;
        st.dist = 0;
    }
}

/* Readings of target i in the face whose vertical angle lies on the side of v. */
static void target_reading(int i, double v, double *hz, double *tv)
{
    *hz = norm2pi(target_az(i) + st.hz_offset);
    *tv = target_zen(i);
    if (norm2pi(v) > PI) {
        *hz = norm2pi(*hz + PI);
        *tv = 2 * PI - *tv;
    }
}

/* Nearest target within +-half_hz/+-half_v of the reading (hz, v); -1 if none. */
static int target_in_window(double hz, double v, double half_hz, double half_v)
{
    int best = -1, i;
    double best_d = 1e9;
    for (i = 0; i < target_count; i++) {
        double thz, tv, dhz, dv;
        target_reading(i, v, &thz, &tv);
        dhz = fabs(normpi(thz - hz));
        dv = fabs(tv - norm2pi(v));
        if (dhz <= half_hz && dv <= half_v && dhz + dv < best_d) {
            best_d = dhz + dv;
            best = i;
        }
    }
    return best;
}

static void aim_with_reading(int i, double v_side)
{
    double hz, v;
    target_reading(i, v_side, &hz, &v);
    set_from_reading(hz, v);
}

/* ---- request parsing ---- */

static char params[MAX_PARAMS][512];
static int param_count;

static void split_params(const char *p)
{
    param_count = 0;
    while (*p && param_count < MAX_PARAMS) {
        int len = 0, quoted = 0;
        while (*p && (quoted || *p != ',')) {
            if (*p == '"')
                quoted = !quoted;
            if (len < 511)
                params[param_count][len++] = *p;
            p++;
        }
        params[param_count++][len] = 0;
        if (*p == ',')
            p++;
    }
}

static int pi_(int i) { return i < param_count ? atoi(params[i]) : 0; }
static double pd(int i) { return i < param_count ? strtod(params[i], NULL) : 0; }

static const char *ps(int i)
{
    static char s[512];
    const char *p = i < param_count ? params[i] : "";
    size_t n = strlen(p);
    if (n >= 2 && p[0] == '"' && p[n - 1] == '"') {
        memcpy(s, p + 1, n - 2);
        s[n - 2] = 0;
    } else {
        strcpy(s, p);
    }
    return s;
}

/* ---- reply building ---- */

static char reply_buf[4096];
static int reply_len;

static void add(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    reply_len += vsnprintf(reply_buf + reply_len, sizeof reply_buf - reply_len, fmt, ap);
    va_end(ap);
}

static void begin(int geocom_code, int trid, int rc)
{
    reply_len = 0;
    add("%%R1P,%d,%d:%d", geocom_code, trid, rc);
}

static void d(double v) { add(",%.*f", st.digits, v); }
static void n(long v) { add(",%ld", v); }

static void angle_block(void) /* TMC_ANGLE: Hz, V, accuracy, time, incline (4), face */
{
    double sign = st.face ? -1 : 1;
    d(hz_reading()); d(v_reading()); d(0.000003); n(ms_running());
    d(sign * st.cross_tilt); d(sign * st.length_tilt); d(0.000005); n(ms_running());
    n(st.face);
}

static double raw_hz(void)
{
    double sign = st.face ? -1 : 1, s = sin(st.zen), t = tan(st.zen);
    double error = (s != 0 ? st.hz_col / s : 0) + (t != 0 ? st.tilt_axis / t : 0);
    return norm2pi(hz_reading() - st.hz_offset + sign * error);
}

static double battery_capacity(void)
{
    double c = 100 - seconds_running() / 300; /* 1 % per 5 minutes */
    return c < 0 ? 0 : c;
}

/* ---- the RPCs ---- */

static void handle(int rpc, int trid)
{
    int rc;
    switch (rpc) {
    case 0: /* COM_NullProc */
        begin(0, trid, GRC_OK);
        break;
    case 107: /* COM_SetDoublePrecision */
        if (pi_(0) < 0 || pi_(0) > 15) {
            begin(0, trid, GRC_IVPARAM);
            break;
        }
        st.digits = pi_(0);
        begin(0, trid, GRC_OK);
        break;
    case 110: /* COM_GetSWVersion */
        begin(0, trid, GRC_OK); n(1); n(50); n(0);
        break;
    case 1004: /* laser pointer */
        st.laser = pi_(0);
        begin(0, trid, GRC_OK);
        break;
    case 2003: /* TMC_GetAngle1 */
        begin(0, trid, GRC_OK); angle_block();
        break;
    case 2006: /* TMC_SetInclineSwitch */
        st.incline_switch = pi_(0);
        begin(0, trid, GRC_OK);
        break;
    case 2008: /* TMC_DoMeasure */
        switch (pi_(0)) {
        case 1: case 6: case 8: case 10: /* DEF_DIST, DO_MEASURE, tracking */
            measure_distance();
            break;
        case 0: case 3: /* STOP, CLEAR */
            st.dist_valid = 0;
            st.dist = 0;
            break;
        }
        begin(0, trid, GRC_OK);
        break;
    case 2010: /* TMC_SetStation */
        st.e0 = pd(0); st.n0 = pd(1); st.h0 = pd(2); st.hi = pd(3);
        begin(0, trid, GRC_OK);
        break;
    case 2020: /* TMC_SetEdmMode */
        st.edm_mode = pi_(0);
        begin(0, trid, GRC_OK);
        break;
    case 2026: /* TMC_GetFace */
        begin(0, trid, GRC_OK); n(st.face);
        break;
    case 2045: { /* TMC_GetAngle2: angle, raw incline, raw angle */
        double sign = st.face ? -1 : 1;
        begin(0, trid, GRC_OK); angle_block();
        n(1); d(raw_hz()); d(sign * st.cross_tilt + st.q_index); d(sign * st.length_tilt + st.l_index);
        d(0.000005); n(ms_running());
        n(1); d(raw_hz()); d(v_reading() + st.v_index); d(0.000003); n(ms_running());
        break;
    }
    case 2058: begin(0, trid, GRC_OK); d(st.v_index); break;   /* vertical index */
    case 2059: begin(0, trid, GRC_OK); d(st.hz_col); break;    /* Hz collimation */
    case 2060: begin(0, trid, GRC_OK); d(st.tilt_axis); break; /* tilt axis */
    case 2071: begin(0, trid, GRC_OK); d(st.l_index); d(st.q_index); break;
    case 2065: /* TMC_SrvHzCol: raw angles of both faces */
        st.hz_col = normpi(pd(1) - pd(15) - PI) / 2 * sin(pd(2) - st.v_index);
        begin(0, trid, GRC_OK);
        break;
    case 2066: /* TMC_SrvVerIndex */
        st.v_index = normpi(pd(2) + pd(7) - 2 * PI) / 2;
        begin(0, trid, GRC_OK);
        break;
    case 2068: /* TMC_SrvInclineIndex: the same tilt read in both faces */
        st.q_index = (pd(2) + pd(8)) / 2;
        st.l_index = (pd(3) + pd(9)) / 2;
        begin(0, trid, GRC_OK);
        break;
    case 2072: { /* TMC_SrvTiltAxis */
        double z = pd(2) - st.v_index, half = normpi(pd(1) - pd(15) - PI) / 2;
        st.tilt_axis = (half - st.hz_col / sin(z)) * tan(z);
        begin(0, trid, GRC_OK);
        break;
    }
    case 16007: /* ATA_DetermineCollAxis */
        begin(0, trid, GRC_OK);
        break;
    case 2108: /* TMC_GetSimpleMea */
        begin(0, trid, st.dist_valid ? GRC_OK : GRC_TMC_ANGLE_OK);
        d(hz_reading()); d(v_reading()); d(st.dist);
        break;
    case 2113: /* TMC_SetOrientation */
        st.hz_offset = norm2pi(pd(0) - st.az - (st.face ? PI : 0));
        begin(0, trid, GRC_OK);
        break;
    case 2116: { /* TMC_GetSimpleCoord */
        double hz = norm2pi(st.az + st.hz_offset), horizontal = st.dist * sin(st.zen);
        begin(0, trid, st.dist_valid ? GRC_OK : GRC_TMC_DIST_ERROR);
        d(st.dist_valid ? st.e0 + horizontal * sin(hz) : 0);
        d(st.dist_valid ? st.n0 + horizontal * cos(hz) : 0);
        d(st.dist_valid ? st.h0 + st.hi + st.dist * cos(st.zen) : 0);
        st.aim_pending = target_count > 0;
        if (st.hit >= 0)
            st.aim_next = (st.hit + 1) % target_count;
        break;
    }
    case 2152: { /* inclination status: off, ok or tilted */
        double tilt = hypot(st.cross_tilt, st.length_tilt);
        begin(0, trid, GRC_OK); n(!st.incline_switch ? 0 : tilt < 0.0006 ? 1 : 2);
        break;
    }
    case 5003: begin(0, trid, GRC_OK); n(1000009); break;
    case 5004: begin(0, trid, GRC_OK); add(",\"TPS STAND-IN\""); break;
    case 5011: begin(0, trid, GRC_OK); d(18 + 6 * (1 - exp(-seconds_running() / 1800))); break;
    case 5034: begin(0, trid, GRC_OK); n(1); n(0); n(0); break;
    case 5035: /* class TS16 (900); motors, ATR, EGL, laser plummet, laser pointer, long range, power search */
        begin(0, trid, GRC_OK); n(900); n(1 | 4 | 8 | 16 | 128 | 512 | 1024 | 2048);
        break;
    case 5039: { /* CSV_CheckPower: capacity, active power, suggested power */
        double c = battery_capacity();
        begin(0, trid, c <= 5 ? GRC_BATT_EMPTY : c <= 20 ? GRC_LOW_POWER : GRC_OK);
        n(lround(c)); n(2); n(2);
        break;
    }
    case 5043: /* laser plummet */
        st.plummet = pi_(0);
        begin(0, trid, GRC_OK);
        break;
    case 5075: /* CSV_SetSecurityKey: it cannot check a licence key */
        begin(0, trid, GRC_IVPARAM);
        break;
    case 5105: /* authentication session parameter */
        begin(0, trid, GRC_OK); n(1 + rand() % 2000000000);
        break;
    case 5106: /* UNSPEC_Authenticate: it cannot compute the key, so no key is right */
        begin(0, trid, GRC_NOTOK);
        break;
    case 5114: /* CSV_GetMaintenanceEnd: year, month, day (hex bytes) */
        begin(0, trid, GRC_OK); n(2030); add(",'%02X','%02X'", 12, 31);
        break;
    case 5124: /* CSV_SetRadioParam: no reply */
        st.channel = pi_(1);
        st.channel_mode = pi_(2);
        return;
    case 5125: /* CSV_GetRadioParam */
        begin(0, trid, GRC_OK); n(st.channel); n(st.channel_mode);
        break;
    case 5126: /* CSV_SetInterfacePort: no reply; this line is port 1 */
        if (pi_(0) == 0 && pi_(2))
            st.geocom_port = pi_(1);
        return;
    case 9008: /* AUT_ReadTol */
        begin(0, trid, GRC_OK); d(st.tol_hz); d(st.tol_v);
        break;
    case 9011: /* AUT_SetTimeout */
        st.timeout_hz = pi_(0);
        st.timeout_v = pi_(1);
        begin(0, trid, GRC_OK);
        break;
    case 9013: /* AUT_LockIn */
        st.aim_pending = 0;
        rc = !st.lock ? GRC_AUT_NOT_ENABLED : snap_to_prism(ATR_POSITION) ? GRC_OK : GRC_AUT_NO_TARGET;
        begin(0, trid, rc);
        break;
    case 9027: /* AUT_MakePositioning: Hz, V, position mode, ATR mode */
        st.aim_pending = 0;
        set_from_reading(pd(0), pd(1));
        rc = GRC_OK;
        if (pi_(3) == 1 && !snap_to_prism(ATR_POSITION))
            rc = GRC_AUT_NO_TARGET;
        begin(0, trid, rc);
        break;
    case 9028: /* AUT_ChangeFace */
        st.aim_pending = 0;
        st.face = !st.face;
        begin(0, trid, GRC_OK);
        break;
    case 9037: { /* AUT_FineAdjust: search range Hz, V */
        int i;
        hand_aim_if_pending();
        i = target_in_window(hz_reading(), v_reading(), pd(0), pd(1));
        if (i >= 0)
            aim_with_reading(i, v_reading());
        begin(0, trid, i >= 0 ? GRC_OK : GRC_AUT_NO_TARGET);
        break;
    }
    case 9043: /* AUT_SetSearchArea: centre Hz, V, full range Hz, V, enabled */
        st.area_hz = pd(0); st.area_v = pd(1); st.area_range_hz = pd(2); st.area_range_v = pd(3);
        st.area_enabled = pi_(4);
        begin(0, trid, GRC_OK);
        break;
    case 9051: { /* AUT_PS_SearchNext: direction (1 clockwise, -1 anticlockwise) */
        int i, best = -1;
        double best_turn = 2 * PI, hz = hz_reading(), v = v_reading();
        st.aim_pending = 0;
        for (i = 0; i < target_count; i++) {
            double thz, tv, turn;
            target_reading(i, v, &thz, &tv);
            turn = norm2pi(pi_(0) < 0 ? hz - thz : thz - hz);
            if (turn > 0.001 && turn < best_turn) {
                best_turn = turn;
                best = i;
            }
        }
        if (best >= 0)
            aim_with_reading(best, v);
        begin(0, trid, best >= 0 ? GRC_OK : GRC_AUT_NO_TARGET);
        break;
    }
    case 9052: { /* AUT_PS_SearchWindow */
        int i = -1;
        st.aim_pending = 0;
        if (st.area_enabled)
            i = target_in_window(st.area_hz, st.area_v, st.area_range_hz / 2, st.area_range_v / 2);
        if (i >= 0)
            aim_with_reading(i, st.area_v);
        begin(0, trid, !st.area_enabled ? GRC_AUT_NO_WORKING_AREA : i >= 0 ? GRC_OK : GRC_AUT_NO_TARGET);
        break;
    }
    case 17008: /* BAP_SetPrismType */
        st.prism_type = pi_(0);
        st.target_type = 0;
        begin(0, trid, GRC_OK);
        break;
    case 17019: st.meas_prg = pi_(0); begin(0, trid, GRC_OK); break;
    case 17021: st.target_type = pi_(0); begin(0, trid, GRC_OK); break;
    case 17030: /* BAP_SetPrismType2: type and name of a defined prism */
        if (pi_(0) == 9 && strcmp(ps(1), st.user_prism) != 0) {
            begin(0, trid, GRC_IVPARAM);
            break;
        }
        st.prism_type = pi_(0);
        st.target_type = 0;
        begin(0, trid, GRC_OK);
        break;
    case 17032: /* BAP_SetUserPrismDef: name, constant, reflector type, creator */
        snprintf(st.user_prism, sizeof st.user_prism, "%s", ps(0));
        st.user_prism_constant = pd(1);
        begin(0, trid, GRC_OK);
        break;
    case 18005: st.atr = pi_(0); begin(0, trid, GRC_OK); break;
    case 18006: begin(0, trid, GRC_OK); n(st.atr); break;
    case 18007: st.lock = pi_(0); begin(0, trid, GRC_OK); break;
    case 23200: /* LOD_UploadObject: it has no memory card holding the file */
        begin(0, trid, GRC_FTR_FILEACCESS);
        break;
    default:
        begin(GRC_COM_PROC_UNAVAIL, trid, 0);
        break;
    }
    add("\r\n");
    fwrite(reply_buf, 1, reply_len, stdout);
    fflush(stdout);
    if (verbose)
        fprintf(stderr, "GeoComDevice reply:   %s", reply_buf);
}

static void handle_line(char *line)
{
    char *p = strstr(line, "%R1Q,"), *end;
    int rpc, trid = 0;
    if (!p)
        return;
    if (verbose)
        fprintf(stderr, "GeoComDevice request: %s\n", p);
    p += 5;
    rpc = (int)strtol(p, &end, 10);
    if (end != p && *end == ',')
        trid = (int)strtol(end + 1, &end, 10);
    if (end == p || *end != ':') {
        printf("%%R1P,%d,0:\r\n", GRC_COM_CANT_DECODE_REQ);
        fflush(stdout);
        return;
    }
    split_params(end + 1);
    /* Once GeoCom is moved to the other port, this line no longer answers GeoCom. */
    if (st.geocom_port != 1 && rpc != 5126)
        return;
    handle(rpc, trid);
}

static void load_targets(const char *path)
{
    FILE *f = fopen(path, "r");
    char line[256];
    if (!f) {
        perror(path);
        exit(1);
    }
    target_count = 0;
    while (fgets(line, sizeof line, f) && target_count < MAX_TARGETS) {
        Target t;
        if (line[0] != '#' && sscanf(line, "%lf %lf %lf", &t.e, &t.n, &t.h) == 3)
            targets[target_count++] = t;
    }
    fclose(f);
}

int main(int argc, char **argv)
{
    char line[8192];
    int i;
    for (i = 1; i < argc; i++) {
        if (strcmp(argv[i], "-v") == 0)
            verbose = 1;
        else
            load_targets(argv[i]);
    }
    clock_gettime(CLOCK_MONOTONIC, &started);
    srand((unsigned)time(NULL) ^ (unsigned)getpid());

    st.incline_switch = 1;
    st.prism_type = 3;
    st.channel = 1;
    st.channel_mode = 1;
    st.geocom_port = 1;
    st.digits = 15;
    st.cross_tilt = 0.00004;
    st.length_tilt = -0.00002;
    st.hz_col = 0.00002;
    st.v_index = -0.00003;
    st.tilt_axis = 0.00001;
    st.l_index = 0.000005;
    st.q_index = -0.000004;
    st.tol_hz = 0.000015;
    st.tol_v = 0.000015;
    st.hit = -1;
    st.zen = PI / 2;
    st.aim_pending = 1;
    hand_aim_if_pending();

    while (fgets(line, sizeof line, stdin)) {
        line[strcspn(line, "\r\n")] = 0;
        handle_line(line);
    }
    return 0;
}
