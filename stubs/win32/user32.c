/* Stand-in for the Windows user32.dll host under Mono: only the functions the code calls, neutral
   results (no window found, nothing shown). Built into libuser32.so by Directory.Build.targets. */
#include <stdint.h>

intptr_t FindWindowA(const char *lpClassName, const char *lpWindowName) { return 0; }

intptr_t ShowWindow(intptr_t hWnd, int nCmdShow) { return 0; }

/* WindowsSystemHelper.SetScreenMode: one screen here, nothing to switch; ERROR_SUCCESS. */
int32_t SetDisplayConfig(uint32_t numPathArrayElements, void *pathArray, uint32_t numModeInfoArrayElements, void *modeInfoArray, uint32_t flags) { return 0; }

/* Program.Main: no DPI scaling to switch here; reports success. */
int32_t SetProcessDPIAware(void) { return 1; }

/* Program.Main's second copy asks the first to show itself: no Windows message queue here, so the
   message is not delivered (FALSE). */
int32_t PostThreadMessage(int32_t idThread, uint32_t Msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* WindowAPI.FindWindow (Unicode; ShowTask at the UI thread's exit looks for the taskbar): no such window. */
intptr_t FindWindowW(const void *lpClassName, const void *lpWindowName) { return 0; }

/* WindowAPI.SetWindowPos (MsgCtrl and UpdateCtrl lay their cover forms over the main window): the forms'
   own Location/Size, set right after, place them here; reports success. */
int32_t SetWindowPos(intptr_t hWnd, intptr_t hWndInsertAfter, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t uFlags) { return 1; }
