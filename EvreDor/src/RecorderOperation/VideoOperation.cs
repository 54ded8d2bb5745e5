/*
 * Writes H.264 video through an Accord FFMPEG VideoFileWriter whose frame numbers come from an
 * external clock in seconds. Initialization sizes and opens the writer, CreateVideoFrames resizes
 * each bitmap to the stored frame size and writes it at the index that clock gives, and
 * Termination flushes and closes the file. The frame counters and the error flag are reset only by
 * Initialization.
 */
using System;
using System.Drawing;

namespace EvreDor.RecorderOperation
{
    public class VideoOperation
    {
        private Accord.Video.FFMPEG.VideoFileWriter VideoFileWriter { get; set; } = new Accord.Video.FFMPEG.VideoFileWriter();

        private bool IsErrShow;

        /// <summary>
        /// Starts at 1x1 until Initialization sets the real size.
        /// </summary>
        private Size CurFrameSize = new Size(1, 1);

        public Size CurCaptureSize
        {
            get { return this.CurFrameSize; }
            // Dimensions are rounded down to a multiple of ten, so 1366x768 becomes 1360x760.
            private set
            {
                value.Width = (value.Width / 10) * 10;
                value.Height = (value.Height / 10) * 10;
                this.CurFrameSize = value;
            }
        }

        /// <summary>
        /// Index of the last frame written or skipped; starting at -1 lets frame 0 be written after
        /// each Initialization.
        /// </summary>
        private volatile int LastFrame = -1;

        private volatile int CurFrame = 0;

        internal bool Initialization(string curTmpVideoName, Size curCaptureSize, double frameRate, int bitRate = -1)
        {
            LastFrame = -1;
            CurFrame = 0;
            IsErrShow = false;
            CurCaptureSize = curCaptureSize;
            // A width of 1280 is widened to 1290, which the setter keeps as it is because it is
            // already a multiple of ten.
            if (CurCaptureSize.Width == 1280)
            {
                CurCaptureSize = new Size(1290, CurCaptureSize.Height);
            }
            // A bitRate of -2 asks for width*height*32 bits, so 1920x1080 gives 66,355,200; -1
            // uses the writer's default, and any other value is passed through.
            if (bitRate == -2)
            {
                bitRate = CurCaptureSize.Width * CurCaptureSize.Height * 4 * 8;
                VideoFileWriter.Open(curTmpVideoName, CurCaptureSize.Width, CurCaptureSize.Height, new Accord.Math.Rational(frameRate),
                    Accord.Video.FFMPEG.VideoCodec.H264, bitRate);
            }
            else
            {
                if (bitRate == -1)
                {
                    VideoFileWriter.Open(curTmpVideoName, CurCaptureSize.Width, CurCaptureSize.Height, new Accord.Math.Rational(frameRate),
    Accord.Video.FFMPEG.VideoCodec.H264);
                }
                else
                {
                    VideoFileWriter.Open(curTmpVideoName, CurCaptureSize.Width, CurCaptureSize.Height, new Accord.Math.Rational(frameRate),
    Accord.Video.FFMPEG.VideoCodec.H264, bitRate);
                }

            }

            return VideoFileWriter.IsOpen;
        }

        internal void Termination()
        {
            VideoFileWriter.Flush();
            VideoFileWriter.Close();
        }

        public void CreateVideoFrames(Bitmap bit, double AudioSeconds)
        {
            if (bit != null)
            {
                Bitmap resized = null;
                try
                {
                    // Only mismatched bitmaps are resized; the copy is disposed in finally, while
                    // the caller keeps ownership of the original.
                    if (bit.Size != CurFrameSize)
                    {
                        resized = DalbedexUtility.ImageOpt.ResizeBitmap(bit, CurFrameSize.Width, CurFrameSize.Height);
                        bit = resized;
                    }
                    // At 25 fps and 2.5 s of audio this gives frame 62; a second bitmap arriving
                    // before the clock reaches the next index is dropped.
                    CurFrame = (int)((VideoFileWriter.FrameRate.Value) * (AudioSeconds));
                    if (CurFrame != LastFrame)
                    {
                        VideoFileWriter.WriteVideoFrame(bit, (uint)CurFrame);
                    }
                    LastFrame = CurFrame;
                }
                catch (Exception eee)
                {
                    // The message box appears once per session when the writer is not open; every
                    // failure is still logged.
                    if (eee.Message != null && eee.Message.Contains("Video file is not open") && !this.IsErrShow)
                    {
                        this.IsErrShow = true;
                        System.Windows.Forms.MessageBox.Show("视频创建失败，请重新开始录制！");

                    }
                    ObleFen.Logger.ErrorLog("VideoRecorderOperation.CreateFrames(bit):" + eee.Message);
                }
                finally
                {
                    resized?.Dispose();
                }
            }
        }
    }
}
