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

/* The recording screens. Layered overlays (FrmScreenDrawPalette, FullScrnContForm): the screen's
   device context is a stand-in handle and the layered update reports success; Mono's WinForms draws the
   forms itself. */
intptr_t GetDC(intptr_t hWnd) { return 1; }
int32_t ReleaseDC(intptr_t hWnd, intptr_t hDC) { return 1; }
int32_t UpdateLayeredWindow(intptr_t hwnd, intptr_t hdcDst, void *pptDst, void *psize, intptr_t hdcSrc, void *pptSrc, int32_t crKey, void *pblend, int32_t dwFlags) { return 1; }
int32_t UpdateLayeredWindowIndirect(intptr_t hwnd, void *info) { return 1; }

/* Tool windows kept on top (UcGraphicTools), windows brought to the front (SetWindow): Mono's WinForms
   places its own windows; success. */
int32_t SetWindowPos(intptr_t hWnd, intptr_t hWndInsertAfter, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t uFlags) { return 1; }
int32_t SetForegroundWindow(intptr_t hWnd) { return 1; }

/* Dragging a borderless window (ReleaseCapture, then WM_NCLBUTTONDOWN by SendMessage): no Windows
   message queue here, the message is not handled (0). */
int32_t ReleaseCapture(void) { return 1; }
intptr_t SendMessage(intptr_t hWnd, uint32_t Msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* PowerPointHelper looks for the slide show's window among the desktop's windows: there are no native
   windows here, so the enumerations call back for none and the queries find nothing. */
int32_t EnumWindows(void *lpEnumFunc, intptr_t lParam) { return 1; }
int32_t EnumChildWindows(intptr_t hWndParent, void *lpEnumFunc, intptr_t lParam) { return 1; }
int32_t GetClassName(intptr_t hWnd, void *lpClassName, int32_t nMaxCount) { return 0; }
int32_t GetWindowText(intptr_t hWnd, void *lpString, int32_t nMaxCount) { return 0; }
int32_t GetWindowRect(intptr_t hWnd, void *lpRect) { return 0; }
int32_t GetWindowThreadProcessId(intptr_t hWnd, int32_t *lpdwProcessId) { return 0; }
int32_t IsIconic(intptr_t hWnd) { return 0; }
int32_t IsWindowVisible(intptr_t hWnd) { return 0; }
