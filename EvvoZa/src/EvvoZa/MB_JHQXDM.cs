/*
 * Activation permission codes "01" to "04", each naming a recording or transcription feature:
 * getText returns the label, and getAll lists the four codes.
 */
namespace EvvoZa
{
    /// <summary>
    /// 激活权限代码
    /// </summary>
    public struct MB_JHQXDM
    {
        public const string m_JiaoShiShouJiBanWeiKeLuZhi = "01";
        public const string m_JiaoShiZhuoMianYingYongWeiKeLuZhi = "02";
        public const string m_YuYinZhuanXieFuWu = "03";
        /// <summary>
        /// Shares its label with MB_JHLXDM.m_HuiYiMoShiLuZhi but uses a different code, "04" here
        /// and "21" there, so values from the two tables cannot be swapped.
        /// </summary>
        public const string m_HuiYiMoShiLuZhi = "04";
        public static string getText(string data)
        {
            switch (data)
            {
                case m_JiaoShiShouJiBanWeiKeLuZhi:
                    return "教师手机版微课录制";
                case m_JiaoShiZhuoMianYingYongWeiKeLuZhi:
                    return "教师桌面应用微课录制";
                case m_YuYinZhuanXieFuWu:
                    return "语音转写服务";
                case m_HuiYiMoShiLuZhi:
                    return "会议模式录制";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_JiaoShiShouJiBanWeiKeLuZhi,
                m_JiaoShiZhuoMianYingYongWeiKeLuZhi,
                m_YuYinZhuanXieFuWu,
                m_HuiYiMoShiLuZhi
            };
        }
    }
}
