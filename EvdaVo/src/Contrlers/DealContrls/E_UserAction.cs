namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 操作的类型
    /// </summary>
    enum E_UserAction
    {
        /// <summary>
        /// 无动作
        /// </summary>
        NONE=-1,
       /// <summary>
       /// 删除动作
       /// </summary>
        DEL,
        /// <summary>
        /// 添加动作
        /// </summary>
        ADD,
        /// <summary>
        /// 修改动作
        /// </summary>
        MODIFY,
        /// <summary>
        /// 回退到上一个动作
        /// </summary>
        UNDO,
        /// <summary>
        /// 前进，相反其中一个动作
        /// </summary>
        REDO
    }
}
