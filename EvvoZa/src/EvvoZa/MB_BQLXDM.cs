/*
 * Tag type codes, "01" for a system tag and "02" for a custom tag: getText returns the label for
 * either and an empty string otherwise, and getAll returns both in that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 标签类型代码
    /// </summary>
    public struct MB_BQLXDM
    {
        public const string m_XiTongBiaoQian = "01";            // 系统标签
        public const string m_ZiDingYiBiaoQian = "02";          // 自定义标签

        public static string getText(string data)
        {
            switch (data)
            {
                case m_XiTongBiaoQian:
                    return "系统标签";
                case m_ZiDingYiBiaoQian:
                    return "自定义标签";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_XiTongBiaoQian,
                m_ZiDingYiBiaoQian
            };
        }
    }
}
