using System.IO;

namespace DalbedexUtility.CoreHelper
{
    public static class FileHelper
    {
        /// <summary>
        /// Deletes a folder with everything in it; what can't be deleted stays.
        /// </summary>
        public static void WipeDirectory(DirectoryInfo dir)
        {
            try
            {
                if (dir.Exists) dir.Delete(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// True when the file can't be opened exclusively for reading (in use, or missing).
        /// </summary>
        public static bool FileIsUsed(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return false;
                }
            }
            catch
            {
                return true;
            }
        }
    }
}
