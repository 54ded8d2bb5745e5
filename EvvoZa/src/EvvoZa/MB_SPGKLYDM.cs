/*
 * Video public source codes "01" to "09" cover personal, school, m_LuKeFaXian, m_XiaoLongShangXue
 * and class sources, along with their shared forms: getText maps a code to its label, and getAll
 * lists all nine.
 */
namespace EvvoZa
{
	/// <summary>
	/// 视频公开来源代码
	/// </summary>
	public struct MB_SPGKLYDM
	{
		public const string m_GeRenWeiKeFenXiang = "01"; //个人微课分享
		public const string m_WoDeWeiKe = "02"; //我的微课
		public const string m_XiaoYuanWeiKeFenXiang = "03"; //校园微课分享
		public const string m_XiaoYuanWeiKe = "04"; //校园微课
        /// <summary>
        /// From here the shared form sometimes comes before the plain code ("05" before "06") and
        /// sometimes after it ("08" before "09").
        /// </summary>
        public const string m_LuKeFaXianFenXiang = "05"; //鹿课发现分享
        public const string m_LuKeFaXian = "06";//鹿课发现
        public const string m_XiaoLongShangXue = "07";//小龙上学
        public const string m_BanJiWeiKe = "08";//班级微课
        public const string m_BanJiWeiKeFenXiang = "09";//班级微课分享
		public static string getText(string data)
		{
			switch (data)
			{
				case m_GeRenWeiKeFenXiang:
					return "个人微课分享";
				case m_WoDeWeiKe:
					return "我的微课";
				case m_XiaoYuanWeiKeFenXiang:
					return "校园微课分享";
				case m_XiaoYuanWeiKe:
					return "校园微课";
                case m_LuKeFaXianFenXiang:
                    return "鹿课发现分享";
                case m_LuKeFaXian:
                    return "鹿课发现";
                case m_XiaoLongShangXue:
                    return "小龙上学";
                case m_BanJiWeiKe:
                    return "班级微课";
                case m_BanJiWeiKeFenXiang:
                    return "班级微课分享";
				default:
					return "";
			}
		}
		/// <summary>
		/// Builds a fresh array in numeric order, from "01" to "09".
		/// </summary>
		public static string[] getAll()
		{
			return new string[] {
				m_GeRenWeiKeFenXiang ,
				m_WoDeWeiKe ,
				m_XiaoYuanWeiKeFenXiang ,
				m_XiaoYuanWeiKe,
                m_LuKeFaXianFenXiang ,
                m_LuKeFaXian,
                m_XiaoLongShangXue,
                m_BanJiWeiKe,
                m_BanJiWeiKeFenXiang
			};
		}
	}
}
