/*
 * Terminal type codes starting at "0": "0" for iOS, "1" for Android and "2" with the "C端" label.
 * getText gives the label, and getAll lists the three codes.
 */
namespace EvvoZa
{
    /// <summary>
    /// 终端类型代码
    /// </summary>
    public struct MB_ZFZDDM
    {
        public const string m_Ios = "0";
        public const string m_AnZhuo = "1";
        public const string m_CDuan = "2";
        public static string getText(string data)
        {
            switch (data)
            {
                case m_Ios:
                    return "IOS";
                case m_AnZhuo:
                    return "安卓";
                case m_CDuan:
                    return "C端";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The order matches the numeric codes, and each call makes a new array.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_Ios,
                m_AnZhuo,
                m_CDuan
            };
        }
    }
}
