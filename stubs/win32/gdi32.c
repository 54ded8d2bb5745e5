/* Stand-in for the Windows gdi32.dll host under Mono: only the functions the code calls (the memory
   device context of the layered overlays, WindowAPI), neutral results. Built into libgdi32.so by
   Directory.Build.targets; EvdaVo.exe.config maps gdi32.dll to it (Mono's own map sends gdi32.dll to
   libgdiplus, which lacks these). */
#include <stdint.h>

/* No device contexts here: a non-zero stand-in handle, so the callers go on as with a real one. */
intptr_t CreateCompatibleDC(intptr_t hdc) { return 1; }

/* Nothing was selected before: NULL. */
intptr_t SelectObject(intptr_t hdc, intptr_t h) { return 0; }

int32_t DeleteObject(intptr_t ho) { return 1; }

int32_t DeleteDC(intptr_t hdc) { return 1; }
