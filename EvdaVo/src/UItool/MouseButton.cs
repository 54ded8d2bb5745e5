namespace EvdaVo.UItool
{
    /// <summary>
    /// 按键类型
    /// </summary>
    internal enum MouseButton
    {
        /// <summary>
        /// 左键
        /// </summary>
        Left = 0x0002,

        /// <summary>
        /// 右键
        /// </summary>
        Right = 0x0008,

        /// <summary>
        /// 中键
        /// </summary>
        Middle = 0x0020
    }
}
