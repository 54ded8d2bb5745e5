/*
 * Callback type that hands a MchAction to its receiver.
 */
namespace VeldaVo
{
    public delegate void Del_Recive(MchAction action);
}
