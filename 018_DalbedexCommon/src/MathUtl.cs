namespace DalbedexCommon
{
    /// <summary>
    /// Texts of lengths and sizes for the lesson lists.
    /// </summary>
    public static class MathUtl
    {
        /// <summary>
        /// A play length in milliseconds as minutes and seconds, e.g. 83000 gives "01:23".
        /// </summary>
        public static string GetPlayTime(int ms)
        {
            int seconds = ms / 1000;
            return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
        }

        /// <summary>
        /// A file size in bytes in the largest unit that keeps it at 1 or more, e.g. 1536 gives
        /// "1.50KB".
        /// </summary>
        public static string FileSize(long size)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = size;
            int unit = 0;
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return unit == 0 ? size + units[0] : value.ToString("0.00") + units[unit];
        }
    }
}
