/*
 * Delegate matching a Win32 hook callback: code, wParam, lParam, int result.
 */
using System;

namespace EvdaVo.UItool
{
    internal delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);
}
