/*
 * ENU00xA.c - plain stand-in for the device library ENU00xA.DLL used by the
 * simulator (built as libENU00xA.so for Mono on Linux).
 *
 * This is NOT the real device firmware. It keeps its state in memory for one
 * process, computes every answer from what it was told through the setters,
 * and has no thread of its own. Strings and char buffers are UTF-16
 * (uint16_t); output strings are NUL-terminated within the given length.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

#define DISP_W       640
#define DISP_H       480
#define DISP_SIZE    (DISP_W * DISP_H)
#define CURSOR_SIZE  16
#define NUM_HW       8
#define NUM_AI       12
#define NUM_DI       16
#define NUM_ERRORS   4
#define NUM_INST     256
#define NUM_TESTS    3
#define NUM_TIMING   3
#define NAME_LEN     64

/* key codes */
#define KEY_CR     0x0D
#define KEY_ESC    0x1B
#define KEY_HOME   0x25A
#define KEY_END    0x25B
#define KEY_LNUP   0x25E
#define KEY_LNDN   0x25F
#define KEY_LEFT   0x260
#define KEY_RIGHT  0x261

/* RGB 3-3-2 colours */
#define COL_BACKGROUND 0x49   /* grey  (010 010 01) */
#define COL_BAR        0x1C   /* green (000 111 00) */
static const uint8_t cursor_colours[] = { 0xE0, 0xFC, 0x03, 0xFF, 0xE3 };
#define NUM_CURSOR_COLOURS (sizeof cursor_colours / sizeof cursor_colours[0])

/* bar layout: one bar per analog input */
#define BAR_X      40
#define BAR_Y0     16
#define BAR_H      16
#define BAR_PITCH  36
#define BAR_MAXW   560

/* timing statistics of one part, in 0.1 us of the monotonic clock: the period is the time
   between the starts of two consecutive calls, the duration the time one call took */
typedef struct {
    uint32_t count;
    uint64_t last_start;
    uint64_t period_min, period_max, period_total;
    uint64_t duration_min, duration_max, duration_total;
} timing_t;

enum { T_DISPLAY = 0, T_KEYBOARD = 1, T_INPUTS = 2 };
static const char *const timing_names[NUM_TIMING] = { "Display", "Keyboard", "Inputs" };

/* ---------------------------------------------------------------- state */
static struct {
    uint8_t  oem;
    uint16_t app_name[NAME_LEN], device_name[NAME_LEN], manufacturer[NAME_LEN];
    uint16_t manufacturer_id;
    uint32_t sw_options, sw_application;
    uint32_t hw[NUM_HW];
    uint16_t date[6];                      /* year, month, day, hour, min, sec */
    uint16_t eth_adapter[NAME_LEN], eth_mac[NAME_LEN];
    uint16_t port_cdi, port_opc, port_web, port_modbus;
    int      eth_enabled;
    float    battery, temp;
    float    ai[NUM_AI];
    uint8_t  di[NUM_DI];
    uint8_t  errors[NUM_ERRORS][NUM_INST];
    uint32_t debug_level;
    int64_t  sd_size, usb_size;
    int      sd_inserted, usb_inserted;
    int      cursor_x, cursor_y;
    unsigned cursor_colour;
    int      settings_changed;
    int      powered;
    timing_t timing[NUM_TIMING];
} dev;

static uint8_t frame[DISP_SIZE];
static int initialised;

static void init_state(void)
{
    int i;
    if (initialised)
        return;
    initialised = 1;
    memset(&dev, 0, sizeof dev);
    for (i = 0; i < 3; i++)
        dev.hw[i] = 1;                     /* default slot mode "Analog in/out" */
    dev.battery = 3.0f;
    dev.temp = 30.0f;
    for (i = 0; i < NUM_AI; i++)
        dev.ai[i] = 4.0f;
    dev.cursor_x = (DISP_W - CURSOR_SIZE) / 2;
    dev.cursor_y = (DISP_H - CURSOR_SIZE) / 2;
}

/* ---------------------------------------------------------------- helpers */

/* copy an ASCII C string into a UTF-16 buffer, NUL-terminated within length */
static void put_str(uint16_t *buf, uint32_t length, const char *s)
{
    uint32_t i = 0;
    if (!buf || length == 0)
        return;
    if (s)
        for (; s[i] && i < length - 1; i++)
            buf[i] = (uint8_t)s[i];
    buf[i] = 0;
}

