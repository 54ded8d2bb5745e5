using System.IO;
using RalviRex;

namespace DalbedexCommon
{
    /// <summary>
    /// A lesson row that still has its video file at hand (fileName): the cover can be grabbed
    /// from that video when no cover file exists.
    /// </summary>
    public class Myluke : HOSearchMyWkxxListV2_Rows_sub
    {
        public string fileName;

        /// <summary>
        /// Names the cover after the video: "lesson.mp4" gets "lesson.png".
        /// </summary>
        public void CreateWkfm()
        {
            wkfm = Path.GetFileNameWithoutExtension(fileName) + ".png";
        }
    }
}
