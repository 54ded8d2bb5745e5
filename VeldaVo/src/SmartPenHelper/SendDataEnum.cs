namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// What the pen panel sends to the pen.
    /// </summary>
    public enum SendDataEnum
    {
        SetName
    }
}
