/*
 * Stand-in for the two functions of the Windows library User32.dll that the serial window (FSerial) calls to keep
 * its hex column scrolled along with the text column. Mono on Linux has no User32.dll, and there are no native
 * windows to scroll: GetScrollPos reports position 0 and SendMessage does nothing, so the window keeps working.
 * Mono finds the library as libUser32.so through LD_LIBRARY_PATH (stubs/run-with-meter.sh sets it).
 *
 *   gcc -shared -fPIC -o stubs/user32/libUser32.so stubs/user32/user32.c
 */
#include <stdint.h>

int32_t GetScrollPos(void *hWnd, int32_t nBar)
{
    (void)hWnd;
    (void)nBar;
    return 0;
}

int32_t SendMessage(void *hWnd, uint32_t msg, uintptr_t wParam, uintptr_t lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}
