/*
 * Content type codes that tell posted content ("01") apart from answer content ("02"); getText
 * returns the label, and getAll returns both codes.
 */
namespace EvvoZa
{
    /// <summary>
    /// 内容类型代码
    /// </summary>
    public struct MB_NRLXDM
    {
        public const string m_FaBiaoNeiRong = "01";             // 发表内容
        public const string m_HuiDaNeiRong = "02";              // 回答内容


        /// <summary>
        /// An unknown or null code gives an empty string, not an exception.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_FaBiaoNeiRong:
                    return "发表内容";
                case m_HuiDaNeiRong:
                    return "回答内容";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_FaBiaoNeiRong,
                m_HuiDaNeiRong
            };
        }
    }
}
