/*
 * Names the database tables as string constants and holds, in one lazily created object, the
 * database folder, the two database file names and flags that record whether each database is
 * usable. The folder comes from ProjectConfig.CurWorkspace when this object is first created, so
 * DatabasePath does not follow a later workspace change unless it is set again.
 */
namespace SytaRo
{
    public class ProjectDatabaseConfig
    {
        #region 数据库名称
        /// <summary>
        /// 系统提示信息
        /// </summary>
        public const string TbMessageCode = "tbLanguage_Code_Message";

        /// <summary>
        /// 界面语言
        /// </summary>
        public const string TbUILanguage = "tbLanguage_UI_Message";

        /// <summary>
        /// 语种编码
        /// </summary>
        public const string TbLanguageCode = "tbLanguage_Code";

        /// <summary>
        /// 区域编码
        /// </summary>
        public const string TbDistrictCode = "tbDistrict_Code";

        /// <summary>
        /// 用户登陆信息
        /// </summary>
        public const string TbLoginUserInfo = "tbLogin_UserInfo";
        /// <summary>
        /// 基础配置
        /// </summary>
        public const string TbDesktopNormalConfig = "tbDesktop_NormalConfig";

        /// <summary>
        /// 微课操作记录表
        /// </summary>
        public const string TbtbMicroCourseOperationQueue = "tbQueue_MicroCourse_Operation";


        #endregion

        #region 属性成员

        /// <summary>
        /// 保存唯一实例
        /// </summary>
        private static ProjectDatabaseConfig _instance { get; set; }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static ProjectDatabaseConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    // syncObj is declared near the end of the class, but as a static field with an
                    // initializer it is set before Instance can first run, so the lock object is
                    // never null here.
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            // Creating the object evaluates DatabasePath, which brings
                            // ProjectConfig.Instance into existence if it does not exist yet; for
                            // example, a workspace of D:\Work gives D:\Work\Database\.
                            _instance = new ProjectDatabaseConfig();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 当前用户数据库路径
        /// </summary>
        public string DatabasePath { get; set; } = ProjectConfig.Instance.CurWorkspace + "\\Database\\";

        /// <summary>
        /// 应用数据库
        /// </summary>
        public string ApplictionDatabase { get; } = "Dalbedex_Appliction.db";

        /// <summary>
        /// 本地数据库
        /// </summary>
        public string LocalDatabase { get; } = "Dalbedex_Local.db";

        /// <summary>
        /// 应用数据库是否正常
        /// </summary>
        public bool IsValidApplictionDatabase { get;  set; } = true;

        /// <summary>
        /// 本地数据库是否正常
        /// </summary>
        public bool IsValidLocalDatabase { get;  set; } = true;
        #endregion

        #region 构造函数
        /// <summary>
        /// 私有构造函数
        /// </summary>
        private ProjectDatabaseConfig()
        {
        }
        #endregion

        #region 变量成员
        /// <summary>
        /// 静态锁对象
        /// </summary>
        private static readonly object syncObj = new object();

        #endregion
    }
}
