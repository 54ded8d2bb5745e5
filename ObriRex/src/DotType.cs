namespace ObriRex
{
    /// <summary>
    /// Stroke phase of a dot. The numbers are those of VeldaVo's DotAction (Down, Move, Up), which
    /// DotStruct converts by value.
    /// </summary>
    public enum DotType
    {
        PEN_DOWN = 1,
        PEN_MOVE = 2,
        PEN_UP = 3
    }
}
