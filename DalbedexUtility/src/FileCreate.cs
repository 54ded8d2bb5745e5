using System;

namespace DalbedexUtility
{
    public static class FileCreate
    {
        /// <summary>
        /// The storage object name of an uploaded file: its type folder and a name made from the time.
        /// </summary>
        public static string GetAliFileName(string extension, DateTime time)
        {
            return string.Format("{0}/{1:yyyyMMdd}/{1:yyyyMMddHHmmssfff}{2}.{0}", extension, time, Guid.NewGuid().ToString("N").Substring(0, 8));
        }
    }
}
