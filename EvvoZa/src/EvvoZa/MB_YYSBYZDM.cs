/*
 * Speech recognition language codes: "zh" and "en" plus thirteen regional dialect codes. getText
 * maps a code to its label, and getAll returns all fifteen codes in declaration order. The codes
 * are short lowercase tags of two or three characters, not a fixed width.
 */
namespace EvvoZa
{
    /// <summary>
    /// 语音识别语种代码
    /// </summary>
    public struct MB_YYSBYZDM
    {
        public const string m_ZhongWenPuTongHua = "zh";//中文普通话
        public const string m_YingYu = "en";//英语
        /// <summary>
        /// Code lengths vary: most dialects use two letters, but "hen" and "hun" and the
        /// "sx1"/"sx2" pair use three characters.
        /// </summary>
        public const string m_SiChuanFangYan = "sc";//四川方言
        public const string m_HuBeiFangYan = "hb";//湖北方言
        public const string m_HeNanFangYan = "hen";//河南方言
        public const string m_HuNanFangYan = "hun";//湖南方言
        /// <summary>
        /// "sx1" is the 山西 dialect and "sx2", held in m_ShanXiFangYan_1, is the 陕西 one. The
        /// constant names do not tell them apart, so go by the value: getText("sx2") returns the 陕西
        /// label.
        /// </summary>
        public const string m_ShanXiFangYan = "sx1";//山西方言
        public const string m_ShanXiFangYan_1 = "sx2";//陕西方言
        public const string m_ShanDongFangYan = "sd";//山东方言
        public const string m_ZheJiangFangYan = "zj";//浙江方言
        public const string m_DongBeiFangYan = "db";//东北方言
        public const string m_TianJinFangYan = "tj";//天津方言
        public const string m_GanSuFangYan = "gs";//甘肃方言
        public const string m_GuiZhouFangYan = "gz";//贵州方言
        public const string m_YunNanFangYan = "yn";//云南方言
        /// <summary>
        /// Matching is exact and case-sensitive, so "ZH", or "sx" without its digit, returns an
        /// empty string, as does null.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_ZhongWenPuTongHua:
                    return "中文普通话";
                case m_YingYu:
                    return "英语"; 
                case m_SiChuanFangYan:
                    return "四川方言"; 
                case m_HuBeiFangYan:
                    return "湖北方言"; 
                case m_HeNanFangYan:
                    return "河南方言"; 
                case m_HuNanFangYan:
                    return "湖南方言"; 
                case m_ShanXiFangYan:
                    return "山西方言"; 
                case m_ShanXiFangYan_1:
                    return "陕西方言"; 
                case m_ShanDongFangYan:
                    return "山东方言"; 
                case m_ZheJiangFangYan:
                    return "浙江方言"; 
                case m_DongBeiFangYan:
                    return "东北方言"; 
                case m_TianJinFangYan:
                    return "天津方言"; 
                case m_GanSuFangYan:
                    return "甘肃方言"; 
                case m_GuiZhouFangYan:
                    return "贵州方言"; 
                case m_YunNanFangYan:
                    return "云南方言"; 
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_ZhongWenPuTongHua,
                m_YingYu,
                m_SiChuanFangYan,
                m_HuBeiFangYan,
                m_HeNanFangYan,
                m_HuNanFangYan,
                m_ShanXiFangYan,
                m_ShanXiFangYan_1,
                m_ShanDongFangYan,
                m_ZheJiangFangYan,
                m_DongBeiFangYan,
                m_TianJinFangYan,
                m_GanSuFangYan,
                m_GuiZhouFangYan,
                m_YunNanFangYan
            };
        }
    }
}
