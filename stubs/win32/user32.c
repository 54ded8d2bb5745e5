/* Stand-in for the Windows user32.dll host under Mono: only the functions the code calls, neutral
   results (no window found, nothing shown). Built into libuser32.so by Directory.Build.targets. */
#include <stdint.h>

intptr_t FindWindowA(const char *lpClassName, const char *lpWindowName) { return 0; }

intptr_t ShowWindow(intptr_t hWnd, int nCmdShow) { return 0; }

/* WindowsSystemHelper.SetScreenMode: one screen here, nothing to switch; ERROR_SUCCESS. */
int32_t SetDisplayConfig(uint32_t numPathArrayElements, void *pathArray, uint32_t numModeInfoArrayElements, void *modeInfoArray, uint32_t flags) { return 0; }
