/*
 * Code tables for the application: each struct holds a set of string codes as constants, a getText
 * that turns one code into its Chinese label, and a getAll that returns every code of that set in
 * declaration order. Codes are compared as exact strings, so leading zeros count, and a code
 * unknown to the set, null included, yields an empty string. The same code can mean different
 * things in different sets: "1" is 启用 in MB_ZTDM, 男 in MB_XBDM and 是 in MB_SFDM, so callers must
 * pick the struct that matches the field. Adding a code means updating the constant, the switch
 * and the array, whose declared size must match its initializer or the build fails.
 */
namespace EvvoZa
{
    /// <summary>
    /// 用户类型代码
    /// </summary>
    public struct MB_YHLBDM
    {
        ///教师
        public const string m_JiaoShi = "01";
        ///学生
        public const string m_XueSheng = "02";
        ///系统管理员
        public const string m_XiTongGuanLiYuan = "11";
        ///区管理员
        public const string m_QuGuanLiYuan = "12";
        ///学校管理员
        public const string m_XueXiaoGuanLiYuan = "13";
        ///省管理员
        public const string m_ShengGuanLiYuan = "14";
        ///市管理员
        public const string m_ShiGuanLiYuan = "15";
        /// <summary>
        /// Maps a user type code to its label by exact string match. Codes here are two digits, so
        /// getText("1") returns "" while getText("01") returns 教师.
        /// </summary>
        public static string getText(string data)
        {
            // Switch case labels must be distinct constants, so giving two codes in this struct
            // the same value would stop the build rather than let one shadow the other.
            switch (data)
            {
                case m_JiaoShi:
                    return "教师";
                case m_XueSheng:
                    return "学生";
                case m_XiTongGuanLiYuan:
                    return "系统管理员";
                case m_QuGuanLiYuan:
                    return "区管理员";
                case m_XueXiaoGuanLiYuan:
                    return "学校管理员";
                case m_ShengGuanLiYuan:
                    return "省管理员";
                case m_ShiGuanLiYuan:
                    return "市管理员";
                // Any other input, including null and strings with extra spaces such as " 01",
                // lands here, so an unknown code and a missing one give the same empty result.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds a fresh array on each call, so a caller may change the returned array without
        /// affecting later calls. Order follows the declarations: teacher and student first, then
        /// the administrator codes 11 to 15.
        /// </summary>
        public static string[] getAll()
        {
            // The size 7 must equal the number of listed codes, because C# rejects an array
            // initializer whose length differs from the declared size.
            return new string[7]{ m_JiaoShi,m_XueSheng,m_XiTongGuanLiYuan,m_QuGuanLiYuan,m_XueXiaoGuanLiYuan,m_ShengGuanLiYuan,m_ShiGuanLiYuan };
        }
    }
    /// <summary>
    /// 状态代码
    /// </summary>
    public struct MB_ZTDM
    {
        ///启用
        public const string m_QiYong = "1";
        ///停用
        public const string m_TingYong = "0";
        /// <summary>
        /// Maps the status codes: "1" gives 启用 and "0" gives 停用. Inputs such as "01" or " 1" give
        /// "" because matching is exact.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_QiYong:
                    return "启用";
                case m_TingYong:
                    return "停用";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // The enabled code comes first even though it is the larger value, so this list is not
            // in code order.
            return new string[2]{ m_QiYong,m_TingYong };
        }
    }
    /// <summary>
    /// 性别代码
    /// </summary>
    public struct MB_XBDM
    {
        ///男
        public const string m_Nan = "1";
        ///女
        public const string m_Nu = "2";
        /// <summary>
        /// Only "1" and "2" have labels here, and any other gender value returns "".
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_Nan:
                    return "男";
                case m_Nu:
                    return "女";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[2]{ m_Nan,m_Nu };
        }
    }
    /// <summary>
    /// 是否代码
    /// </summary>
    public struct MB_SFDM
    {
        ///是
        public const string m_Shi = "1";
        ///否
        public const string m_Fou = "0";
        /// <summary>
        /// Uses the same two values as MB_ZTDM, "1" and "0", so the label a stored value gets
        /// depends only on which struct's getText the caller uses.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_Shi:
                    return "是";
                case m_Fou:
                    return "否";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[2]{ m_Shi,m_Fou };
        }
    }
    /// <summary>
    /// 题型代码
    /// </summary>
    public struct MB_TXDM
    {
        ///选择题
        public const string m_XuanZeTi = "01";
        ///填空题
        public const string m_TianKongTi = "02";
        ///解答题
        public const string m_JieDaTi = "03";
        /// <summary>
        /// Question type codes run from 01 to 03. For example, getText("03") returns 解答题, and
        /// getText("3") returns "".
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_XuanZeTi:
                    return "选择题";
                case m_TianKongTi:
                    return "填空题";
                case m_JieDaTi:
                    return "解答题";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // Returns the three codes in ascending order, which matches the order of the switch.
            return new string[3]{ m_XuanZeTi,m_TianKongTi,m_JieDaTi };
        }
    }
    /// <summary>
    /// 转换状态代码
    /// </summary>
    public struct MB_ZHZTDM
    {
        ///未转换
        public const string m_WeiZhuanHuan = "0";
        ///转换成功
        public const string m_ZhuanHuanChengGong = "1";
        ///转换失败
        public const string m_ZhuanHuanShiBai = "2";
        /// <summary>
        /// Maps conversion status: "0" is not yet converted, "1" is success and "2" is failure.
        /// Unlike the two-digit tables, these codes are single characters.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_WeiZhuanHuan:
                    return "未转换";
                case m_ZhuanHuanChengGong:
                    return "转换成功";
                case m_ZhuanHuanShiBai:
                    return "转换失败";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // Lists the not-converted state first, then success, then failure.
            return new string[3]{ m_WeiZhuanHuan,m_ZhuanHuanChengGong,m_ZhuanHuanShiBai };
        }
    }
    /// <summary>
    /// 石头标识代码
    /// </summary>
    public struct MB_STBSDM
    {
        ///大题
        public const string m_DaTi = "1";
        ///小题
        public const string m_XiaoTi = "2";
        /// <summary>
        /// Distinguishes a whole question ("1", 大题) from a sub-question ("2", 小题).
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_DaTi:
                    return "大题";
                case m_XiaoTi:
                    return "小题";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[2]{ m_DaTi,m_XiaoTi };
        }
    }
    /// <summary>
    /// 石头作业种类代码
    /// </summary>
    public struct MB_STZKGDM
    {
        ///客观
        public const string m_KeGuan = "01";
        ///主观
        public const string m_ZhuGuan = "02";
        /// <summary>
        /// Objective is "01" and subjective is "02". A single-digit "1" gets no label.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_KeGuan:
                    return "客观";
                case m_ZhuGuan:
                    return "主观";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[2]{ m_KeGuan,m_ZhuGuan };
        }
    }
    /// <summary>
    /// 学段代码
    /// </summary>
    public struct MB_XDDM
    {
        ///小学
        public const string m_XiaoXue = "02";
        ///初中
        public const string m_ChuZhong = "03";
        ///高中
        public const string m_GaoZhong = "04";
        /// <summary>
        /// School stage codes start at "02". There is no "01" here, so getText("01") returns ""
        /// rather than a stage.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_XiaoXue:
                    return "小学";
                case m_ChuZhong:
                    return "初中";
                case m_GaoZhong:
                    return "高中";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // Returns the primary, junior and senior stages in that order.
            return new string[3]{ m_XiaoXue,m_ChuZhong,m_GaoZhong };
        }
    }
    /// <summary>
    /// 年级代码
    /// </summary>
    public struct MB_NJDM
    {
        ///一年级
        public const string m_YiNianJi = "01";
        ///二年级
        public const string m_ErNianJi = "02";
        ///三年级
        public const string m_SanNianJi = "03";
        ///四年级
        public const string m_SiNianJi = "04";
        ///五年级
        public const string m_WuNianJi = "05";
        ///六年级（六三制）
        public const string m_LiuNianJiLiuSanZhi = "06";
        ///六年级（五四制）
        public const string m_LiuNianJiWuSiZhi = "07";
        ///七年级
        public const string m_QiNianJi = "08";
        ///八年级
        public const string m_BaNianJi = "09";
        ///九年级
        public const string m_JiuNianJi = "10";
        ///高一
        public const string m_GaoYi = "11";
        ///高二
        public const string m_GaoEr = "12";
        ///高三
        public const string m_GaoSan = "13";
        /// <summary>
        /// Grade codes do not equal the grade number, because sixth grade has two codes: "06" for
        /// the 6-3 system and "07" for the 5-4 system. As a result, seventh grade is "08", ninth
        /// grade is "10", and the senior grades are "11" to "13".
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_YiNianJi:
                    return "一年级";
                case m_ErNianJi:
                    return "二年级";
                case m_SanNianJi:
                    return "三年级";
                case m_SiNianJi:
                    return "四年级";
                case m_WuNianJi:
                    return "五年级";
                case m_LiuNianJiLiuSanZhi:
                    return "六年级（六三制）";
                case m_LiuNianJiWuSiZhi:
                    return "六年级（五四制）";
                case m_QiNianJi:
                    return "七年级";
                case m_BaNianJi:
                    return "八年级";
                case m_JiuNianJi:
                    return "九年级";
                case m_GaoYi:
                    return "高一";
                case m_GaoEr:
                    return "高二";
                case m_GaoSan:
                    return "高三";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // Returns thirteen codes in ascending order. The declared size 13 must stay in step
            // with the list when a grade is added.
            return new string[13]{ m_YiNianJi,m_ErNianJi,m_SanNianJi,m_SiNianJi,m_WuNianJi,m_LiuNianJiLiuSanZhi,m_LiuNianJiWuSiZhi,m_QiNianJi,m_BaNianJi,m_JiuNianJi,m_GaoYi,m_GaoEr,m_GaoSan };
        }
    }
    /// <summary>
    /// 科目代码
    /// </summary>
    public struct MB_KMDM
    {
        ///语文
        public const string m_YuWen = "13";
        ///数学
        public const string m_ShuXue = "14";
        ///英语
        public const string m_YingYu = "41";
        ///物理
        public const string m_WuLi = "16";
        ///化学
        public const string m_HuaXue = "17";
        ///生物
        public const string m_ShengWu = "18";
        ///历史
        public const string m_LiShi = "21";
        ///地理
        public const string m_DeLi = "20";
        ///科学
        public const string m_KeXue = "15";
        ///政治
        public const string m_ZhengZhi = "10";
        ///理科综合
        public const string m_LiKeZongHe = "30";
        ///文科综合
        public const string m_WenKeZongHe = "31";
        ///历史与社会
        public const string m_LiShiYuSheHui = "19";
        ///信息技术
        public const string m_XinXiJiShu = "26";
        ///音美体劳技
        public const string m_YinMeiTiLaoJi = "63";
        ///其他
        public const string m_QiTa = "99";
        /// <summary>
        /// Subject codes are neither contiguous nor in declaration order. For example, 英语 is "41",
        /// 政治 is "10" and 其他 is "99"; lookup uses only the exact string.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_YuWen:
                    return "语文";
                case m_ShuXue:
                    return "数学";
                case m_YingYu:
                    return "英语";
                case m_WuLi:
                    return "物理";
                case m_HuaXue:
                    return "化学";
                case m_ShengWu:
                    return "生物";
                case m_LiShi:
                    return "历史";
                case m_DeLi:
                    return "地理";
                case m_KeXue:
                    return "科学";
                case m_ZhengZhi:
                    return "政治";
                case m_LiKeZongHe:
                    return "理科综合";
                case m_WenKeZongHe:
                    return "文科综合";
                case m_LiShiYuSheHui:
                    return "历史与社会";
                case m_XinXiJiShu:
                    return "信息技术";
                case m_YinMeiTiLaoJi:
                    return "音美体劳技";
                case m_QiTa:
                    return "其他";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // The array follows declaration order, not numeric order, so 英语 ("41") comes third and
            // 政治 ("10") tenth. Callers must sort it themselves if they need code order.
            return new string[16]{ m_YuWen,m_ShuXue,m_YingYu,m_WuLi,m_HuaXue,m_ShengWu,m_LiShi,m_DeLi,m_KeXue,m_ZhengZhi,m_LiKeZongHe,m_WenKeZongHe,m_LiShiYuSheHui,m_XinXiJiShu,m_YinMeiTiLaoJi,m_QiTa };
        }
    }
    /// <summary>
    /// 组织机构类型代码
    /// </summary>
    public struct MB_ZZJGLXDM
    {
        ///省
        public const string m_Sheng = "01";
        ///市
        public const string m_Shi = "02";
        ///区
        public const string m_Qu = "03";
        ///学校
        public const string m_XueXiao = "04";
        /// <summary>
        /// Organisation levels run from largest to smallest: province "01", city "02", district
        /// "03", school "04".
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_Sheng:
                    return "省";
                case m_Shi:
                    return "市";
                case m_Qu:
                    return "区";
                case m_XueXiao:
                    return "学校";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // These levels are not numbered in step with the administrator user types in
            // MB_YHLBDM, where the district administrator is "12" and the province administrator
            // is "14", so one code cannot be computed from the other.
            return new string[4]{ m_Sheng,m_Shi,m_Qu,m_XueXiao };
        }
    }
    /// <summary>
    /// 角色类型代码
    /// </summary>
    public struct MB_JSLXDM
    {
        ///业务角色
        public const string m_YeWuJiaoSe = "01";
        ///管理角色
        public const string m_GuanLiJiaoSe = "02";
        /// <summary>
        /// The business role is "01" and the management role is "02"; any other value returns "".
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_YeWuJiaoSe:
                    return "业务角色";
                case m_GuanLiJiaoSe:
                    return "管理角色";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[2]{ m_YeWuJiaoSe,m_GuanLiJiaoSe };
        }
    }
    /// <summary>
    /// 认证状态代码
    /// </summary>
    public struct MB_RZZTDM
    {
        ///未认证
        public const string m_WeiRenZheng = "01";
        ///认证未通过
        public const string m_RenZhengWeiTongGuo = "02";
        ///通过认证
        public const string m_TongGuoRenZheng = "03";
        /// <summary>
        /// Verification state: "01" is not verified, "02" is rejected and "03" is passed. Only "03"
        /// stands for a passed check.
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_WeiRenZheng:
                    return "未认证";
                case m_RenZhengWeiTongGuo:
                    return "认证未通过";
                case m_TongGuoRenZheng:
                    return "通过认证";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            // Returns the three states in the order not verified, rejected, passed.
            return new string[3]{ m_WeiRenZheng,m_RenZhengWeiTongGuo,m_TongGuoRenZheng };
        }
    }
}
