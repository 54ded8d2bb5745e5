/*
 * Holds date and hour format patterns with clamped index lookup, a lazily created shared Config
 * object that carries login, token and UI values, and an abstract base for settings that can be
 * loaded and saved. Config.Current creates its instance on first read and returns that same object
 * afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaRo
{

    public class Timeformat
    {
        public List<string> formats = new List<string>();

        public Timeformat()
        {
            formats.Add("yyyyMMdd");
            formats.Add("yyyy年MM月dd日");
            formats.Add("yyyy-MM-dd");
        }

        public string this[int index]
        {
            // Out-of-range indexes are clamped rather than thrown, so 5 returns "yyyy-MM-dd". The
            // upper bound is the literal 3, not formats.Count, so any pattern added past the third
            // is unreachable here.
            get { if (index < 0)
            {
                return formats[0];
            }
            if (index >= 3)
            {
                return formats[2];
            }
            else
            {
                return formats[index];
            } }
        }
    }
    public class Hourformat
    {
        public List<string> formats = new List<string>();

        public Hourformat()
        {
            formats.Add("HHmm");
            formats.Add("HH:mm");
            formats.Add("HH-mm");
        }

        public string this[int index]
        {
            get
            {
                // Clamps the same way as Timeformat, so -1 returns "HHmm".
                if (index < 0)
                {
                    return formats[0];
                }
                if (index >= 3)
                {
                    return formats[2];
                }
                else
                {
                    return formats[index];
                }
            }
        }
    }

    public class Config
    {
        private static Config config;

        //用于临时传值
        public object UseData = null;

        public string LoginID = "";
        public string Token = "";
        public string LKName = "";
        public string ShowTime = "00:00:00";
        public string AliToken = "";
        public bool IsSave = false;
        public bool IsUseMic = false;
        public Form mainf;


        /// <summary>
        /// The public constructor still allows separate instances that Current does not return.
        /// </summary>
        public static Config Current
        {
            get
            {
                if (config == null)
                {
                    config = new Config();
                }
                return config;
            }
        }
        public Config()
        {
        }
        /// <summary>
        /// 是否远程合并
        /// </summary>
        public static volatile List<int> IsMergeIng = new List<int>();
    }

    public abstract class ConfigBase
    {
        /// <summary>
        /// Nothing shown here reads PathName.
        /// </summary>
        public string PathName = "";

        public abstract void Load();
        public abstract void Save();

    }
}
