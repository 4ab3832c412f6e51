/*
 * Stand-in for the DM2 USB mixer and the Windows libraries that DM2App's Api class calls
 * (hid.dll, setupapi.dll, kernel32.dll CreateFile, user32.dll), for running DM2App under Mono
 * on Linux. It is not the mixer's firmware nor Windows: it lists one HID interface, the mixer,
 * and keeps one byte per feature report ID. Built as libhid.so and linked as libsetupapi.so,
 * libkernel32.so and libuser32.so, which Mono finds on LD_LIBRARY_PATH for the DllImports.
 *
 * Switches, read from the environment at each call:
 *   DM2_STUB_UNPLUGGED=1         no interface is listed and feature calls fail
 *   DM2_STUB_NOT_READY_READS=N   the next N reads of the ready-state report answer 0
 * Each feature report written is printed on stderr with its report ID and value.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef int BOOL;
typedef unsigned char BOOLEAN;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;

typedef struct { uint32_t cbSize; GUID InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { uint32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;
typedef struct {
    uint16_t Usage, UsagePage, InputReportByteLength, OutputReportByteLength, FeatureReportByteLength;
    uint16_t Reserved[17];
    uint16_t Counts[10];
} HIDP_CAPS;

/* Windows error codes, set in errno where Mono's Marshal.GetLastWin32Error reads them */
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_DEVICE_NOT_CONNECTED 1167
#define HIDP_STATUS_SUCCESS 0x00110000
#define HIDP_STATUS_INVALID_PREPARSED_DATA ((int)0xC0110001)

/* The ids of AppParameters' defaults, the vendor-defined usage page DM2App looks for, and a
   feature report of the report ID and up to two bytes (the firmware version) */
#define VENDOR_ID 0x0000
#define PRODUCT_ID 0x0000
#define USAGE_PAGE 0xFF00
#define FEATURE_LENGTH 3

#define REPORT_VERSION 0x01
#define REPORT_BOOTLOADER_VERSION 0x04
#define REPORT_READY_STATE 0x11
#define REPORT_SET_DEFAULTS 0x12

static const GUID HidGuid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
static const char DevicePath[] = "\\\\?\\hid#vid_0000&pid_0000#dm2#{4d1e55b2-f16f-11cf-88cb-001111000030}";
static const unsigned char FirmwareVersion[2] = { 1, 21 };
static const unsigned char BootloaderVersion = 1;

/* Objects whose addresses are the handles given out. The device's is zeroed memory, so that
   Mono closing it through SafeFileHandle finds no handle of its own there and closes nothing. */
static char DeviceInfoSet, PreparsedData, SystemMenu, Notification;
static uint64_t Device[32];

/* One byte per feature report ID: the mixer's settings */
static unsigned char Reports[256];
static int Initialized = 0;

static void RestoreDefaults(void)
{
    memset(Reports, 0, sizeof Reports);
    Reports[0x29] = 50; /* Mic HPF frequency */
    Reports[0x2E] = 50; /* Line HPF frequency */
    Initialized = 1;
}

static int Unplugged(void)
{
    const char *Value = getenv("DM2_STUB_UNPLUGGED");
    return Value != NULL && strcmp(Value, "1") == 0;
}

/* Answers a ready-state read: 0 while DM2_STUB_NOT_READY_READS counts down, then 1 */
static unsigned char ReadyState(void)
{
    const char *Value = getenv("DM2_STUB_NOT_READY_READS");
    int Count = Value != NULL ? atoi(Value) : 0;
    char Next[16];

    if (Count <= 0)
        return 1;
    snprintf(Next, sizeof Next, "%d", Count - 1);
    setenv("DM2_STUB_NOT_READY_READS", Next, 1);
    return 0;
}

static BOOL Fail(int Error)
{
    errno = Error;
    return 0;
}

/* A feature call reaches the mixer when it is plugged in, on its handle, with a fitting length */
static BOOL Reachable(void *Handle, int LengthFits)
{
    if (Unplugged())
        return Fail(ERROR_DEVICE_NOT_CONNECTED);
    if (Handle != (void *)Device)
        return Fail(ERROR_INVALID_HANDLE);
    if (!LengthFits)
        return Fail(ERROR_INVALID_PARAMETER);
    if (!Initialized)
        RestoreDefaults();
    return 1;
}

/* hid.dll */

void HidD_GetHidGuid(GUID *Guid)
{
    *Guid = HidGuid;
}

BOOLEAN HidD_GetAttributes(void *Handle, HIDD_ATTRIBUTES *Attributes)
{
    if (Handle != (void *)Device)
        return Fail(ERROR_INVALID_HANDLE);
    Attributes->VendorID = VENDOR_ID;
    Attributes->ProductID = PRODUCT_ID;
    Attributes->VersionNumber = 0x0100;
    return 1;
}

