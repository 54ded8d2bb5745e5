/*
 * Visibility scope codes "01" to "05": getText turns a code into its label, and getAll lists all
 * five in declaration order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 公开范围代码
    /// </summary>
    public struct MB_GKFWDM
    {
        public const string m_SiYou = "01";//私有
        public const string m_XiaoYuanWeiKeJiaoShi = "02";//校园微课
        public const string m_LuKeFaXian = "03";//鹿课发现
        public const string m_XiaoYuanWeiKeXueSheng = "04";//校园微课（学生）
        public const string m_BanJiXueSheng = "05";//班级学生
        public static string getText(string data)
        {
            switch (data)
            {
                case m_SiYou:
                    return "私有";
                case m_XiaoYuanWeiKeJiaoShi:
                    // The label for "02" carries a teacher qualifier, which pairs it with the
                    // student qualifier on the "04" label.
                    return "校园微课（教师）";
                case m_LuKeFaXian:
                    return "鹿课发现";
                case m_XiaoYuanWeiKeXueSheng:
                    return "校园微课（学生）";
                case m_BanJiXueSheng:
                    return "班级学生";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds a new array on each call, in the same order as the codes.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_SiYou,
                m_XiaoYuanWeiKeJiaoShi,
                m_LuKeFaXian,
                m_XiaoYuanWeiKeXueSheng,
                m_BanJiXueSheng
            };
        }
    }
}
