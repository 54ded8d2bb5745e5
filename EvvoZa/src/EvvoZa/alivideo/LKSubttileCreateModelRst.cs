namespace EvvoZa.alivideo
{
    /// <summary>
    /// Result of recognising a whole wave file into a subtitle file (its callers read no member).
    /// </summary>
    public class LKSubttileCreateModelRst
    {
    }
}
