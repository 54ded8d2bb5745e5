/*
 * Registration method codes, "1" for self-registration and "2" for an account an administrator
 * created: getText returns the label, and getAll returns both codes in that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 注册方式代码
    /// </summary>
    public struct MB_ZCFSDM
    {
        public const string m_GeRenZhuCe = "1";                 // 个人注册
        public const string m_GuanLiYuanChuangJian = "2";       // 管理员创建
        /// <summary>
        /// "01" is not a code here, so it returns an empty string.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_GeRenZhuCe:
                    return "个人注册";
                case m_GuanLiYuanChuangJian:
                    return "管理员创建";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_GeRenZhuCe,
                m_GuanLiYuanChuangJian
            };
        }
    };
}
