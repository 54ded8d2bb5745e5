/*
 * Window states, numbered 0 to 3 in declaration order.
 */
namespace EvdaVo
{
    /// <summary>
    /// 窗体状态
    /// </summary>
    internal enum FormStyle
    {
        Maximized = 0,
        MaxMax = 1,
        Normal = 2,
        Minimized = 3
    }
}
