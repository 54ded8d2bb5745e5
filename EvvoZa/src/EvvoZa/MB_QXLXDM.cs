/*
 * Permission type codes, "01" for menu, "02" for button and "10" for other: getText maps a code to
 * its label, and getAll lists the three.
 */
namespace EvvoZa
{
    /// <summary>
    /// 权限类型代码
    /// </summary>
    public struct MB_QXLXDM
    {
        public const string m_CaiDanQuanXian = "01";            // 菜单权限
        public const string m_AnNiuQuanXian = "02";             // 按钮权限
        /// <summary>
        /// The code for other permissions jumps to "10", so "03" through "09" are unassigned and
        /// getText returns an empty string for them.
        /// </summary>
        public const string m_QiTaQuanXian = "10";              // 其他权限

        public static string getText(string data)
        {
            switch (data)
            {
                case m_CaiDanQuanXian:
                    return "菜单权限";
                case m_AnNiuQuanXian:
                    return "按钮权限";
                case m_QiTaQuanXian:
                    return "其他权限";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_CaiDanQuanXian,
                m_AnNiuQuanXian,
                m_QiTaQuanXian
            };
        }
    };
}
