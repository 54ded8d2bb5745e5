/*
 * Keeps runtime state shared across the program, such as the login identity, token strings, the
 * main form and display options, in one lazily created ProjectConfig. Nothing here loads or saves
 * it, so its values last only for the process and start from the defaults below on each run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaRo
{
    /// <summary>
    /// 语言显示模式
    /// </summary>
    public enum E_LANSHOWSTYLE
    {
        /// <summary>
        /// 单语言
        /// </summary>
        SINGLE_LAN,

        /// <summary>
        /// 双语
        /// </summary>
        DOUBLE_LAN,
    }
    /// <summary>
    /// 软件项目的全局配置
    /// </summary>
    public class ProjectConfig
    {
        #region 成员变量
        /// <summary>
        /// 单例静态对象
        /// </summary>
        private static readonly object syncObj = new object();

        public object UseData;

        public bool IsSave;

        public bool EnableMicrophone;

        public Form mainf;

        /// <summary>
        /// Starts as SINGLE_LAN, the enum's default value, until code sets it.
        /// </summary>
        public E_LANSHOWSTYLE LanShowStyle;

        public Bitmap bit;

        #endregion

        #region 成员属性
        /// <summary>
        /// 保存唯一实例
        /// </summary>
        private static ProjectConfig _instance { get; set; }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static ProjectConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Same double-checked locking as the other singletons: the lock is taken only
                    // while no instance exists yet.
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            // Constructing the instance runs the property initializers, so
                            // CurWorkspace is captured from the application base directory at this
                            // first access; ProjectDatabaseConfig builds its database folder from
                            // that value.
                            _instance = new ProjectConfig();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 工作区间
        /// </summary>
        public string CurWorkspace { get; set; } = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        /// <summary>
        /// 登录用户ID
        /// </summary>
        public string LoginID { get; set; } = string.Empty;

        /// <summary>
        /// 登录用户手机号
        /// </summary>
        public string LoginPhone { get; set; } = string.Empty;

        /// <summary>
        /// 登录用户鉴权信息
        /// </summary>
        public string Token { get; set; } = string.Empty;

        /// <summary>
        /// 昵称
        /// </summary>
        public string DalbeDexName { get; set; } = string.Empty;

        /// <summary>
        /// 备份时间
        /// </summary>
        public string ShowTime = "00:00:00";

        /// <summary>
        /// 阿里平台的服务动态令牌激活时间 单位：Long型秒数
        /// </summary>
        public string AliToken { get; set; } = string.Empty;

        #endregion

        #region 构造函数
        /// <summary>
        /// 私有方法
        /// </summary>
        private ProjectConfig()
        {
        }
        #endregion
    }
}
