namespace VeldaVo
{
    /// <summary>
    /// Device kind; the value is the device's place in CenterCtrl's list (SmartPen, Microphone).
    /// </summary>
    public enum MachineType
    {
        SmartPen = 0,
        Microphone = 1
    }
}
