/*
 * Pairs the two install-package address type codes with their display names: getText looks up a
 * code, and getAll lists the codes in declaration order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 安装包地址类型代码
    /// </summary>
    public struct MB_AZBDZLXDM
    {
        public const string m_ALiYun = "01";
        public const string m_360 = "02";
        public static string getText(string data)
        {
            switch (data)
            {
                case m_ALiYun:
                    return "阿里云";
                case m_360:
                    return "360";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds a new array on each call.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_ALiYun,
                m_360
            };
        }
    }
}
