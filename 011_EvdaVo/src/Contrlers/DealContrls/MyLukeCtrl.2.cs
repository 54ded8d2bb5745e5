namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 视图状态枚举类型
    /// </summary>
    public enum LukeType
    {
        LOCAL,
        SEVER
    }

    /// <summary>
    /// NONE is -1, so ALL stays 0 and DRAFT stays 1.
    /// </summary>
    public enum LukeShowType
    {
        NONE=-1,
        /// <summary>
        /// 全部微课
        /// </summary>
        ALL,
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT
    }
    /// <summary>
    /// 视频状态枚举类型
    /// </summary>
    public enum LukeStatus
    {
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT = 1,
        /// <summary>
        /// 已发布
        /// </summary>
        PUBLISHED = 2,
        /// <summary>
        /// 审核中
        /// </summary>
        AUDITING = 3,
        /// <summary>
        /// 已通过
        /// </summary>
        AUDITED = 4,
        /// <summary>
        /// 已退回
        /// </summary>
        BACK = 5
    }

    /// <summary>
    /// 微课操作类型
    /// </summary>
    public enum LukeOptEnum
    {
        /// <summary>
        /// Numbering starts at 1, so default(LukeOptEnum) is not a named value.
        /// </summary>
        DELETE = 1,
        ADD = 2,
        DEFAULT = 3
    }

    /// <summary>
    /// 同步视图状态枚举类型
    /// </summary>
    public enum LukeSyncType
    {
        /// <summary>
        /// A separate type from LukeType with the same names, so values do not convert between them
        /// implicitly.
        /// </summary>
        LOCAL,
        SEVER
    }

    public enum LukeSyncShowType
    {
        NONE=-1,
        /// <summary>
        /// 全部微课
        /// </summary>
        ALL,
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT
    }

    /// <summary>
    /// 同步视频状态枚举类型
    /// </summary>
    public enum LukeSyncStatus
    {
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT = 1,
        /// <summary>
        /// 已发布
        /// </summary>
        PUBLISHED = 2,
        /// <summary>
        /// 审核中
        /// </summary>
        AUDITING = 3,
        /// <summary>
        /// 已通过
        /// </summary>
        AUDITED = 4,
        /// <summary>
        /// 已退回
        /// </summary>
        BACK = 5
    }

    /// <summary>
    /// 同步操作类型
    /// </summary>
    public enum LukeSyncOptEnum
    {
        DELETE = 1,
        ADD = 2,
        DEFAULT = 3
    }
}
