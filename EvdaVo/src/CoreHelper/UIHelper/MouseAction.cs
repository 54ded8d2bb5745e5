using System;
using System.Runtime.InteropServices;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// Synthesized mouse input (user32 mouse_event).
    /// </summary>
    public static class MouseAction
    {
        [DllImport("user32.dll")]
        public static extern void mouse_event(MouseEventFlag flags, int dx, int dy, int data, UIntPtr extraInfo);
    }
}
