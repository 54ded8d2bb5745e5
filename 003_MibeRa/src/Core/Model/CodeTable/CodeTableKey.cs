namespace MibeRa.Core.Model.CodeTable
{
    /// <summary>
    /// 常用码表名称。同一码表的几个名称取同一个值（学段、年级、科目），按值查表。
    /// </summary>
    public enum CodeTableKey
    {
        /// <summary>
        /// 学段
        /// </summary>
        XD = 1,
        Grade_String = XD,

        /// <summary>
        /// 年级
        /// </summary>
        NJ = 2,
        Grade = NJ,

        /// <summary>
        /// 科目
        /// </summary>
        KMDM = 3,
        KM = KMDM,
        SubjectType = KMDM,

        /// <summary>
        /// 公开范围
        /// </summary>
        Permission = 4,

        /// <summary>
        /// 审核状态
        /// </summary>
        Permissionshzt = 5
    }
}