/* keep a copy of an input UTF-16 string */
static void keep_str(uint16_t *dst, const uint16_t *src)
{
    int i = 0;
    if (src)
        for (; src[i] && i < NAME_LEN - 1; i++)
            dst[i] = src[i];
    dst[i] = 0;
}

/* UTF-16 to UTF-8 (for file names) */
static void to_utf8(char *out, size_t size, const uint16_t *in)
{
    size_t n = 0;
    while (in && *in) {
        uint32_t c = *in++;
        char tmp[4];
        int k;
        if (c >= 0xD800 && c < 0xDC00 && *in >= 0xDC00 && *in < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*in++ - 0xDC00);
        if (c < 0x80)         { tmp[0] = (char)c; k = 1; }
        else if (c < 0x800)   { tmp[0] = (char)(0xC0 | (c >> 6)); k = 2; }
        else if (c < 0x10000) { tmp[0] = (char)(0xE0 | (c >> 12)); k = 3; }
        else                  { tmp[0] = (char)(0xF0 | (c >> 18)); k = 4; }
        for (int j = 1; j < k; j++)
            tmp[j] = (char)(0x80 | ((c >> (6 * (k - 1 - j))) & 0x3F));
        if (n + (size_t)k >= size)
            break;
        memcpy(out + n, tmp, (size_t)k);
        n += (size_t)k;
    }
    out[n] = 0;
}

/* fixed-point formatting with '.' whatever the process locale is */
static void fmt_fixed(char *out, size_t size, double v, int decimals)
{
    unsigned long long scale = 1, x;
    int neg = v < 0;
    for (int i = 0; i < decimals; i++)
        scale *= 10;
    x = (unsigned long long)((neg ? -v : v) * (double)scale + 0.5);
    if (x == 0)
        neg = 0;
    if (decimals > 0)
        snprintf(out, size, "%s%llu.%0*llu", neg ? "-" : "", x / scale,
                 decimals, x % scale);
    else
        snprintf(out, size, "%s%llu", neg ? "-" : "", x);
}

static uint64_t now_100ns(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 10000000u + (uint64_t)ts.tv_nsec / 100u;
}

static void timing_start(uint64_t *t0)
{
    *t0 = now_100ns();
}

static void timing_stop(int part, uint64_t t0)
{
    timing_t *t = &dev.timing[part];
    uint64_t d = now_100ns() - t0;
    if (t->count > 0) {
        uint64_t p = t0 - t->last_start;
        if (t->count == 1 || p < t->period_min) t->period_min = p;
        if (p > t->period_max) t->period_max = p;
        t->period_total += p;
    }
    if (t->count == 0 || d < t->duration_min) t->duration_min = d;
    if (d > t->duration_max) t->duration_max = d;
    t->duration_total += d;
    t->last_start = t0;
    t->count++;
}

static int any_error(void)
{
    for (int e = 0; e < NUM_ERRORS; e++)
        for (int i = 0; i < NUM_INST; i++)
            if (dev.errors[e][i])
                return 1;
    return 0;
}

static void fill_rect(int x, int y, int w, int h, uint8_t colour)
{
    for (int row = y; row < y + h && row < DISP_H; row++)
        if (row >= 0 && w > 0)
            memset(frame + row * DISP_W + x, colour, (size_t)w);
}

/* ---------------------------------------------------------------- setup */

EXPORT void OEM_Set(uint8_t oem, const uint16_t *appNameShort, const uint16_t *deviceName,
                    const uint16_t *manufacturer, uint16_t manufacturerId)
{
    init_state();
    dev.oem = oem;
    keep_str(dev.app_name, appNameShort);
    keep_str(dev.device_name, deviceName);
    keep_str(dev.manufacturer, manufacturer);
    dev.manufacturer_id = manufacturerId;
}

EXPORT void SetSWOptions(uint32_t options, uint32_t application, int changed)
{
    (void)changed;
    init_state();
    dev.sw_options = options;
    dev.sw_application = application;
}

EXPORT void SetHWOptions(uint32_t index, uint32_t value, int changed)
{
    (void)changed;
    init_state();
    if (index >= NUM_HW)
        return;
    if (index < 3 && dev.hw[index] != value)
        dev.settings_changed = 1;          /* a slot mode changed */
    dev.hw[index] = value;
}

EXPORT void SetDateTime(uint16_t year, uint16_t month, uint16_t day,
                        uint16_t hour, uint16_t minute, uint16_t second)
{
    init_state();
    dev.date[0] = year;  dev.date[1] = month;  dev.date[2] = day;
    dev.date[3] = hour;  dev.date[4] = minute; dev.date[5] = second;
}

