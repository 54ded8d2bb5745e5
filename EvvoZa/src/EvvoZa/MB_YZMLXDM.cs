/*
 * Verification code type codes "01" to "05": change phone number, forgot password, change
 * password, login by phone code and registration. getText returns the label for a code, and getAll
 * lists all five in that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 验证码类型代码
    /// </summary>
    public struct MB_YZMLXDM
    {
        public const string m_XiuGaiShouJiHao = "01";
        public const string m_WangJiMiMa = "02";
        public const string m_XiuGaiMiMa = "03";
        public const string m_ShouJiYanZhengMaDengLu = "04";
        public const string m_ZhuCe = "05";

        /// <summary>
        /// Any other value, including null or the single-digit "1", yields an empty string.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_XiuGaiShouJiHao:
                    return "修改手机号";
                case m_WangJiMiMa:
                    return "忘记密码";
                case m_XiuGaiMiMa:
                    return "修改密码";
                case m_ShouJiYanZhengMaDengLu:
                    return "手机验证码登录";
                case m_ZhuCe:
                    return "注册";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_XiuGaiShouJiHao,
                m_WangJiMiMa,
                m_XiuGaiMiMa,
                m_ShouJiYanZhengMaDengLu,
                m_ZhuCe
            };
        }
    }
}
