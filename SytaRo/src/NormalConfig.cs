/*
 * Holds the application-wide general settings as one shared NormalConfig that is stored as XML in
 * the startup folder. Current creates a default instance on first access. Load then swaps that
 * shared instance for one read from ConfigPath, or for defaults if nothing is read, and Save
 * writes the current object back. Load replaces the static instance instead of filling in the
 * object it was called on, so callers should read Current again after loading rather than keep an
 * earlier reference.
 */
using System.IO;
using DalbedexUtility;
using System.Data;
using System.Windows.Forms;

namespace SytaRo
{
    /// <summary>
    /// 基础配置
    /// </summary>
    public class NormalConfig : BaseConfig
    {
        #region 变量成员

        /// <summary>
        /// Guards creation of the shared instance in Current; Load and Save do not take it.
        /// </summary>
        private static readonly object syncObj = new object();

        #endregion

        #region 属性成员
        /// <summary>
        /// 保存实例
        /// </summary>
        private static NormalConfig _instance { get; set; }

        /// <summary>
        /// 软件是否开机启动
        /// </summary>
        public bool IsStartWithWindows { get; set; }

        /// <summary>
        /// 最小化到托盘
        /// </summary>
        public bool IsMinimizeToNotify { get; set; } = true;

        /// <summary>
        /// 退出软件时允许关闭麦克风程序
        /// </summary>
        public bool IsTurnOffMicrophoneExitAppliction { get; set; } = true;

        /// <summary>
        /// 是否每次退出都提示
        /// </summary>
        public bool IsExitShowBox { get; set; }

        /// <summary>
        /// 当前软件版本
        /// </summary>
        public string CurVersion { get; set; } = "V2.1.1.3";

        /// <summary>
        /// 是否自动更新
        /// </summary>
        public bool IsAutoUpdate { get; set; }

        /// <summary>
        /// UI语言
        /// </summary>
        public string UILanguage { get; set; } = "zh";

        /// <summary>
        /// 业务区域
        /// </summary>
        public string BusinessDistrict { get; set; } = "CN";

        /// <summary>
        /// PowerPoint文件路径
        /// </summary>
        public string PowerPointPath { get; set; } = @"C:\";

        /// <summary>
        /// PowerPoint图片路径
        /// </summary>
        public string PicPath { get; set; } = @"C:\"; 

        /// <summary>
        /// 语种集合
        /// </summary>
        public DataTable UILanguageItems { get; set; }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static NormalConfig Current
        {
            // Double-checked creation: the outer test skips the lock once an instance exists, and
            // the inner test stops a second thread that waited on the lock from building another
            // one.
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new NormalConfig();
                        }
                    }
                }

                return _instance;
            }
        }
        #endregion

        #region 方法成员

        #region 构造函数

        /// <summary>
        /// 初始化
        /// </summary>
        private NormalConfig()
        {
            // Ties the file to the application's startup folder; for example, a program in C:\App
            // reads and writes C:\App\norm.confg.
            ConfigPath = Path.Combine(Application.StartupPath, "norm.confg");
        }


        #endregion

        #region 加载和保存

        /// <summary>
        /// 加载配置文件
        /// </summary>
        public override void Load()
        {
            NormalConfig._instance = XmlHelper.Deserialize<NormalConfig>(this.ConfigPath);
            if (NormalConfig._instance == null)
            {
                NormalConfig._instance = new NormalConfig();
            }

            // The loaded object takes the path it was read from, so a later Save writes back to
            // the same file, whatever path the file content or construction left on it.
            NormalConfig._instance.ConfigPath = this.ConfigPath;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public override void Save()
        {
            try
            {
                // The existing file is removed first so the serializer writes a new file; any
                // exception from deleting or writing is caught and discarded, so Save gives no
                // sign of failure.
                if (File.Exists(this.ConfigPath))
                {
                    File.Delete(this.ConfigPath);
                }

                XmlHelper.SerializeXml<NormalConfig>(this, this.ConfigPath);
            }
            catch
            {
            }
        }

        #endregion

        #endregion
    }
}
