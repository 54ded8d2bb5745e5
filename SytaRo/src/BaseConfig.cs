using System;
using DalbedexUtility;

namespace SytaRo
{
    /// <summary>
    /// 基础抽象配置文件类
    /// </summary>
    [Serializable]
    public abstract class BaseConfig
    {
        /// <summary>
        /// 配置文件完整路径
        /// </summary>
        public string ConfigPath = string.Empty;

        /// <summary>
        /// 加载配置文件
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public abstract void Save();
    }
}
