/*
 * Holds recording settings for the logged-in user in one shared RecordConfig stored as XML, in a
 * file whose name embeds the login ID. Current creates defaults on first use. Load replaces the
 * shared instance with one read from ConfigPath, or with defaults, and carries over the
 * subscribers of the two change events. Setting Language or WkPath raises the matching event with
 * the new string as sender and null event arguments, while the other properties change silently.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DalbedexUtility;

namespace SytaRo
{
    /// <summary>
    /// 录制相关配置
    /// </summary>
    public class RecordConfig : BaseConfig
    {
        #region 变量成员

        /// <summary>
        /// Guards only the creation of the instance in Current.
        /// </summary>
        private static readonly object syncObj = new object();

        #endregion

        #region 属性成员

        /// <summary>
        /// 保存实例
        /// </summary>
        private static RecordConfig _instance { get; set; }

        /// <summary>
        /// 是否开启矩形镜
        /// </summary>
        public bool IsOpenMatMirror { get; set; } = true;

        /// <summary>
        /// 是否自动上传录制结果
        /// </summary>
        public bool IsRecordAutoUpload { get; set; }

        /// <summary>
        /// 是否自动打点
        /// </summary>
        public bool IsAutoMark { get; set; }

        /// <summary>
        /// 时间格式
        /// </summary>
        public int Timeformat { get; set; }

        /// <summary>
        /// 小时格式
        /// </summary>
        public int Hourformat { get; set; }

        /// <summary>
        /// 录制 标签
        /// </summary>
        public List<string> MarkList { get; set; } = new List<string>();

        /// <summary>
        /// 录制语种
        /// </summary>
        public string language = "Ch";
        public string Language
        {
            get
            {
                return this.language;
            }
            set
            {
                this.language = value;

                // Raised after the field is stored, so a handler that reads Language sees the new
                // value; it fires even when the value is unchanged.
                this.E_lanChHandler?.Invoke(value, null);
            }
        }


        /// <summary>
        /// 工作路径变化
        /// </summary>
        public event EventHandler E_WkPathChHandler;
        /// <summary>
        /// 语种变化
        /// </summary>
        public event EventHandler E_lanChHandler;

        /// <summary>
        /// 录制工作路径 指的是工作包裹路径
        /// 录制前设置录制工作部分路径 录制后不更改 只有在浏览器里会更改
        /// </summary>
        private string wkpath = Application.StartupPath;
        public string WkPath
        {
            get
            {
                return this.wkpath;
            }

            set
            {
                this.wkpath = value;

                // Same pattern as Language: store first, then notify with the new path as sender.
                this.E_WkPathChHandler?.Invoke(value, null);
            }
        }

        /// <summary>
        /// 录相产物编辑所在地址
        /// </summary>
        public string EditPath { get; set; } = Application.StartupPath + @"\Work";

        /// <summary>
        /// 录制课程命名规则
        /// </summary>
        public List<int> WknameRule { get; set; } = new List<int>();

        /// <summary>
        /// 默认课程名称集合
        /// </summary>
        public List<string> NormalNameStrs = new List<string>();
        public string LKKm = "";

        /// <summary>
        /// 获取录制配置实例
        /// </summary>
        public static RecordConfig Current
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            // The constructor reads ProjectConfig.Instance.LoginID, so the
                            // instance built here is bound to whatever login ID is set at this
                            // moment.
                            _instance = new RecordConfig();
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
        /// 构造函数
        /// </summary>
        public RecordConfig()
        {

            // Example: LoginID "abc" gives abcRecord.confg in the startup folder, while the
            // default empty LoginID gives Record.confg, so each login ID gets its own settings
            // file.
            ConfigPath = Path.Combine(Application.StartupPath, ProjectConfig.Instance.LoginID + "Record.confg");
        }
        #endregion

        #region 校验

        /// <summary>
        /// 文件是否存在
        /// </summary>
        public bool IsExit()
        {
            // Checks only that the file at ConfigPath exists, not that it can be deserialized.
            return File.Exists(ConfigPath);
        }

        #endregion

        #region 加载保存

        /// <summary>
        /// 加载配置文件
        /// </summary>
        public override void Load()
        {
            RecordConfig._instance = XmlHelper.Deserialize<RecordConfig>(this.ConfigPath);
            if (RecordConfig._instance == null)
            {
                RecordConfig._instance = new RecordConfig();
            }

            // A default built after a null result already has a path from the current login ID,
            // but in either case the result keeps the path this object loaded from.
            RecordConfig._instance.ConfigPath = this.ConfigPath;
            // The instance is replaced: whoever listens for path and language changes keeps listening.
            RecordConfig._instance.E_WkPathChHandler = this.E_WkPathChHandler;
            RecordConfig._instance.E_lanChHandler = this.E_lanChHandler;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public override void Save()
        {
            try
            {
                // Writes over the file at ConfigPath without deleting it first; any exception is
                // caught and discarded, so a failed save is silent.
                XmlHelper.SerializeXml<RecordConfig>(this, this.ConfigPath);
            }
            catch
            {
            }
        }

        #endregion

        #endregion
    }
}
