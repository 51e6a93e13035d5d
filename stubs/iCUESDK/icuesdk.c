/*
 * Stand-in for Corsair's iCUESDK.x64_2019.dll (a Corsair keyboard), built into
 * libiCUESDK.x64_2019.so beside LayoutIndicator.exe. Only the functions the program
 * calls: connect reports CSS_Connected through the handler; there is one keyboard with
 * its LEDs; setting colours prints how many LEDs got which colour to stderr.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define KEYBOARD_ID "{stand-in-keyboard}"
#define LED_COUNT 104
#define CDT_KEYBOARD 0x1
#define CSS_CLOSED 1
#define CSS_CONNECTED 6

enum { SUCCESS = 0, NOT_CONNECTED = 1, INVALID_ARGUMENTS = 4, DEVICE_NOT_FOUND = 6 };

typedef struct { int32_t major, minor, patch; } Version;
typedef struct { int32_t state; Version client, server, serverHost; } SessionStateChanged;
typedef void (*StateChangedHandler)(void *context, SessionStateChanged *eventData);

typedef struct { uint32_t deviceTypeMask; } DeviceFilter;
typedef struct { uint32_t type; char id[128], serial[128], model[128]; int32_t ledCount, channelCount; } DeviceInfo;
typedef struct { uint32_t id; double cx, cy; } LedPosition;
typedef struct { uint32_t id; uint8_t r, g, b, a; } LedColor;

static int connected;

int CorsairConnect(StateChangedHandler handler, void *context)
{
    SessionStateChanged data;
    memset(&data, 0, sizeof(data));
    data.state = CSS_CONNECTED;
    connected = 1;
    fprintf(stderr, "iCUESDK: connected\n");
    if (handler) handler(context, &data);
    return SUCCESS;
}

int CorsairDisconnect(void)
{
    connected = 0;
    fprintf(stderr, "iCUESDK: disconnected\n");
    return SUCCESS;
}

int CorsairGetDevices(const DeviceFilter *filter, int sizeMax, DeviceInfo *devices, int *size)
{
    *size = 0;
    if (!connected) return NOT_CONNECTED;
    if (filter && !(filter->deviceTypeMask & CDT_KEYBOARD)) return SUCCESS;
    if (sizeMax < 1 || !devices) return INVALID_ARGUMENTS;
    memset(devices, 0, sizeof(*devices));
    devices->type = CDT_KEYBOARD;
    strcpy(devices->id, KEYBOARD_ID);
    strcpy(devices->serial, "0000");
    strcpy(devices->model, "Stand-in keyboard");
    devices->ledCount = LED_COUNT;
    *size = 1;
    return SUCCESS;
}

int CorsairGetLedPositions(const char *deviceId, int sizeMax, LedPosition *positions, int *size)
{
    *size = 0;
    if (!connected) return NOT_CONNECTED;
    if (!deviceId || strcmp(deviceId, KEYBOARD_ID) != 0) return DEVICE_NOT_FOUND;
    for (int i = 0; i < LED_COUNT && i < sizeMax; i++) {
        positions[i].id = (uint32_t)(i + 1); /* keyboard group, key index */
        positions[i].cx = 10.0 * (i % 22);
        positions[i].cy = 10.0 * (i / 22);
        (*size)++;
    }
    return SUCCESS;
}

int CorsairSetLedColors(const char *deviceId, int size, const LedColor *colors)
{
    if (!connected) return NOT_CONNECTED;
    if (!deviceId || strcmp(deviceId, KEYBOARD_ID) != 0) return DEVICE_NOT_FOUND;
    if (size < 0 || size > LED_COUNT) return INVALID_ARGUMENTS;
    /* count the LEDs of each colour, in the order the colours first appear */
    uint32_t seen[LED_COUNT];
    int counts[LED_COUNT], kinds = 0;
    for (int i = 0; i < size; i++) {
        uint32_t rgb = ((uint32_t)colors[i].r << 16) | ((uint32_t)colors[i].g << 8) | colors[i].b;
        int k = 0;
        while (k < kinds && seen[k] != rgb) k++;
        if (k == kinds) { seen[kinds] = rgb; counts[kinds++] = 0; }
        counts[k]++;
    }
    fprintf(stderr, "iCUESDK: set %d LEDs:", size);
    for (int k = 0; k < kinds; k++) fprintf(stderr, " %d x #%06X", counts[k], seen[k]);
    fprintf(stderr, "\n");
    return SUCCESS;
}
