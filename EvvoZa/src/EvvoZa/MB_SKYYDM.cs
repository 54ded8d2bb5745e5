/*
 * Teaching language codes that use the short tags "zh" and "en": getText gives the display name
 * and is case-sensitive, so "EN" returns an empty string.
 */
namespace EvvoZa
{
    /// <summary>
    /// 授课语言代码
    /// </summary>
    public struct MB_SKYYDM
    {
        public const string m_ZhongWen = "zh";
        public const string m_English = "en";

        public static string getText(string data)
        {
            switch (data)
            {
                case m_ZhongWen:
                    return "中文";
                case m_English:
                    return "English";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns both codes, Chinese first.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_ZhongWen,
                m_English
            };
        }
    }
}
