/*
 * Intro and outro type codes "1" and "2" are single digits, so the two-digit form "01" matches
 * neither and getText returns an empty string for it; getAll lists both codes.
 */
namespace EvvoZa
{
    /// <summary>
    /// 片头片尾类型代码
    /// </summary>
    public struct MB_PTPWLXDM
    {
        public const string m_PianTou = "1";                     // 片头
        public const string m_PianWei = "2";                     // 片尾


        public static string getText(string data)
        {
            switch (data)
            {
                case m_PianTou:
                    return "片头";
                case m_PianWei:
                    return "片尾";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_PianTou,
                m_PianWei
            };
        }
    }
}
