using System;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 激活指定窗口（PowerPoint 放映窗口等）
    /// </summary>
    public static class SetWindow
    {
        public static void SetActivateWindow(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero) return;
            WindowAPI.SetForegroundWindow(hWnd);
        }
    }
}
