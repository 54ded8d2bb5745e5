/// <summary>
/// 微库上下架状态代码
/// </summary>
namespace EvvoZa
{
    /// <summary>
    /// Shelf status codes, "01" for not yet listed, "02" for listed and "03" for delisted: getText
    /// maps each to its label and returns an empty string for other input.
    /// </summary>
    public struct MB_WKSXJZTDM
    {
        public const string m_WeiShangJia = "01"; //未上架
        public const string m_YiShangJia = "02"; //已上架
        public const string m_YiXiaJia = "03"; //已下架
        public static string getText(string data)
        {
            switch (data)
            {
                case m_WeiShangJia:
                    return "未上架";
                case m_YiShangJia:
                    return "已上架";
                case m_YiXiaJia:
                    return "已下架";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns the three codes in declaration order, in a new array on each call.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_WeiShangJia,
                m_YiShangJia,
                m_YiXiaJia
            };
        }
    }
}
