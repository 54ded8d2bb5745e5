/*
 * Stores per-user rights, each a numeric type with an activation time and a month count, in one
 * shared UserRightConfig saved through SerializableClass in the startup folder. Rights are kept as
 * a list per user ID. Add never puts a second right of the same type into a user's list, so
 * GetUserRight returns the first match by type. Load swaps the shared instance for the stored one
 * or an empty one, so Current must be read again after loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DalbedexUtility;

namespace SytaRo
{
    /// <summary>
    ///  权限类型
    /// </summary>
    public enum ERIGHTTYPE
    {
        /// <summary>
        /// 激活
        /// </summary>
        PRO_ACTIVE,

        /// <summary>
        /// 专业版-软件使用
        /// </summary>
        PRO_USE = 2,

        /// <summary>
        /// 阿里语音识别
        /// </summary>
        ALISPEEKREG = 3,

        /// <summary>
        /// 机器翻译
        /// </summary>
        ALITRANS
    }

    /// <summary>
    /// 用户权限
    /// </summary>
    [Serializable]
    public class UserRight
    {
        /// <summary>
        /// 权限类型
        /// </summary>
        public int Type;

        /// <summary>
        /// 激活时间
        /// </summary>
        public long ActiveTime;

        /// <summary>
        /// 使用时间
        /// </summary>
        public int Months;

        /// <summary>
        /// 是否失效
        /// </summary>
        public bool IsOutOff
        {
            get
            {
                throw new Exception();
            }
        }
    }

    /// <summary>
    /// 用户权限配置文件
    /// </summary>
    [Serializable]
    public class UserRightConfig : BaseConfig
    {
        #region 变量成员

        /// <summary>
        /// Lock used only while Current creates the first instance.
        /// </summary>
        private static readonly object syncObj = new object();

        #endregion

        #region 属性成员

        /// <summary>
        /// 保存唯一实例
        /// </summary>
        private static UserRightConfig _instance { get; set; }

        /// <summary>
        /// 用户权限信息
        /// </summary>
        public Dictionary<string, List<UserRight>> UserRights = new Dictionary<string, List<UserRight>>();

        /// <summary>
        /// 获取保存实例
        /// </summary>
        public static UserRightConfig Current
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new UserRightConfig();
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
        public UserRightConfig()
        {
            this.ConfigPath = Path.Combine(Application.StartupPath, "UserRight.confg");
        }

        #endregion

        #region 加载与保存
        /// <summary>
        /// 加载配置文件
        /// </summary>
        public override void Load()
        {
            UserRightConfig._instance = SerializableClass.Load<UserRightConfig>(this.ConfigPath);
            if (UserRightConfig._instance == null)
            {
                UserRightConfig._instance = new UserRightConfig();
            }

            // The loaded object keeps the path it was read from, so Save writes back to the same
            // file.
            UserRightConfig._instance.ConfigPath = this.ConfigPath;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public override void Save()
        {
            try
            {
                // Exceptions are caught and discarded, so a failed save is silent.
                SerializableClass.Save<UserRightConfig>(this, this.ConfigPath);
            }
            catch
            {
            }
        }

        #endregion

        #region 获取权限信息

        /// <summary>
        /// 获取权限信息
        /// </summary>
        /// <param name="UserID">ID</param>
        /// <param name="type">权限类型</param>
        /// <returns>存在返回对象 否则返回 null</returns>
        public UserRight GetUserRight(string UserID, ERIGHTTYPE type)
        {
            // A missing user and a user with no right of the requested type both give null. The
            // enum is compared through its integer value, so ALITRANS matches Type 4 because it
            // follows ALISPEEKREG = 3, and PRO_ACTIVE matches Type 0.
            if (this.UserRights.Keys.Contains(UserID))
            {
                foreach (UserRight ur in this.UserRights[UserID])
                {
                    if (ur.Type == (int)type)
                    {
                        return ur;
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 添加

        /// <summary>
        /// 添加一个用户
        /// </summary>
        /// <param name="UserID">ID</param>
        ///  <param name="userRight">权限信息</param>
        public void Add(string UserID, UserRight userRight)
        {
            if (this.UserRights.Keys.Contains(UserID))
            {
                // An existing right of the same Type is kept and the new one is dropped without
                // notice rather than replacing it; for example, a user holding a Type 2 right who
                // is given another Type 2 right still has only the first, while a Type 3 right
                // would be appended.
                if (this.UserRights[UserID].Where((UserRight o) => { return o.Type == userRight.Type; }).Count() == 0)
                {
                    this.UserRights[UserID].Add(userRight);
                }
            }
            else
            {
                // A user seen for the first time gets a new list holding just this right.
                this.UserRights.Add(UserID, new List<UserRight> { userRight });
            }
        }
        #endregion

        #endregion
    }
}
