/*
 * Micro-lesson price codes: each two-digit code stands for a price, and getText returns that price
 * as text rather than a number.
 */
namespace EvvoZa
{
    /// <summary>
    /// 微课价格代码
    /// </summary>
    public struct MB_WKJGDM
    {
        /// <summary>
        /// The code is not the price: "01" gives "10", "02" gives "30" and "03" gives "50", so a
        /// price has to come from getText's result and not from the code.
        /// </summary>
        public const string m_0 = "00";//0
        public const string m_10 = "01";//10
        public const string m_30 = "02";//30
        public const string m_50 = "03";//50
        public static string getText(string data)
        {
            switch (data)
            {
                case m_0:
                    return "0";
                case m_10:
                    return "10";
                case m_30:
                    return "30";
                case m_50:
                    return "50";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_0,
                m_10,
                m_30,
                m_50
            };
        }
    }
}
