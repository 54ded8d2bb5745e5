namespace EvdaVo.CoreHelper.HardwareHelper
{
    /// <summary>
    /// The program's own window messages.
    /// </summary>
    public enum EnumSysParameters
    {
        // Restores the minimized main window (the old main window FMain took the same number).
        WM_GLOBALKEY = 0x2BE2
    }
}
