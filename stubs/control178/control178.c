/*
 * Stand-in for control178, the vendor licence library (a front to a licence server).
 *
 * This is NOT the licence library. It reaches no licence server, reads no key and always
 * refuses: OpenLicense gives no handle, every other call fails, and GetLastError says why.
 * Nothing here (no setting, file, environment value or call order) can make it grant a licence.
 *
 * The managed side (ALROREN.Common, VendorLicense.cs) imports the exports by ordinal
 * (EntryPoint "#1".."#11"). Mono on Linux looks such an entry point up as a symbol literally
 * named "#1", so each function is exported under that name through an asm label.
 * Strings are UTF-16 (UnmanagedType.LPWStr), as Mono marshals them.
 */
#include <stdint.h>
#include <stddef.h>

#define EXPORT(ord) __asm__("\"#" #ord "\"") __attribute__((visibility("default")))

/* VendorLicense.Result.OpenFailed: "License not found etc." */
#define RESULT_OPEN_FAILED 1003

static const char refusal[] =
    "No licence: the licence server cannot be reached (this build holds a stand-in for the "
    "licence library that always refuses).";

int GetVersionInfo(void) EXPORT(1);
int GetLastError(uint16_t *error, uint32_t errorSize) EXPORT(2);
void *OpenLicense(void) EXPORT(3);
int GetLicense(void *licenseHandle, void *license) EXPORT(4);
void CloseLicense(void *licenseHandle) EXPORT(5);
int InstallContainer(void *licenseHandle, const uint16_t *filePathWibuCmLif, uint16_t *boxMask, uint32_t *serialNumber) EXPORT(7);
int InstallRemoteUpdate(void *licenseHandle, const uint16_t *filePathWibuCmRau) EXPORT(8);
int GetRemoteContext(void *licenseHandle, const uint16_t *filePathWibuCmRac, uint16_t boxMask, uint32_t serialNumber, uint32_t firmCode) EXPORT(9);
int GetBoxes(void *licenseHandle, void *boxes, uint32_t countBoxes) EXPORT(10);
int DeleteContainer(void *licenseHandle, uint16_t boxMask, uint32_t serialNumber) EXPORT(11);

int GetVersionInfo(void)
{
    return 1;
}

/* Copies the refusal text into error (errorSize UTF-16 units, terminator included) and
 * returns the error code of the last failed call. */
int GetLastError(uint16_t *error, uint32_t errorSize)
{
    if (error != NULL && errorSize > 0) {
        uint32_t i = 0;
        for (; i + 1 < errorSize && refusal[i] != '\0'; i++)
            error[i] = (uint16_t)(unsigned char)refusal[i];
        error[i] = 0;
    }
    return RESULT_OPEN_FAILED;
}

void *OpenLicense(void)
{
    return NULL;
}

int GetLicense(void *licenseHandle, void *license)
{
    (void)licenseHandle; (void)license;
    return RESULT_OPEN_FAILED;
}

void CloseLicense(void *licenseHandle)
{
    (void)licenseHandle;
}

int InstallContainer(void *licenseHandle, const uint16_t *filePathWibuCmLif, uint16_t *boxMask, uint32_t *serialNumber)
{
    (void)licenseHandle; (void)filePathWibuCmLif;
    if (boxMask != NULL) *boxMask = 0;
    if (serialNumber != NULL) *serialNumber = 0;
    return RESULT_OPEN_FAILED;
}

int InstallRemoteUpdate(void *licenseHandle, const uint16_t *filePathWibuCmRau)
{
    (void)licenseHandle; (void)filePathWibuCmRau;
    return RESULT_OPEN_FAILED;
}

int GetRemoteContext(void *licenseHandle, const uint16_t *filePathWibuCmRac, uint16_t boxMask, uint32_t serialNumber, uint32_t firmCode)
{
    (void)licenseHandle; (void)filePathWibuCmRac; (void)boxMask; (void)serialNumber; (void)firmCode;
    return RESULT_OPEN_FAILED;
}

/* A negative count is the managed side's error signal. */
int GetBoxes(void *licenseHandle, void *boxes, uint32_t countBoxes)
{
    (void)licenseHandle; (void)boxes; (void)countBoxes;
    return -1;
}

int DeleteContainer(void *licenseHandle, uint16_t boxMask, uint32_t serialNumber)
{
    (void)licenseHandle; (void)boxMask; (void)serialNumber;
    return RESULT_OPEN_FAILED;
}

/* Text functions of the same library, imported by name (ALROREN.Common.Control.NativeMethods).
 * The stand-in holds no text of its own: a text passes through unchanged, and the product
 * version text is this library's version number (GetVersionInfo). */
__attribute__((visibility("default"))) int GetVerifiedText1(uint16_t *text, int textSize)
{
    (void)text; (void)textSize;
    return 0;
}

__attribute__((visibility("default"))) int GetVerifiedText2(uint16_t *text, int textSize)
{
    (void)text; (void)textSize;
    return 0;
}

__attribute__((visibility("default"))) int GetProductVersionText(uint16_t *text, int textSize)
{
    if (text != NULL && textSize > 1) {
        text[0] = (uint16_t)('0' + GetVersionInfo());
        text[1] = 0;
    }
    return 0;
}
