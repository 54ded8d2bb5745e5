/*
 * Display terminal codes "01" to "05": teacher app on Android, teacher app on iOS, teacher web,
 * student web and mini program. getText returns the label for a code, and getAll lists all five in
 * that order.
 */
namespace EvvoZa
{
    /// <summary>
    /// 显示终端类型代码
    /// </summary>
    public struct MB_XSZDLXDM
    {
        public const string m_JiaoShiAppAndroid = "01";//教师App（Android）
        public const string m_JiaoShiAppIos = "02";//教师App（IOS）
        public const string m_JiaoShiWangYeDuan = "03";//教师网页端
        public const string m_XueShengWangYeDuan = "04";//学生网页端
        public const string m_XiaoChengXu = "05";//小程序
        /// <summary>
        /// The app labels put the platform in full-width parentheses, so any comparison against
        /// these labels has to use the same characters.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_JiaoShiAppAndroid:
                    return "教师App（Android）";
                case m_JiaoShiAppIos:
                    return "教师App（IOS）";
                case m_JiaoShiWangYeDuan:
                    return "教师网页端";
                case m_XueShengWangYeDuan:
                    return "学生网页端";
                case m_XiaoChengXu:
                    return "小程序";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_JiaoShiAppAndroid,
                m_JiaoShiAppIos,
                m_JiaoShiWangYeDuan,
                m_XueShengWangYeDuan,
                m_XiaoChengXu
            };
        }
    }
}
