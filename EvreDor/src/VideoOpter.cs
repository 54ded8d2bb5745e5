/*
 * Runs ffmpeg as a hidden child process to read a video's length and to grab its first or last
 * frame. GetShowTime parses the duration ffmpeg writes to standard error, after passing paths
 * through GetShortPath for their kernel32 short form. GetVideoImg and GetVideoLastImg only differ
 * in the arguments they give GrabFrame, which writes one PNG to a temporary file, loads it and
 * deletes the file.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreDor
{
    public class VideoOpter
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(
        [MarshalAs(UnmanagedType.LPTStr)] string path,
        [MarshalAs(UnmanagedType.LPTStr)] StringBuilder short_path,
        int short_len);

        /// <summary>
        /// Returns whole milliseconds and drops fractional seconds. For example, "Duration:
        /// 00:01:30.50" yields (0*3600 + 1*60 + 30) * 1000 = 90000. Any exception, including a
        /// failed parse, returns 60.
        /// </summary>
        public static long GetShowTime(string ffmpegfile,string movieName)
        {
            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.FileName = GetShortPath(ffmpegfile);
                    p.StartInfo.Arguments = "-i \"" + GetShortPath(movieName) + "\"";
                    p.Start();
                    System.IO.StreamReader errorreader = p.StandardError;
                    // Stderr is read to the end before waiting, so ffmpeg cannot stall on a full
                    // pipe while this thread waits for it to exit.
                    string line = errorreader.ReadToEnd();
                    p.WaitForExit();
                    string[] times = line.Substring(line.IndexOf("Duration: ") + "Duration: ".Length, "00:00:00".Length).Split(':');
                    int hour = int.Parse(times[0]);
                    int min = int.Parse(times[1]);
                    int sec = int.Parse(times[2]);
                    return (hour * 3600 + min * 60 + sec) * 1000;
                }
            }
            catch (Exception e)
            {
                return 60;
            }
        }

        /// <summary>
        /// The first call, with no buffer and length zero, returns the size needed including the
        /// terminator, and the second call fills the buffer. If either call returns zero, the name
        /// comes back unchanged.
        /// </summary>
        public static string GetShortPath(string name)
        {
            int result = 0;
            result = GetShortPathName(name, null, 0);
            if (result == 0)
            {
                return name;
            }
            StringBuilder buffer = new StringBuilder(result);
            result = GetShortPathName(name, buffer, result);
            if (result == 0)
            {
                return name;
            }
            return buffer.ToString();
        }

        /// <summary>
        /// The first frame of the video, grabbed with ffmpeg.
        /// </summary>
        public static Image GetVideoImg(string movieName)
        {
            return GrabFrame("-i \"" + movieName + "\" -frames:v 1");
        }

        /// <summary>
        /// The last frame of the video, grabbed with ffmpeg.
        /// </summary>
        public static Image GetVideoLastImg(string movieName)
        {
            // -sseof -1 starts reading one second before the end, and -update 1 keeps overwriting
            // the single output image, so the last decoded frame remains.
            return GrabFrame("-sseof -1 -i \"" + movieName + "\" -update 1");
        }

        /// <summary>
        /// Input holds the ffmpeg arguments that come before the output file, and -y allows
        /// overwriting. The MemoryStream is not disposed because a GDI+ image needs its source
        /// stream for as long as it lives.
        /// </summary>
        private static Image GrabFrame(string input)
        {
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                    p.StartInfo.Arguments = "-y -loglevel error " + input + " \"" + png + "\"";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    p.WaitForExit();
                }
                // Read into memory so the temporary file can go at once.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(png)));
            }
            finally
            {
                File.Delete(png);
            }
        }

    }
}
