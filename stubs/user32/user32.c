/*
 * Stand-in for the one Windows user32 call of ALROREN.Trend that Mono has no answer for:
 * GetWindowRect (TrackingDialog reads the list header's height with it). Under Mono there is no
 * Windows window behind the handle, so the rectangle cannot be read and the call says so (0);
 * TrackingDialog then uses its own fallback, the scroll bar height.
 */
typedef struct { int left, top, right, bottom; } RECT;

__attribute__((visibility("default"))) int GetWindowRect(void *hwnd, RECT *rect)
{
    (void)hwnd;
    (void)rect;
    return 0;
}
