/*
 * Remembers login entries keyed by user name in one shared UserLoginInfoConfig, saved through
 * SerializableClass in the startup folder. Add stores an entry and flags every entry already held
 * as older. GetNewUser returns the first entry it finds that is not flagged. Load replaces the
 * shared instance with the stored one, or with an empty one if nothing loads, so Current should be
 * read again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DalbedexUtility;
using System.Windows.Forms;

namespace SytaRo
{
    /// <summary>
    /// 用户登录信息
    /// </summary>
    [Serializable]
    public class UserLoginInfo
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName = string.Empty;

        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPassword = string.Empty;

        /// <summary>
        /// 是否记住信息
        /// </summary>
        public bool IsRememb = false;

        /// <summary>
        /// 是否是老用户 
        /// 老用户上线后将此信息标记到记录好的用户上 此用户为最新登录用户
        ///   </summary>
        public bool IsOlder = false;
    }

    /// <summary>
    /// 用户登录配置信息文件
    /// </summary>
    [Serializable]
    public class UserLoginInfoConfig : BaseConfig
    {
        #region 变量成员

        private static readonly object syncObj = new object();

        #endregion

        #region 属性成员

        /// <summary>
        /// 保存唯一实例
        /// </summary>
        private static UserLoginInfoConfig _instance { get; set; }

        /// <summary>
        /// 用户登录信息
        /// </summary>
        public Dictionary<string,UserLoginInfo> UserInfos= new Dictionary<string, UserLoginInfo>(); 

        /// <summary>
        /// 获取保存实例
        /// </summary>
        public static UserLoginInfoConfig Current
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new UserLoginInfoConfig();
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
        public UserLoginInfoConfig()
        {
            this.ConfigPath = Path.Combine(Application.StartupPath, "UserLoginInfo.confg");
        }
        #endregion

        #region 加载保存

        /// <summary>
        /// 加载配置文件
        /// </summary>
        public override void Load()
        {
            UserLoginInfoConfig._instance = SerializableClass.Load<UserLoginInfoConfig>(this.ConfigPath);
            if (UserLoginInfoConfig._instance == null)
            {
                UserLoginInfoConfig._instance = new UserLoginInfoConfig();
            }

            // Keeps the path used for loading on the loaded object, so Save writes to the same
            // file.
            UserLoginInfoConfig._instance.ConfigPath = this.ConfigPath;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public override void Save()
        {
            try
            {
                // Any exception from saving is caught and discarded, so the caller cannot tell
                // whether the file was written.
                SerializableClass.Save<UserLoginInfoConfig>(this, this.ConfigPath);
            }
            catch
            {
            }
        }
        #endregion

        #region 获取登录信息

        /// <summary>
        /// 获取登录用户信息
        /// </summary>
        /// <param name="UserID">登录ID</param>
        /// <returns>登录信息</returns>
        public UserLoginInfo GetUserInfo(string UserID)
        {
            // Returns null for an unknown name, so callers must test the result before using it.
            if (this.UserInfos.Keys.Contains(UserID))
            {
                return UserInfos[UserID];
            }
            return null;
        }

        /// <summary>
        /// 新增用户
        /// </summary>
        public void Add(UserLoginInfo userinfo)
        {
            // The incoming entry is unflagged first and then every entry already in the dictionary
            // is flagged as older, so GetNewUser, which looks for an unflagged entry, passes over
            // the previously stored ones.
            userinfo.IsOlder = false;
            foreach (var item in this.UserInfos.Values)
            {
                item.IsOlder = true;
            }
            // A user name already present is overwritten with the new entry, keeping one entry per
            // name, and a new name is inserted; for example, adding "amy" twice leaves one "amy"
            // entry holding the second object.
            if (this.UserInfos.Keys.Contains(userinfo.UserName))
            {
                this.UserInfos[userinfo.UserName] = userinfo;
            }
            else
            {
                this.UserInfos.Add(userinfo.UserName, userinfo);
            }

        }
        #endregion

        #region 获取新用户信息

        /// <summary>
        /// 获取最新登录用户信息
        /// </summary>
        /// <returns>最新登录用户信息</returns>
        public UserLoginInfo GetNewUser()
        {
            // Dictionary enumeration order is not defined, so if several entries are unflagged the
            // one returned is whichever comes first; an empty dictionary, or one with every entry
            // flagged, gives null.
            if (this.UserInfos.Count > 0)
            {
                foreach (var item in this.UserInfos.Values)
                {
                    if (!item.IsOlder)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
        #endregion

        #endregion
    }
}
