namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// DOUBLE = 3 is numerically ENGLISH plus CHINESE, but the type is not marked as flags.
    /// </summary>
    internal enum LanShowType
    {
        /// <summary>
        /// 空
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 英文
        /// </summary>
        ENGLISH = 1,

        /// <summary>
        /// 中文
        /// </summary>
        CHINESE = 2,

        /// <summary>
        /// 双语
        /// </summary>
        DOUBLE = 3
    }
}
