/*
 * Phases of a touch point, from None through Down, Move and Up.
 */
namespace VeldaVo.SmartPenHelper
{
    public enum TouchAction
    {
        None,
        Down,
        Move,
        Up
    }
}
