/*
 * Stand-in for libuvc (Debian's libuvc.so.0) and the USB cameras behind it, built into
 * stubs/lib/libuvc.so.0 and put first on LD_LIBRARY_PATH. It presents the cameras named by
 * $CAMCTRL_USB_CAMERAS, "Product name=address" entries separated by commas, each with one
 * extension unit (bUnitID 6). VISCA bytes set into that unit's control 1 are passed to the
 * stand-in camera at that address (VISCA over IP, UDP 52381), and an inquiry's reply is what a
 * GET_CUR of the control then reads. Only the calls the controller makes are here; no streaming.
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

enum { UVC_SUCCESS = 0, UVC_ERROR_IO = -1, UVC_ERROR_INVALID_PARAM = -2, UVC_ERROR_NO_DEVICE = -4,
       UVC_ERROR_TIMEOUT = -7, UVC_ERROR_NO_MEM = -11, UVC_ERROR_OTHER = -99 };
enum { UVC_GET_CUR = 0x81 };
enum { EXTENSION_UNIT = 6, VISCA_CONTROL = 1, MAX_CAMERAS = 8 };

typedef struct uvc_extension_unit {
    struct uvc_extension_unit *prev, *next;
    uint8_t bUnitID;
    uint8_t guidExtensionCode[16];
    uint64_t bmControls;
} uvc_extension_unit_t;

typedef struct uvc_device_descriptor {
    uint16_t idVendor, idProduct, bcdUVC;
    const char *serialNumber, *manufacturer, *product;
} uvc_device_descriptor_t;

typedef struct uvc_device {
    char product[128];
    char serial[32];
    struct sockaddr_in camera;
    uint8_t address;
} uvc_device_t;

typedef struct uvc_context {
    uvc_device_t devices[MAX_CAMERAS];
    int count;
} uvc_context_t;

typedef struct uvc_device_handle {
    uvc_device_t *device;
    int socket;
    uint8_t reply[64];
    int reply_length;
} uvc_device_handle_t;

static uvc_extension_unit_t extension_unit = { NULL, NULL, EXTENSION_UNIT, {0}, 1 };

int uvc_init(uvc_context_t **ctx, void *usb_ctx)
{
    (void)usb_ctx;
    uvc_context_t *context = calloc(1, sizeof *context);
    if (!context)
        return UVC_ERROR_NO_MEM;
    const char *cameras = getenv("CAMCTRL_USB_CAMERAS");
    char *list = strdup(cameras ? cameras : ""), *save = NULL;
    for (char *entry = strtok_r(list, ",", &save); entry && context->count < MAX_CAMERAS; entry = strtok_r(NULL, ",", &save)) {
        char *equals = strrchr(entry, '=');
        if (!equals)
            continue;
        *equals = '\0';
        uvc_device_t *device = &context->devices[context->count];
        snprintf(device->product, sizeof device->product, "%s", entry);
        device->camera.sin_family = AF_INET;
        device->camera.sin_port = htons(52381);
        if (inet_pton(AF_INET, equals + 1, &device->camera.sin_addr) != 1)
            continue;
        device->address = (uint8_t)(++context->count + 1);
        snprintf(device->serial, sizeof device->serial, "UVC%04d", context->count);
    }
    free(list);
    *ctx = context;
    return UVC_SUCCESS;
}

void uvc_exit(uvc_context_t *ctx) { free(ctx); }

int uvc_get_device_list(uvc_context_t *ctx, uvc_device_t ***list)
{
    uvc_device_t **devices = calloc(ctx->count + 1, sizeof *devices);
    if (!devices)
        return UVC_ERROR_NO_MEM;
    for (int i = 0; i < ctx->count; i++)
        devices[i] = &ctx->devices[i];
    *list = devices;
    return UVC_SUCCESS;
}

void uvc_free_device_list(uvc_device_t **list, uint8_t unref_devices) { (void)unref_devices; free(list); }

/* The devices live as long as their context, so references need no count. */
void uvc_ref_device(uvc_device_t *dev) { (void)dev; }
void uvc_unref_device(uvc_device_t *dev) { (void)dev; }

