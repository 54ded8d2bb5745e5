/*
 * Activation type codes fall into groups: "00" and "01", the "1x" note-taking tiers, "21" for
 * meeting recording, and "99" as a pending value. getText maps each code to its label, and getAll
 * lists every code.
 */
namespace EvvoZa
{
    /// <summary>
    /// 激活类型代码
    /// </summary>
    public struct MB_JHLXDM
    {
        public const string m_TiYan = "00";
        public const string m_YiBiYiHua = "01";

        /// <summary>
        /// The "1x" codes skip "15"; the three-month tier is "16" and is declared after the
        /// three-year tier.
        /// </summary>
        public const string m_XiaoLuBiJiBuHanYuYinZhuanXie = "11";
        public const string m_XiaoLuBiJi1NianYuYinZhuanXie = "12";
        public const string m_XiaoLuBiJi2NianYuYinZhuanXie = "13";
        public const string m_XiaoLuBiJi3NianYuYinZhuanXie = "14";
        public const string m_XiaoLuBiJi3GeYueYuYinZhuanXie = "16";

        public const string m_HuiYiMoShiLuZhi = "21";

        public const string m_DaiDing = "99";
        /// <summary>
        /// Matching uses the full string, so "16" returns its label while "15", which no constant
        /// uses, returns an empty string, as does null.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_TiYan:
                    return "体验";
                case m_YiBiYiHua:
                    return "一笔一话";
                case m_XiaoLuBiJiBuHanYuYinZhuanXie:
                    return "小鹿笔记（不含语音转写）";
                case m_XiaoLuBiJi1NianYuYinZhuanXie:
                    return "小鹿笔记（1年语音转写）";
                case m_XiaoLuBiJi2NianYuYinZhuanXie:
                    return "小鹿笔记（2年语音转写）";
                case m_XiaoLuBiJi3NianYuYinZhuanXie:
                    return "小鹿笔记（3年语音转写）";
                case m_XiaoLuBiJi3GeYueYuYinZhuanXie:
                    return "小鹿笔记（3个月语音转写）";
                case m_HuiYiMoShiLuZhi:
                    return "会议模式录制";
                case m_DaiDing:
                    return "待定";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns nine codes, ascending, in a new array on each call.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_TiYan,
                m_YiBiYiHua,
                m_XiaoLuBiJiBuHanYuYinZhuanXie,
                m_XiaoLuBiJi1NianYuYinZhuanXie,
                m_XiaoLuBiJi2NianYuYinZhuanXie,
                m_XiaoLuBiJi3NianYuYinZhuanXie,
                m_XiaoLuBiJi3GeYueYuYinZhuanXie,
                m_HuiYiMoShiLuZhi,
                m_DaiDing
            };
        }
    }
}
