/*
 * Review status codes "0" to "3": draft, awaiting review, approved and returned. getText turns a
 * code into its label, and getAll lists the codes in that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 审核状态代码
    /// </summary>
    public struct MB_SHZTDM
    {
        public const string m_CaoGao = "0";             // 草稿
        public const string m_DaiShenHe = "1";          // 待审核
        public const string m_ShenHeTongGuo = "2";      // 审核通过
        public const string m_ShenHeTuiHui = "3";       // 审核退回

        /// <summary>
        /// These codes are single digits, unlike MB_FBZTDM where draft is "01", so getText("01")
        /// returns an empty string here.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_CaoGao:
                    return "草稿";
                case m_DaiShenHe:
                    return "待审核";
                case m_ShenHeTongGuo:
                    return "审核通过";
                case m_ShenHeTuiHui:
                    return "审核退回";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_CaoGao,
                m_DaiShenHe,
                m_ShenHeTongGuo,
                m_ShenHeTuiHui
            };
        }
    }
}
