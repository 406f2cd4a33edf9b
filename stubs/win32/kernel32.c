/* The Windows host's stand-in for running under Mono on Linux, not the project's logic: the
   kernel32 entry points the libraries import, each giving Windows' "nothing there" answer (0,
   FALSE, NULL, empty text). Only the performance counter reads the real monotonic clock, so
   animations run. */
#include <stdint.h>
#include <time.h>

#define NOTHING(name) intptr_t name() { return 0; }

NOTHING(GetCurrentThreadId) NOTHING(LoadLibraryEx) NOTHING(FindResource) NOTHING(LoadResource)
NOTHING(LockResource) NOTHING(SizeofResource) NOTHING(WritePrivateProfileString)

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *text, int size)
{
    if (size > 0) *text = 0;
    return 0;
}

/* Nanoseconds, so the frequency is 1e9 counts a second. */
int QueryPerformanceCounter(int64_t *count)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    *count = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}

int QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000;
    return 1;
}