int uvc_get_device_descriptor(uvc_device_t *dev, uvc_device_descriptor_t **desc)
{
    uvc_device_descriptor_t *descriptor = calloc(1, sizeof *descriptor);
    if (!descriptor)
        return UVC_ERROR_NO_MEM;
    descriptor->idVendor = 0x1d6b;
    descriptor->idProduct = 0x0100 + dev->address;
    descriptor->bcdUVC = 0x0110;
    descriptor->serialNumber = dev->serial;
    descriptor->manufacturer = "Stand-in";
    descriptor->product = dev->product;
    *desc = descriptor;
    return UVC_SUCCESS;
}

void uvc_free_device_descriptor(uvc_device_descriptor_t *desc) { free(desc); }

uint8_t uvc_get_bus_number(uvc_device_t *dev) { (void)dev; return 1; }
uint8_t uvc_get_device_address(uvc_device_t *dev) { return dev->address; }

int uvc_open(uvc_device_t *dev, uvc_device_handle_t **devh)
{
    uvc_device_handle_t *handle = calloc(1, sizeof *handle);
    if (!handle)
        return UVC_ERROR_NO_MEM;
    handle->device = dev;
    handle->socket = socket(AF_INET, SOCK_DGRAM, 0);
    struct timeval timeout = { 0, 500000 };
    if (handle->socket < 0 || setsockopt(handle->socket, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout) != 0) {
        free(handle);
        return UVC_ERROR_IO;
    }
    *devh = handle;
    return UVC_SUCCESS;
}

void uvc_close(uvc_device_handle_t *devh)
{
    close(devh->socket);
    free(devh);
}

void uvc_stream_close(void *strmh) { (void)strmh; }

const uvc_extension_unit_t *uvc_get_extension_units(uvc_device_handle_t *devh) { (void)devh; return &extension_unit; }

/* Sends the VISCA bytes up to FF to the camera; for an inquiry (8x 09 ..) keeps its reply. */
int uvc_set_ctrl(uvc_device_handle_t *devh, uint8_t unit, uint8_t ctrl, void *data, int len)
{
    const uint8_t *visca = data;
    uint8_t packet[8 + 64], reply[8 + 64];
    int length = 0;
    if (unit != EXTENSION_UNIT || ctrl != VISCA_CONTROL)
        return UVC_ERROR_INVALID_PARAM;
    while (length < len && length < 64 && visca[length] != 0xFF)
        length++;
    if (length == len || length == 64)
        return UVC_ERROR_INVALID_PARAM;
    length++;
    memset(packet, 0, 8);
    packet[0] = 0x01;
    packet[1] = visca[1] == 0x09 ? 0x10 : 0x00;
    packet[3] = (uint8_t)length;
    memcpy(packet + 8, visca, length);
    if (sendto(devh->socket, packet, 8 + length, 0, (struct sockaddr *)&devh->device->camera, sizeof devh->device->camera) < 0)
        return UVC_ERROR_IO;
    devh->reply_length = 0;
    if (visca[1] == 0x09) {
        ssize_t received = recv(devh->socket, reply, sizeof reply, 0);
        if (received <= 8)
            return UVC_ERROR_TIMEOUT;
        devh->reply_length = (int)received - 8;
        memcpy(devh->reply, reply + 8, devh->reply_length);
    }
    return len;
}

int uvc_get_ctrl(uvc_device_handle_t *devh, uint8_t unit, uint8_t ctrl, void *data, int len, int req_code)
{
    if (unit != EXTENSION_UNIT || ctrl != VISCA_CONTROL || req_code != UVC_GET_CUR)
        return UVC_ERROR_INVALID_PARAM;
    memset(data, 0, len);
    memcpy(data, devh->reply, devh->reply_length < len ? devh->reply_length : len);
    return len;
}

const char *uvc_strerror(int err)
{
    switch (err) {
    case UVC_SUCCESS: return "Success";
    case UVC_ERROR_IO: return "Input/output error";
    case UVC_ERROR_INVALID_PARAM: return "Invalid parameter";
    case UVC_ERROR_NO_DEVICE: return "No such device";
    case UVC_ERROR_TIMEOUT: return "Operation timed out";
    case UVC_ERROR_NO_MEM: return "Insufficient memory";
    default: return "Unknown error";
    }
}
