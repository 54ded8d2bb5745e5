namespace VeldaVo.MicrophoneHelper
{
    /// <summary>
    /// WMI classes asked for hardware names.
    /// </summary>
    public enum HardwareEnum
    {
        Win32_PnPEntity,
        Win32_SerialPort
    }
}
