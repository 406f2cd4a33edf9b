/* The Windows host's stand-in for running under Mono on Linux, not the project's logic: the
   dwmapi entry points the libraries import. There is no desktop composition here, so each
   answers as Windows does without it: DWM_E_COMPOSITIONDISABLED, or FALSE (not handled). */
#include <stdint.h>

#define DWM_E_COMPOSITIONDISABLED ((int)0x80263001)

int DwmSetWindowAttribute() { return DWM_E_COMPOSITIONDISABLED; }
int DwmGetWindowAttribute() { return DWM_E_COMPOSITIONDISABLED; }
int DwmExtendFrameIntoClientArea() { return DWM_E_COMPOSITIONDISABLED; }
int DwmDefWindowProc() { return 0; }
