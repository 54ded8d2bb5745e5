namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// Stroke phase of a dot. Down, Move and Up have the numbers of ObriRex.DotType (a pen dot is
    /// converted by value) and the names of TouchAction (a touch point is converted by name).
    /// MOVE is another name of Move; DrawingOver (the pen lifted, which EvdaVo's button commands wait for) of Up.
    /// </summary>
    public enum DotAction
    {
        None = 0,
        Down = 1,
        Move = 2,
        Up = 3,
        PenUp,
        Drawing,
        NoStroke,
        MOVE = Move,
        DrawingOver = Up
    }
}
