/*
 * Turns byte counts and millisecond counts into short display text, in the invariant culture so
 * the decimal separator is always a dot.
 */
using System;
using System.Globalization;

namespace DalbedexUtility
{
    /// <summary>
    /// 数值显示：文件大小、播放时长
    /// </summary>
    public static class MathUtl
    {
        /// <summary>
        /// 字节数显示为 B/KB/MB/GB（最多两位小数）；0 或负数返回空字符串
        /// </summary>
        public static string FileSize(long size)
        {
            if (size <= 0) return string.Empty;
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = size;
            int unit = 0;
            // Divides by 1024 until the value is below 1024 or the unit is TB: 1536 gives "1.5KB",
            // and 5000000000 gives 4.6566, shown as "4.66GB".
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString("0.##", CultureInfo.InvariantCulture) + units[unit];
        }

        /// <summary>
        /// 毫秒数显示为 "mm:ss"，满一小时为 "hh:mm:ss"
        /// </summary>
        public static string GetPlayTime(int milliseconds)
        {
            // Negative input counts as zero; 3725000 becomes "01:02:05" and 65000 becomes "01:05".
            TimeSpan time = TimeSpan.FromMilliseconds(Math.Max(0, milliseconds));
            return time.TotalHours >= 1
                ? string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds)
                : string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", time.Minutes, time.Seconds);
        }
    }
}
