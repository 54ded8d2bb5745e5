/*
 * These publish status codes start at "00" for unpublished and "01" for published, so "01" means
 * published here but draft in MB_FBZTDM.
 */
namespace EvvoZa
{
    /// <summary>
    /// 微图发布状态代码
    /// </summary>
    public struct MB_WTFBZTDM
    {
        public const string m_WeiFaBu = "00";//未发布
        public const string m_YiFaBu = "01";//已发布
        /// <summary>
        /// A null or unknown code gives an empty string.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_WeiFaBu:
                    return "未发布";
                case m_YiFaBu:
                    return "已发布";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_WeiFaBu,
                m_YiFaBu
            };
        }
    }
}
