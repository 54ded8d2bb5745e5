using System;
using System.Globalization;

namespace DalbedexUtility
{
    /// <summary>
    /// Durations and sizes written out for the lesson lists.
    /// </summary>
    public static class MathUtl
    {
        /// <summary>
        /// A duration in milliseconds as minutes:seconds, e.g. 330000 gives "05:30" (minutes past 59 go on counting).
        /// </summary>
        public static string GetPlayTime(int milliseconds)
        {
            return ShowTimeMi(milliseconds);
        }

        /// <summary>
        /// A duration in milliseconds as minutes:seconds.
        /// </summary>
        public static string ShowTimeMi(long milliseconds)
        {
            long seconds = Math.Max(0, milliseconds) / 1000;
            return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", seconds / 60, seconds % 60);
        }

        /// <summary>
        /// A size in bytes with its unit, e.g. 1536 gives "1.50KB".
        /// </summary>
        public static string FileSize(long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double size = bytes;
            int unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return unit == 0 ? bytes + units[0] : size.ToString("0.00", CultureInfo.InvariantCulture) + units[unit];
        }
    }
}
