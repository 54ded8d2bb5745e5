namespace EvdaVo.Contrlers
{
    /// <summary>
    /// 最大录制模块的顺序
    /// 根据枚举
    /// </summary>
    public enum E_LUKE
    {
        /// <summary>
        /// NONE is -1, so the real modules stay numbered 0 to 3.
        /// </summary>
        NONE=-1,
        LUKERECORD = 0,//录微课
        MYLUKE=1,
        LUKESYNC=2,
        LUKERECORDMSG=3//单独在网页录微课
    }
}
