namespace MibeRa.Core.Model.CodeTable
{
    /// <summary>
    /// 常用码表名称。同一码表的几个名称（界面用名与服务器码表名 EvvoZa.MB_*）取同一个值，按值查表。
    /// </summary>
    public enum CodeTableKey
    {
        /// <summary>
        /// 学段
        /// </summary>
        XDDM = 1,
        XD = XDDM,
        Grade_String = XDDM,

        /// <summary>
        /// 年级
        /// </summary>
        NJDM = 2,
        NJ = NJDM,
        Grade = NJDM,

        /// <summary>
        /// 科目
        /// </summary>
        KMDM = 3,
        KM = KMDM,
        SubjectType = KMDM,

        /// <summary>
        /// 公开范围
        /// </summary>
        GKFWDM = 4,
        Permission = GKFWDM,

        /// <summary>
        /// 审核状态
        /// </summary>
        SHZTDM = 5,
        Permissionshzt = SHZTDM
    }
}
