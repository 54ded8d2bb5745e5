namespace EvdaVo.UItool
{
    /// <summary>
    /// Internal, so only this assembly can use it.
    /// </summary>
    enum E_LEFTMOUSESTATUS
    {
        /// <summary>
        /// 左键没有按下,自由移动
        /// </summary>
        FREE,

        /// <summary>
        /// 左键按下后，判断是否为移动鼠标
        /// </summary>
        MOVE,

        /// <summary>
        /// 左键按下后，判断是否为拖动鼠标
        /// </summary>
        DRAG,

        /// <summary>
        /// 左键按下的鼠标为截图操作;
        /// 在该状态下左键按下截图，
        /// 抬起操作无效，都为编辑
        /// </summary>
        CUT
    }
}
