/*
 * Code table for a teacher's status within a class, with three single-digit codes: getText turns a
 * code into its label, and getAll lists the codes.
 */
namespace EvvoZa
{
    /// <summary>
    /// 班级内老师状态代码
    /// </summary>
    public struct MB_BJNLSZTDM
    {
        public const string m_ZhengChang = "0";       // 正常
        public const string m_YiChu = "1";            // 移除
        public const string m_TuiChu = "2";           // 退出

        /// <summary>
        /// Matching is exact, so "01" or " 0" falls to the default and yields an empty string, and
        /// so does null.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_ZhengChang:
                    return "正常";
                case m_YiChu:
                    return "移除";
                case m_TuiChu:
                    return "退出";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_ZhengChang,
                m_YiChu,
                m_TuiChu
            };
        }
    }
}
