/*
 * Class status codes numbered from "1" rather than "0": getText maps "1" and "2" to labels and
 * returns an empty string for any other value, including "0".
 */
namespace EvvoZa
{
    /// <summary>
    /// 班级状态代码
    /// </summary>
    public struct MB_BJZTDM
    {
        public const string m_ZhengChang = "1";            // 正常
        public const string m_JieSan = "2";               // 解散

        public static string getText(string data)
        {
            switch (data)
            {
                case m_ZhengChang:
                    return "正常 ";
                case m_JieSan:
                    return "解散";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Same order as the constants.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_ZhengChang,
                m_JieSan
            };
        }
    }
}
