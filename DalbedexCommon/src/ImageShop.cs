using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvreDor;

namespace DalbedexCommon
{
    /// <summary>
    /// Video pictures and facts for the lesson list and the merge, read with ffmpeg through
    /// EvreDor's VideoOpter.
    /// </summary>
    public static class ImageShop
    {
        /// <summary>
        /// True when the file holds a video ffmpeg can show a picture of.
        /// </summary>
        public static bool IsValidVideo(string videoPathName)
        {
            if (!File.Exists(videoPathName) || new FileInfo(videoPathName).Length == 0) return false;
            try
            {
                using (Image image = VideoOpter.GetVideoImg(videoPathName))
                {
                    return image != null;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the video's last picture as a png.
        /// </summary>
        public static void GetVideoLastImg(string videoPathName, string imagePathName)
        {
            using (Image image = VideoOpter.GetVideoLastImg(videoPathName))
            using (FileStream file = File.Create(imagePathName))
            {
                image.Save(file, ImageFormat.Png);
            }
        }

        public static Image GetVideoImg(string videoPathName) => VideoOpter.GetVideoImg(videoPathName);

        public static long GetShowTime(string ffmpegfile, string movieName) => VideoOpter.GetShowTime(ffmpegfile, movieName);

        public static string GetShortPath(string name) => VideoOpter.GetShortPath(name);
    }
}
