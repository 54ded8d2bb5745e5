namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// Which pen property a PenEvents report carries; End closes a set of reports.
    /// </summary>
    public enum PenPropertyEnum
    {
        Name,
        MacAdress,
        BatteryValue,
        ConnectHID,
        ConnectSmartPen,
        End
    }
}
