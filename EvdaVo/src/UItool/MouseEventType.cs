namespace EvdaVo.UItool
{
    /// <summary>
    /// 鼠标事件表类型
    /// </summary>
    internal enum MouseEventType
    {
        /// <summary>
        /// None is 0, so it is the default value of an unset field.
        /// </summary>
        None = 0,

        /// <summary>
        /// 鼠标按下
        /// </summary>
        MouseDown = 1,

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        MouseUp = 2,

        /// <summary>
        /// 鼠标双击
        /// </summary>
        DoubleClick = 3,

        /// <summary>
        /// 鼠标滚轮
        /// </summary>
        MouseWheel = 4,

        /// <summary>
        /// 鼠标移动
        /// </summary>
        MouseMove = 5
    }
}
