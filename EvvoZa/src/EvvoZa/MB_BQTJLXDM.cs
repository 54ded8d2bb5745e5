/*
 * Tag recommendation type codes "01" to "04": getText maps each code to its label and maps
 * anything else, null included, to an empty string.
 */
namespace EvvoZa
{
    /// <summary>
    /// 标签推荐类型代码
    /// </summary>
    public struct MB_BQTJLXDM
    {
        public const string m_TongYong = "01";      // 通用
        public const string m_DeQu = "02";          // 地区
        public const string m_GeRen = "03";          // 个人
        public const string m_WeiShiJie = "04";          // 微视界

        public static string getText(string data)
        {
            switch (data)
            {
                case m_TongYong:
                    return "通用";
                case m_DeQu:
                    return "地区";
                case m_GeRen:
                    return "个人";
                case m_WeiShiJie:
                    return "微视界";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The order follows the constants, so index 0 is m_TongYong and index 3 is m_WeiShiJie;
        /// each call builds a new array.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_TongYong,
                m_DeQu,
                m_GeRen,
                m_WeiShiJie
            };
        }
    }
}