EXPORT uint8_t ETH_WinSock(void)
{
    const char *s = getenv("ENU00XA_WINSOCK");
    return (s && strcmp(s, "0") == 0) ? 0 : 1;
}

EXPORT void ETH_Init(const uint16_t *adapterId, const uint16_t *mac, uint8_t enable)
{
    init_state();
    keep_str(dev.eth_adapter, adapterId);
    keep_str(dev.eth_mac, mac);
    dev.eth_enabled = enable != 0;
}

EXPORT void ETH_SetPorts(uint16_t cdi, uint16_t opc, uint16_t web, uint16_t modbus)
{
    init_state();
    dev.port_cdi = cdi;  dev.port_opc = opc;
    dev.port_web = web;  dev.port_modbus = modbus;
}

EXPORT void ETH_InitWS(uint8_t enable)
{
    init_state();
    dev.eth_enabled = enable != 0;
}

EXPORT uint32_t ETH_GetIP(uint16_t *buffer, uint32_t length)
{
    init_state();
    if (!dev.eth_enabled) {
        put_str(buffer, length, "");
        return 0;
    }
    put_str(buffer, length, "127.0.0.1");
    return 1;
}

EXPORT int32_t InitSystem(void)
{
    init_state();
    dev.powered = 1;
    dev.settings_changed = 1;
    return 0;
}

EXPORT void DoPowerDown(void)
{
    init_state();
    dev.powered = 0;
}

EXPORT void EndSimu(void)
{
    init_state();
    dev.powered = 0;
}

/* ---------------------------------------------------------------- options */

EXPORT uint32_t GetHWOption(uint32_t index, uint16_t *caption, uint32_t captionLength,
                            uint16_t *items, uint32_t itemsLength,
                            uint32_t *indices, uint32_t indicesLength, uint32_t *defaultIndex)
{
    char text[16];
    if (index >= 3) {
        put_str(caption, captionLength, "");
        put_str(items, itemsLength, "");
        if (defaultIndex) *defaultIndex = 0;
        return 0;
    }
    snprintf(text, sizeof text, "Slot %u", (unsigned)index + 1);
    put_str(caption, captionLength, text);
    put_str(items, itemsLength, "Analog in\rAnalog in/out\rAnalog out\rDiscrete out\r");
    for (uint32_t i = 0; indices && i < 4 && i < indicesLength; i++)
        indices[i] = i;
    if (defaultIndex) *defaultIndex = 1;
    return 1;
}

EXPORT uint32_t GetSWOption(uint32_t index, uint16_t *caption, uint32_t captionLength,
                            uint8_t *defaultOn, uint8_t *offered)
{
    char text[16];
    int ok = index < 4;
    if (ok)
        snprintf(text, sizeof text, "Option %u", (unsigned)index + 1);
    put_str(caption, captionLength, ok ? text : "");
    if (defaultOn) *defaultOn = 0;
    if (offered) *offered = (uint8_t)ok;
    return (uint32_t)ok;
}

EXPORT uint32_t GetSWApplication(uint32_t index, uint16_t *caption, uint32_t captionLength,
                                 uint8_t *enabled)
{
    static const char *const names[] = { "Standard", "Extended" };
    int ok = index < 2;
    put_str(caption, captionLength, ok ? names[index] : "");
    if (enabled) *enabled = (uint8_t)ok;
    return (uint32_t)ok;
}

EXPORT uint32_t GetSWApplicationDefault(void)
{
    return 0;
}

EXPORT void SetBatteryVoltage(float volts)
{
    init_state();
    dev.battery = volts;
}

EXPORT void SetDeviceTemp(float celsius)
{
    init_state();
    dev.temp = celsius;
}

EXPORT uint32_t SettingsChanged(void)
{
    int was;
    init_state();
    was = dev.settings_changed;
    dev.settings_changed = 0;
    return (uint32_t)was;
}

/* licence check: the stand-in takes no release code */
EXPORT uint32_t RestartSimu(void)
{
    return 0;
}

EXPORT uint32_t ReleaseCodeChanged(uint32_t *releaseCode, uint32_t *option1, uint32_t *option2)
{
    if (releaseCode) *releaseCode = 0;
    if (option1) *option1 = 0;
    if (option2) *option2 = 0;
    return 0;
}

EXPORT void SetConfig(int32_t config)
{
    init_state();
    if (config < 0 || config > 3)
        return;
    for (int i = 0; i < 3; i++)
        dev.hw[i] = (uint32_t)config;
    dev.settings_changed = 1;
}

