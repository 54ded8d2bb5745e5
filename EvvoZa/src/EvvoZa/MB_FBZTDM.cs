/*
 * Publish status codes, "01" for a draft and "02" for published: getText gives each label or an
 * empty string for other input, and getAll returns both codes in that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 发布状态代码
    /// </summary>
    public struct MB_FBZTDM
    {
        public const string m_CaoGao = "01";    // 草稿
        public const string m_YiFaBu = "02";    // 已发布

        public static string getText(string data)
        {
            switch (data)
            {
                case m_CaoGao:
                    return "草稿";
                case m_YiFaBu:
                    return "已发布";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_CaoGao,
                m_YiFaBu
            };
        }
    }
}
