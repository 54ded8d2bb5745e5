namespace EvdaVo.CoreHelper.HardwareHelper
{
    /// <summary>
    /// Windows message numbers the main window reacts to.
    /// </summary>
    public static class Win32
    {
        public enum WindowsMessages
        {
            WM_ACTIVATE = 0x0006,
            WM_SHOWWINDOW = 0x0018,
            WM_ACTIVATEAPP = 0x001C
        }
    }
}
