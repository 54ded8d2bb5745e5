/*
 * Two-character hex codes for microphone input types. Microphone compares each received frame's
 * type byte with this set and drops any frame whose code is not listed.
 */
namespace VeldaVo
{
    public struct IN_TYPE
    {
        public const string m_TopAndBottom = "00";
        public const string m_Left = "01";
        public const string m_Right = "02";
        public const string m_Center = "08";
        public const string LongPressCenter = "09";
        public const string Connect = "99";
        public const string NotConnect = "98";
        public static string[] GetAll()
        {
            return new string[]
            {
                m_TopAndBottom,m_Left,m_Right,m_Center,LongPressCenter,Connect,NotConnect
            };
        }
    }
}
