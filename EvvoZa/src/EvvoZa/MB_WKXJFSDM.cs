/*
 * Delisting method codes, "01" for manual and "02" for automatic: getText gives the label or an
 * empty string for anything else, and getAll returns both codes in that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 微库下架方式代码
    /// </summary>
    public struct MB_WKXJFSDM
    {
        public const string m_ShouDong = "01";//手动
        public const string m_ZiDong = "02";//自动
        public static string getText(string data)
        {
            switch (data)
            {
                case m_ShouDong:
                    return "手动";
                case m_ZiDong:
                    return "自动";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_ShouDong,
                m_ZiDong
            };
        }
    }
}
