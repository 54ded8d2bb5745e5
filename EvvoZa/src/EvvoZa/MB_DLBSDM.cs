/*
 * Login flag code table with a single code, "01".
 */
namespace EvvoZa
{
    /// <summary>
    /// 登录标识代码
    /// </summary>
    public struct MB_DLBSDM
    {
        public const string m_XiaoLongShangXue = "01";
        /// <summary>
        /// Uses an if test instead of a switch because there is only one code; any other value, or
        /// null, yields an empty string.
        /// </summary>
        public static string getText(string data)
        {
            if (data == m_XiaoLongShangXue)
            {
                return "小龙上学";
            }
            else
            {
                return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_XiaoLongShangXue
            };
        }
    }
}