/* ---------------------------------------------------------------- keyboard, display, LEDs */

EXPORT void SetKeyboardEvent(uint32_t key, uint32_t state)
{
    uint64_t t0;
    init_state();
    timing_start(&t0);
    if (state == 0) {
        switch (key) {
        case KEY_LEFT:  dev.cursor_x -= CURSOR_SIZE; break;
        case KEY_RIGHT: dev.cursor_x += CURSOR_SIZE; break;
        case KEY_LNUP:  dev.cursor_y -= CURSOR_SIZE; break;
        case KEY_LNDN:  dev.cursor_y += CURSOR_SIZE; break;
        case KEY_HOME:  dev.cursor_x = 0; dev.cursor_y = 0; break;
        case KEY_END:
            dev.cursor_x = DISP_W - CURSOR_SIZE;
            dev.cursor_y = DISP_H - CURSOR_SIZE;
            break;
        case KEY_CR:
            dev.cursor_colour = (dev.cursor_colour + 1) % NUM_CURSOR_COLOURS;
            break;
        case KEY_ESC:
            dev.cursor_x = (DISP_W - CURSOR_SIZE) / 2;
            dev.cursor_y = (DISP_H - CURSOR_SIZE) / 2;
            dev.cursor_colour = 0;
            break;
        default: break;
        }
        if (dev.cursor_x < 0) dev.cursor_x = 0;
        if (dev.cursor_y < 0) dev.cursor_y = 0;
        if (dev.cursor_x > DISP_W - CURSOR_SIZE) dev.cursor_x = DISP_W - CURSOR_SIZE;
        if (dev.cursor_y > DISP_H - CURSOR_SIZE) dev.cursor_y = DISP_H - CURSOR_SIZE;
    }
    timing_stop(T_KEYBOARD, t0);
}

EXPORT uint32_t GetDisplay(uint8_t *dotMatrix, uint32_t size)
{
    uint64_t t0;
    uint32_t n = size < DISP_SIZE ? size : DISP_SIZE;
    init_state();
    timing_start(&t0);
    if (!dev.powered) {
        memset(frame, 0, sizeof frame);
    } else {
        memset(frame, COL_BACKGROUND, sizeof frame);
        for (int ch = 0; ch < NUM_AI; ch++) {
            float f = (dev.ai[ch] - 4.0f) / 16.0f;
            if (f < 0) f = 0;
            if (f > 1) f = 1;
            fill_rect(BAR_X, BAR_Y0 + ch * BAR_PITCH, (int)(f * BAR_MAXW + 0.5f), BAR_H, COL_BAR);
        }
        fill_rect(dev.cursor_x, dev.cursor_y, CURSOR_SIZE, CURSOR_SIZE,
                  cursor_colours[dev.cursor_colour]);
    }
    if (dotMatrix)
        memcpy(dotMatrix, frame, n);
    else
        n = 0;
    timing_stop(T_DISPLAY, t0);
    return n;
}

EXPORT void GetLEDs(uint32_t *red, uint32_t *sdCard)
{
    uint32_t r = 0, sd = 0;
    init_state();
    if (dev.powered) {
        if (any_error())
            r = 1;
        else if (dev.battery < 2.5f)
            r = 2;
        sd = dev.sd_inserted ? 1 : 0;
    }
    if (red) *red = r;
    if (sdCard) *sdCard = sd;
}

/* ---------------------------------------------------------------- mass storage */

EXPORT void SetMassStorage(int64_t sdSize, int64_t usbSize, uint8_t insertSD, uint8_t insertUSB)
{
    init_state();
    dev.sd_size = sdSize;
    dev.usb_size = usbSize;
    dev.sd_inserted = insertSD != 0;
    dev.usb_inserted = insertUSB != 0;
}

EXPORT void USB_Insert(uint8_t inserted)
{
    init_state();
    dev.usb_inserted = inserted != 0;
}

EXPORT uint32_t USB_Inserted(void)
{
    init_state();
    return dev.usb_inserted ? 1 : 0;
}

/* ---------------------------------------------------------------- inputs and outputs */

EXPORT uint32_t GetSlotMode(uint32_t slot)
{
    init_state();
    return slot < NUM_HW ? dev.hw[slot] : 0;
}

EXPORT uint32_t GetAIRange(uint32_t channel, float *min, float *max, uint16_t *unit, uint32_t length)
{
    if (channel >= NUM_AI) {
        put_str(unit, length, "");
        return 0;
    }
    if (min) *min = 4.0f;
    if (max) *max = 20.0f;
    put_str(unit, length, "mA");
    return 1;
}

