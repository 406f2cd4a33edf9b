/* The Windows host's stand-in for running under Mono on Linux, not the project's logic: the
   user32 entry points the libraries import, each giving Windows' "nothing there" answer (0,
   FALSE, NULL, empty text, no windows enumerated). */
#include <stdint.h>

#define NOTHING(name) intptr_t name() { return 0; }

NOTHING(AdjustWindowRectEx) NOTHING(AttachThreadInput) NOTHING(BeginPaint)
NOTHING(BringWindowToTop) NOTHING(ClientToScreen) NOTHING(DispatchMessage) NOTHING(EndPaint)
NOTHING(EnumChildWindows) NOTHING(EnumWindows) NOTHING(FindWindowEx) NOTHING(GetClassLongPtr)
NOTHING(GetForegroundWindow) NOTHING(GetMenu) NOTHING(GetMenuBarInfo) NOTHING(GetParent)
NOTHING(GetSystemMetrics) NOTHING(GetWindow) NOTHING(GetWindowInfo) NOTHING(GetWindowLongPtr)
NOTHING(GetWindowRect) NOTHING(GetWindowThreadProcessId) NOTHING(InvalidateRect)
NOTHING(IsIconic) NOTHING(IsMenu) NOTHING(IsWindowVisible) NOTHING(IsZoomed) NOTHING(PeekMessage)
NOTHING(PostMessage) NOTHING(PostQuitMessage) NOTHING(RedrawWindow) NOTHING(ReleaseCapture)
NOTHING(SendMessage) NOTHING(SetCapture) NOTHING(SetForegroundWindow)
NOTHING(SetLayeredWindowAttributes) NOTHING(SetWindowLongPtr) NOTHING(SetWindowPos)
NOTHING(ShowWindow) NOTHING(TrackMouseEvent) NOTHING(TranslateMessage) NOTHING(mouse_event)

static int empty(char *text, int size) { if (size > 0) *text = 0; return 0; }
int GetWindowText(void *hWnd, char *text, int size) { return empty(text, size); }
int GetClassName(void *hWnd, char *text, int size) { return empty(text, size); }
int InternalGetWindowText(void *hWnd, char *text, int size) { return empty(text, size); }

/* A stable id per name, in the range Windows gives registered messages (0xC000-0xFFFF). */
unsigned RegisterWindowMessage(const char *name)
{
    unsigned hash = 5381;
    while (*name) hash = hash * 33 + (unsigned char)*name++;
    return 0xC000 + hash % 0x4000;
}
