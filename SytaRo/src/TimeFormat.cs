/*
 * Provides the date and hour format strings as lists that can be read by index, with indexers that
 * clamp an out-of-range index to the first or last of the three built-in patterns.
 */
using System.Collections.Generic;

namespace SytaRo
{
    /// <summary>
    /// 时间格式
    /// </summary>
    public class TimeFormat
    {
        /// <summary>
        ///  时间格式0：yyyyMMdd 1:yyyy年MM月dd日 2:yyyy-MM-dd
        /// </summary>
        public List<string> Formats = new List<string>();

        /// <summary>
        /// 初始化时间格式列表
        /// </summary>
        public TimeFormat()
        {
            this.Formats.Add("yyyyMMdd");
            this.Formats.Add("yyyy年MM月dd日");
            this.Formats.Add("yyyy-MM-dd");
        }

        /// <summary>
        /// The bounds are fixed at 0 and 2 rather than taken from Formats.Count: -1 returns
        /// yyyyMMdd, 1 returns yyyy年MM月dd日 and 5 returns yyyy-MM-dd, and entries added to Formats
        /// beyond index 2 are never returned.
        /// </summary>
        public string this[int index]
        {
            get
            {
                if (index < 0)
                {
                    return Formats[0];
                }
                else if (index >= 3)
                {
                    return Formats[2];
                }
                else
                {
                    return Formats[index];
                }
            }
        }
    }

    /// <summary>
    /// 小时格式
    /// </summary>
    public class HourFormat
    {
        /// <summary>
        /// 小时格式0：HH:mm 1:HH点mm分 2:HHmm
        /// </summary>
        public List<string> Formats = new List<string>();

        /// <summary>
        /// 初始化小时格式列表
        /// </summary>
        public HourFormat()
        {
            this.Formats.Add("HH:mm");
            this.Formats.Add("HH点mm分");
            this.Formats.Add("HHmm");
        }

        /// <summary>
        /// Clamps the same way as TimeFormat: -4 gives HH:mm, and 3 or more gives HHmm.
        /// </summary>
        public string this[int index]
        {
            get
            {
                if (index < 0)
                {
                    return Formats[0];
                }
                else if (index >= 3)
                {
                    return Formats[2];
                }
                else
                {
                    return Formats[index];
                }
            }
        }
    }
}
