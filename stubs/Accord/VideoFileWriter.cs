// Stand-in for Accord.Video.FFMPEG.VideoFileWriter (Accord is not served): the frames go as raw
// BGR24 through a pipe to Debian's ffmpeg (on the PATH), which encodes them with libx264 into the
// file, so real video is written. A frame index past the next one repeats the last frame to fill
// the gap, as the frame's time stamp would in Accord; an index already written is dropped. A
// Windows path (backslashes) is handed to ffmpeg with slashes.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Accord.Math;

namespace Accord.Video.FFMPEG
{
    public class VideoFileWriter
    {
        private Process ffmpeg;
        private Stream input;
        private byte[] lastFrame;
        private long nextIndex;

        private int Width;
        private int Height;

        public Rational FrameRate { get; private set; }

        public bool IsOpen
        {
            // IsOpen is true only while the ffmpeg process is still running, so it turns false if
            // ffmpeg exits on its own, and WriteVideoFrame then throws; Accord's IsOpen stays true
            // from Open until Close.
            get { return ffmpeg != null && !ffmpeg.HasExited; }
        }

        public void Open(string fileName, int width, int height, Rational frameRate, VideoCodec codec)
        {
            Open(fileName, width, height, frameRate, codec, 0);
        }

        public void Open(string fileName, int width, int height, Rational frameRate, VideoCodec codec, int bitRate)
        {
            Close();
            if (Path.DirectorySeparatorChar == '/')
                fileName = fileName.Replace('\\', '/');
            Width = width;
            Height = height;
            FrameRate = frameRate;
            nextIndex = 0;
            lastFrame = null;
            string rate = frameRate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The codec argument is not used here, so every file is encoded with libx264, whereas
            // Accord encodes with the codec passed in.
            var info = new ProcessStartInfo("ffmpeg")
            {
                Arguments = $"-y -loglevel error -f rawvideo -pix_fmt bgr24 -s {width}x{height} -r {rate} -i - " +
                    $"-c:v libx264 -pix_fmt yuv420p {(bitRate > 0 ? "-b:v " + bitRate + " " : "")}\"{fileName}\"",
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            ffmpeg = Process.Start(info);
            ffmpeg.ErrorDataReceived += (s, e) => { };
            ffmpeg.BeginErrorReadLine();
            input = ffmpeg.StandardInput.BaseStream;
        }

        public void WriteVideoFrame(Bitmap frame, uint frameIndex)
        {
            if (!IsOpen)
                throw new IOException("Video file is not open.");
            if (frame.Width != Width || frame.Height != Height)
                throw new ArgumentException("Bitmap size must be of the same as video size, which was specified on opening video file.");
            if (frameIndex < nextIndex)
                return;
            byte[] data = ToBgr24(frame);
            while (nextIndex < frameIndex)
            {
                input.Write(lastFrame ?? data, 0, data.Length);
                nextIndex++;
            }
            input.Write(data, 0, data.Length);
            nextIndex++;
            lastFrame = data;
        }

        public void Flush()
        {
            input?.Flush();
        }

        public void Close()
        {
            if (ffmpeg == null)
                return;
            try
            {
                input.Close();
            }
            catch (IOException)
            {
            }
            ffmpeg.WaitForExit();
            ffmpeg.Dispose();
            ffmpeg = null;
            input = null;
        }

        private byte[] ToBgr24(Bitmap frame)
        {
            var rect = new Rectangle(0, 0, Width, Height);
            BitmapData bits = frame.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                int row = Width * 3;
                var data = new byte[row * Height];
                for (int y = 0; y < Height; y++)
                    Marshal.Copy(bits.Scan0 + y * bits.Stride, data, y * row, row);
                return data;
            }
            finally
            {
                frame.UnlockBits(bits);
            }
        }
    }
}
