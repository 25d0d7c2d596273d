/*
 * Stand-in for the Windows user32 calls that SingleInstance and NativeMethods make; Linux has no
 * user32. Built into libuser32.so and found through LD_LIBRARY_PATH (Mono probes libuser32.so for
 * both "user32" and "user32.dll").
 * RegisterWindowMessage gives the same id in 0xC000-0xFFFF for the same name, ignoring case, as
 * Windows does. There are no windows to reach, so the other calls report success.
 */
#include <stdint.h>

int RegisterWindowMessage(const uint16_t *name)
{
    uint32_t hash = 2166136261u;
    for (; name && *name; ++name) {
        uint16_t c = *name;
        if (c >= 'a' && c <= 'z')
            c -= 'a' - 'A';
        hash = (hash ^ c) * 16777619u;
    }
    return 0xC000 + (int)(hash % 0x4000);
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 1;
}

int ShowWindow(void *hwnd, int cmdShow)
{
    return 1;
}

int SetForegroundWindow(void *hwnd)
{
    return 1;
}