EXPORT void SetAI(uint32_t channel, float value)
{
    uint64_t t0;
    init_state();
    timing_start(&t0);
    if (channel < NUM_AI)
        dev.ai[channel] = value;
    timing_stop(T_INPUTS, t0);
}

EXPORT uint32_t GetHart(uint32_t channel, uint32_t row, uint16_t *line, uint32_t length)
{
    static const char *const names[5] = { "PV current", "Percent", "Level", "Volume", "Mass" };
    static const char *const units[5] = { "mA", "%", "m", "l", "kg" };
    static const double full[5] = { 0, 100.0, 10.0, 500.0, 2000.0 };
    static const int decimals[5] = { 2, 1, 3, 1, 1 };
    char value[32], text[96];
    double ma, pct;

    init_state();
    if (channel >= NUM_AI || row >= 5) {
        put_str(line, length, "");
        return 0;
    }
    ma = dev.ai[channel];
    pct = (ma - 4.0) / 16.0 * 100.0;
    fmt_fixed(value, sizeof value, row == 0 ? ma : pct / 100.0 * full[row], decimals[row]);
    snprintf(text, sizeof text, "%s\t%s\t%s", names[row], value, units[row]);
    put_str(line, length, text);
    return 1;
}

EXPORT void SetDI(uint32_t index, uint8_t on)
{
    uint64_t t0;
    init_state();
    timing_start(&t0);
    if (index < NUM_DI)
        dev.di[index] = on != 0;
    timing_stop(T_INPUTS, t0);
}

EXPORT uint32_t GetRelay(uint32_t index)
{
    init_state();
    return index < NUM_DI ? dev.di[index] : 0;
}

/* ---------------------------------------------------------------- tests */

static const char *const test_names[NUM_TESTS] = { "Battery", "Temperature", "Display" };

EXPORT uint32_t GetTestCount(void)
{
    return NUM_TESTS;
}

EXPORT void GetTestName(uint32_t index, uint16_t *name, uint32_t length)
{
    put_str(name, length, index < NUM_TESTS ? test_names[index] : "");
}

EXPORT uint32_t RunTest(uint32_t number, const uint16_t *logFile)
{
    char path[1024];
    int failed;
    FILE *f;

    init_state();
    switch (number) {
    case 0:  failed = dev.battery < 2.5f; break;
    case 1:  failed = dev.temp > 70.0f;   break;
    case 2:  failed = 0;                  break;
    default: return 1;                    /* unknown test: nothing logged */
    }
    to_utf8(path, sizeof path, logFile);
    if (path[0] && (f = fopen(path, "a")) != NULL) {
        fprintf(f, "%s: %s\n", test_names[number], failed ? "failed" : "passed");
        fclose(f);
    }
    return (uint32_t)failed;
}

/* ---------------------------------------------------------------- errors, debug */

EXPORT uint32_t Error_Count(void)
{
    return NUM_ERRORS;
}

EXPORT void Error_GetText(uint32_t index, uint16_t *text, uint32_t length)
{
    static const char *const texts[NUM_ERRORS] =
        { "Sensor error", "Over range", "Under range", "Memory error" };
    put_str(text, length, index < NUM_ERRORS ? texts[index] : "");
}

EXPORT void Error_Set(uint32_t error, uint32_t instance, int set)
{
    init_state();
    if (error < NUM_ERRORS && instance < NUM_INST)
        dev.errors[error][instance] = set != 0;
}

EXPORT void DoDebug(uint32_t level)
{
    init_state();
    dev.debug_level = level;
}

/* name, calls, period avg/min/max, duration avg/min/max (0.1 us) */
EXPORT int32_t Debug_GetTiming(uint16_t id, uint16_t *line, uint32_t length)
{
    char text[256];
    const timing_t *t;

    init_state();
    if (id >= NUM_TIMING) {
        put_str(line, length, "");
        return 0;
    }
    t = &dev.timing[id];
    snprintf(text, sizeof text, "%s\t%u\t%llu\t%llu\t%llu\t%llu\t%llu\t%llu", timing_names[id],
             (unsigned)t->count,
             (unsigned long long)(t->count > 1 ? t->period_total / (t->count - 1) : 0),
             (unsigned long long)t->period_min, (unsigned long long)t->period_max,
             (unsigned long long)(t->count ? t->duration_total / t->count : 0),
             (unsigned long long)t->duration_min, (unsigned long long)t->duration_max);
    put_str(line, length, text);
    return 1;
}
