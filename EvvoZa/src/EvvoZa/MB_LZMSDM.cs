/*
 * Recording mode codes, "01" for normal and "02" for meeting: getText maps either to its label and
 * anything else to an empty string, and getAll returns both.
 */
namespace EvvoZa
{
    /// <summary>
    /// 录制模式代码
    /// </summary>
    public struct MB_LZMSDM
    {
        public const string m_PuTong = "01";            // 普通
        public const string m_HuiYi = "02";         // 会议

        public static string getText(string data)
        {
            switch (data)
            {
                case m_PuTong:
                    return "普通";
                case m_HuiYi:
                    return "会议";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds a fresh array on each call.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_PuTong,
                m_HuiYi
            };
        }
    }
}