BOOLEAN HidD_GetFeature(void *Handle, unsigned char *Buffer, uint32_t Length)
{
    if (!Reachable(Handle, Length >= FEATURE_LENGTH))
        return 0;
    memset(Buffer + 1, 0, Length - 1);
    switch (Buffer[0])
    {
        case REPORT_VERSION:
            memcpy(Buffer + 1, FirmwareVersion, sizeof FirmwareVersion);
            break;
        case REPORT_BOOTLOADER_VERSION:
            Buffer[1] = BootloaderVersion;
            break;
        case REPORT_READY_STATE:
            Buffer[1] = ReadyState();
            break;
        default:
            Buffer[1] = Reports[Buffer[0]];
    }
    return 1;
}

BOOLEAN HidD_SetFeature(void *Handle, unsigned char *Buffer, uint32_t Length)
{
    if (!Reachable(Handle, Length >= 2 && Length <= FEATURE_LENGTH))
        return 0;
    fprintf(stderr, "DM2 stand-in: feature report 0x%02X <- 0x%02X\n", Buffer[0], Buffer[1]);
    if (Buffer[0] == REPORT_SET_DEFAULTS)
        RestoreDefaults();
    else
        Reports[Buffer[0]] = Buffer[1];
    return 1;
}

/* The mixer sends no input reports, so there is never anything queued to flush */
BOOLEAN HidD_FlushQueue(int32_t Handle)
{
    return Unplugged() ? Fail(ERROR_DEVICE_NOT_CONNECTED) : 1;
}

BOOLEAN HidD_GetPreparsedData(void *Handle, void **Data)
{
    if (Handle != (void *)Device)
        return Fail(ERROR_INVALID_HANDLE);
    *Data = &PreparsedData;
    return 1;
}

BOOLEAN HidD_FreePreparsedData(void *Data)
{
    return 1;
}

int HidP_GetCaps(void *Data, HIDP_CAPS *Capabilities)
{
    if (Data != &PreparsedData)
        return HIDP_STATUS_INVALID_PREPARSED_DATA;
    memset(Capabilities, 0, sizeof *Capabilities);
    Capabilities->Usage = 0x0001;
    Capabilities->UsagePage = USAGE_PAGE;
    Capabilities->FeatureReportByteLength = FEATURE_LENGTH;
    return HIDP_STATUS_SUCCESS;
}

/* setupapi.dll */

void *SetupDiGetClassDevs(const GUID *ClassGuid, const char *Enumerator, void *Parent, uint32_t Flags)
{
    return &DeviceInfoSet;
}

BOOL SetupDiEnumDeviceInterfaces(void *Set, void *DeviceInfo, const GUID *Guid, uint32_t Index, SP_DEVICE_INTERFACE_DATA *Data)
{
    if (Set != &DeviceInfoSet)
        return Fail(ERROR_INVALID_HANDLE);
    if (Unplugged() || Index > 0 || memcmp(Guid, &HidGuid, sizeof HidGuid) != 0)
        return Fail(ERROR_NO_MORE_ITEMS);
    Data->InterfaceClassGuid = HidGuid;
    Data->Flags = 1; /* SPINT_ACTIVE */
    Data->Reserved = 0;
    return 1;
}

/* The detail is a DWORD cbSize followed by the path */
BOOL SetupDiGetDeviceInterfaceDetail(void *Set, SP_DEVICE_INTERFACE_DATA *Data, char *Detail, uint32_t Size, uint32_t *Required, void *DeviceInfo)
{
    uint32_t Needed = 4 + sizeof DevicePath;

    if (Set != &DeviceInfoSet)
        return Fail(ERROR_INVALID_HANDLE);
    if (Required != NULL)
        *Required = Needed;
    if (Detail == NULL || Size < Needed)
        return Fail(ERROR_INSUFFICIENT_BUFFER);
    memcpy(Detail + 4, DevicePath, sizeof DevicePath);
    return 1;
}

BOOL SetupDiDestroyDeviceInfoList(void *Set)
{
    return Set == &DeviceInfoSet ? 1 : Fail(ERROR_INVALID_HANDLE);
}

/* kernel32.dll */

void *CreateFile(const char *Name, uint32_t Access, uint32_t Share, void *Security, uint32_t Disposition, uint32_t Flags, void *Template)
{
    if (Unplugged() || strcasecmp(Name, DevicePath) != 0)
    {
        errno = ERROR_FILE_NOT_FOUND;
        return (void *)-1; /* INVALID_HANDLE_VALUE */
    }
    return Device;
}

/* user32.dll: there is no window system menu and no device broadcast under X11 */

void *GetSystemMenu(void *Window, BOOL Revert)
{
    return &SystemMenu;
}

BOOL InsertMenu(void *Menu, uint32_t Position, uint32_t Flags, uint32_t Id, const char *Item)
{
    return Menu == &SystemMenu ? 1 : Fail(ERROR_INVALID_HANDLE);
}

void *RegisterDeviceNotification(void *Recipient, void *Filter, uint32_t Flags)
{
    return &Notification;
}
