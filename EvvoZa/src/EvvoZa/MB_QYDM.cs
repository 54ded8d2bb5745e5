/*
 * Region code table, with "00" for the group level and "01" to "08" for the regional divisions.
 * getText returns the label for a code, and getAll lists all nine codes in numeric order.
 */
using Foundation;

namespace EvvoZa
{
    /// <summary>
    /// 区域代码
    /// </summary>
    public struct MB_QYDM
    {
        /// <summary>
        /// getText("00") returns the group-level label, while getText("09") returns an empty string
        /// because "08" is the last code.
        /// </summary>
        public const string m_WelmeFen = "00";   //示例集团
        public const string m_DongBeiDaQu = "01";   //东北大区
        public const string m_HuaBeiDaQu = "02";   //华北大区
        public const string m_HuaDongDaQu = "03";   //华东大区
        public const string m_HuaNanDaQu = "04";   //华南大区
        public const string m_HuaZhongDaQu = "05";   //华中大区
        public const string m_ShanDongDaQu = "06";   //山东大区
        public const string m_XiBeiDaQu = "07";   //西北大区
        public const string m_XiNanDaQu = "08";   //西南大区
        /// <summary>
        /// Matching is exact, so "1" returns an empty string and only "01" finds the northeast
        /// label.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {

                case m_WelmeFen:
                    return "示例集团";
                case m_DongBeiDaQu:
                    return "东北大区";
                case m_HuaBeiDaQu:
                    return "华北大区";
                case m_HuaDongDaQu:
                    return "华东大区";
                case m_HuaNanDaQu:
                    return "华南大区";
                case m_HuaZhongDaQu:
                    return "华中大区";
                case m_ShanDongDaQu:
                    return "山东大区";
                case m_XiBeiDaQu:
                    return "西北大区";
                case m_XiNanDaQu:
                    return "西南大区";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns nine entries; the spaces before the commas do not change the values.
        /// </summary>
        public static string[] getAll()
        {
            return new string[] {
                m_WelmeFen ,
                m_DongBeiDaQu ,
                m_HuaBeiDaQu ,
                m_HuaDongDaQu ,
                m_HuaNanDaQu ,
                m_HuaZhongDaQu ,
                m_ShanDongDaQu ,
                m_XiBeiDaQu ,
                m_XiNanDaQu
            };
        }

    }
}
