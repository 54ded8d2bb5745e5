/*
 * File type codes: "01" image, "02" audio, "03" video, "04" document and "99" other. getText
 * returns the label, and getAll lists these five.
 */
namespace EvvoZa
{
    /// <summary>
    /// 文件类型代码
    /// </summary>
    public struct MB_WJLXDM
    {
        public const string m_TuPian = "01";    // 图片
        public const string m_YinPin = "02";    // 音频
        public const string m_ShiPin = "03";    // 视频
        public const string m_WenDang = "04";   // 文档
        /// <summary>
        /// Other is "99", not "05", so codes "05" to "98" are unassigned and getText returns an
        /// empty string for them.
        /// </summary>
        public const string m_QiTa = "99";      // 其他
        public static string getText(string data)
        {
            switch (data)
            {
                case m_TuPian:
                    return "图片";
                case m_YinPin:
                    return "音频";
                case m_ShiPin:
                    return "视频";
                case m_WenDang:
                    return "文档";
                case m_QiTa:
                    return "其他";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_TuPian,
                m_YinPin,
                m_ShiPin,
                m_WenDang,
                m_QiTa
            };
        }
    }
}
