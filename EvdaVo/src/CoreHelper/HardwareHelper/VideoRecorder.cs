/*
 * Lazily created singleton that records the drawing control, the screen area or the PowerPoint
 * area into a video through RecorderOperation. StartRecording starts the encoder and, only if that
 * succeeds, a TaskTimer loop that calls CreateVideo. Each pass captures a bitmap with GetCapture
 * according to RecordCtrl.Current.Type and hands it to CreateVideoFrames. PauseRecording stops the
 * loop, waits for a running pass, pauses the encoder and keeps a copy of the last frame as
 * VideoCover. EndRecording closes the timer, saves subtitles if asked, ends the encoder and builds
 * the course video.
 */
using EvreDor.RecorderOperation;
using MibeRa.Business.MicroCourse;
using SytaRo;
using ObleFen;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using EvvoZa.alivideo;
using System;
using System.Drawing;
using System.IO;
using System.Threading;

namespace EvdaVo.CoreHelper.HardwareHelper
{

    /// <summary>
    /// 视频录制器
    /// </summary>
    public class VideoRecorder
    {
        /// <summary>
        /// Name of the audio capture device that StartRecording hands to the encoder.
        /// </summary>
        private const string AudioDevice = "USB PnP Audio Device";

        private static object syncObj = new object();
        private static VideoRecorder _instance { get; set; }

        private string WorkSpace { get; set; }

        /// <summary>
        /// 视频封面
        /// </summary>
        public Bitmap VideoCover { get; set; }

        public static VideoRecorder Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new VideoRecorder();
                    }
                }
                return _instance;
            }
        }

        private TaskTimer VideoTimer { get; set; } = null;//画图计时器 CreateTimer
        /// <summary>
        /// With TaskTimer's default deltime of 10, the capture loop sleeps 70 ms after each pass;
        /// PauseRecording and EndRecording also wait this many milliseconds.
        /// </summary>
        private int Interval { get; set; } = 80;

        private int Num { get; set; } = 0;
        public RecorderOperation RecorderOperation { get; } = RecorderOperation.Instance;

        private int PauseTime { get; set; } = 0;

        /// <summary>
        /// Most recent captured frame; CreateVideo disposes it when it takes the next one, so
        /// anything that must outlive a pass has to copy it.
        /// </summary>
        private Bitmap BitVideoCapture = null;
        private VideoRecorder()
        {
            //频率过高实在耗CPU 50ms = 20桢/秒
            VideoTimer = new TaskTimer { Interval = Interval };
            VideoTimer.ExecuteTransaction += CreateVideo;
            VideoTimer.EndTransaction += Timer_EndTransaction;
        }

        //录制"Media Foundation"不支持有损无损的压缩码率调节
        public enum BitRate
        {
            Lossless = -2, //无损
            DefaultKbps = -1, // 使用录制器默认的压缩码率解决(2500000)

            // 手动设压缩码率(不要用太低的码率)，建议最大不要超过1500000
            Kbps128 = 128000,
            Kbps512 = 512000,
            Kbps700 = 700000,
            Kbps1000 = 1000000,
            Kbps1500 = 1500000,
            Kbps2000 = 2000000,
            Kbps3000 = 3000000,
            Kbps3500 = 3500000,
            Kbps5000 = 5000000,
            Kbps7000 = 7000000
        }

        /// <summary>
        /// 开始录制
        /// </summary>       
        public bool StartRecording(string workSpace, ELANG elang)
        {
            PauseTime = 0;
            WorkSpace = workSpace;

            // Records at 24 frames per second, at the size of GLobalRecord.Rect, with a bit rate
            // of 3500000, the same value as BitRate.Kbps3500.
            bool isRecord = RecorderOperation.StartRecording(workSpace, 24.0, new System.Drawing.Size(GLobalRecord.Rect.Width, GLobalRecord.Rect.Height), AudioDevice, 3500000);

            // The subtitle path is copied whether or not the start call succeeded.
            GLobalRecord.SubtitleFile = RecorderOperation.MicroCourseSubtitlePathFile;

            if(isRecord)
                VideoTimer.Start();

            return isRecord;
        }
        /// <summary>
        /// 暂停录制
        /// </summary>
        public void PauseRecording()
        {
            try
            {
                VideoTimer.Stop();
                // Stop is requested again on every 5 ms pass until the loop reports it is no
                // longer running. After more than 1000 passes, about 5 s, the wait gives up and
                // the encoder is paused anyway.
                while ((bool)VideoTimer.IsRunning)//以免抓图时间过久，无法暂停
                {
                    if (PauseTime > 1000)
                        break;
                    PauseTime++; VideoTimer.Stop();
                    Thread.Sleep(5);
                }
                PauseTime = 0;
                RecorderOperation.PauseRecording();
                // Once the encoder is paused, a copy of the last captured frame becomes the cover (the
                // capture loop disposes its frame on the next one); the previous cover is disposed first.
                Bitmap capBitmap = BitVideoCapture;
                if (capBitmap != null)
                {
                    if (VideoCover != null)//需要手动释放掉，首先引用类型，还有取得的图片分辨率与录制的分辨率当较大的时候还是会导致内存泄漏，这里释放之后录制的视频会停顿暂停捕获导致的尼目前也没有解决该问题
                    {
                        VideoCover.Dispose();
                        VideoCover = null;
                    }
                    VideoCover = new Bitmap(capBitmap);
                }
                Thread.Sleep(Interval);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 继续录制
        /// </summary>
        public void ContinueRecording()
        {
            PauseTime = 0;
            // The capture loop restarts before the encoder resumes; an exception from
            // ContinueRecording is swallowed and leaves the loop running.
            VideoTimer.Start();//该方式有缺陷，当暂停过後（此方法才会在正确的位置上捕获画面以后还得优化）
            try
            {
                RecorderOperation.ContinueRecording();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 结束录制保存视频
        /// </summary>
        public void EndRecording(bool isSave = false)
        {
            // Close ends the loop with Status 1, which Timer_EndTransaction receives.
            VideoTimer.Close();
            try
            {
                // The single & evaluates both sides; subtitles are saved only when they are shown
                // and isSave is true.
                if (RecordCtrl.recordModal.drawModal.IsShowSubtitle & isSave)
                    RecorderOperation.SaveSubtitleFile();


                // Gives a capture pass still running after Close up to one interval to finish
                // before the encoder is ended.
                Thread.Sleep(Interval);

                RecorderOperation.EndRecording();

                MibeRa.Business.MicroCourse.MicroCourseOperation.Instance.VideoBuild(RecordCtrl.recordModal.drawModal.IsShowSubtitle,
                        isSave, GLobalRecord.IsSaveUpload, this.WorkSpace);

            }
            catch (Exception ex)
            {
                ObleFen.Logger.ErrorLog("VideoRecorder.EndRecording():" + ex.Message);
            }
        }
        /// <summary>
        /// 视频录入
        /// </summary>
        private void CreateVideo()
        {
            lock (syncObj)
            {
                try
                {
                    
                    // Disposing the previous frame here keeps at most one captured bitmap alive.
                    if (BitVideoCapture != null)
                        BitVideoCapture.Dispose();

                    // GetCapture takes syncObj again on this same thread; Monitor locks are
                    // re-entrant, so the nested lock does not block.
                    BitVideoCapture = this.GetCapture();
                    if (BitVideoCapture != null && BitVideoCapture.Width != 1)//为什么要加:第一次下标会短时间非法（不晓得什么原因）
                    {
                        RecorderOperation.CreateVideoFrames(BitVideoCapture);                      
                        // Dot data is written under WorkSpace, LoginPhone, MicroCourseDirPath and
                        // DD only while DotCapture is false.
                        if (!RecorderOperation.DotCapture)
                        {
                            RecorderOperation.CreateDotDate(BitVideoCapture, Path.Combine(WorkSpace, ProjectConfig.Instance.LoginPhone, RecorderOperation.MicroCourseDirPath, "DD"));
                        }
                    }
                    else
                    {
                        // Skipped frames, whether null or one pixel wide, are only counted and
                        // logged, so no frame is written for that pass.
                        Num++;
                        ObleFen.Logger.SystemInfoLog($"num: {Num}");
                    }
                   
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    ObleFen.Logger.ErrorLog($"VideoRecorderHelper.Timer_ExecuteTransaction():{ex.Message}");
                    // After a failed pass a generation-0 collection is forced, and the loop goes
                    // on with its next pass.
                    GC.Collect(0);
                }
            }
        }
        /// <summary>
        /// 视频计时结束
        /// </summary>
        /// <param name="Status"></param>
        private void Timer_EndTransaction(int Status)
        {
            // Status is 0 after TaskTimer.Stop and 1 after Close; neither case does anything here.
            switch (Status)
            {
                case 0:
                    break;
                case 1:
                    break;
            }
        }
        /// <summary>
        /// 暂停继续视频图片补齐
        /// </summary>
        /// <param name="IsPause"></param>
        internal void PauseContinueTime(bool IsPause)
        {
            // Pausing saves the encoder's RecordedTime into LastPointTime, and continuing writes
            // it back, so the recorded time resumes from where the pause began.
            if (IsPause)
                RecorderOperation.LastPointTime = RecorderOperation.RecordedTime;
            else
                RecorderOperation.RecordedTime= RecorderOperation.LastPointTime;
        }

        private Bitmap GetCapture()
        {
            Bitmap capBitmap = null;
            lock (syncObj)
            {
                try
                {
                    switch (RecordCtrl.Current.Type)
                    {
                        case Cotrols.DealCtrls.DalbedexRecorder.RecordType.DrawingPaletteRecording:
                            capBitmap = PicLoad.CaptureControl(GLobalRecord.Control,RecorderOperation.CurCaptureSize);
                            break;
                        case Cotrols.DealCtrls.DalbedexRecorder.RecordType.PowerPointRecording:
                            // A PowerPoint recording captures GLobalRecord.Rect only while a
                            // PowerPoint window handle is set; otherwise null is returned and
                            // CreateVideo counts the pass as skipped.
                            if (GLobalRecord.PowerPointHandle != IntPtr.Zero)
                            {
                                capBitmap = PicLoad.CaptureScreen(GLobalRecord.Rect);                                
                            }
                            break;
                        case Cotrols.DealCtrls.DalbedexRecorder.RecordType.ScreenRecording:
                            capBitmap = PicLoad.CaptureScreen(GLobalRecord.Rect);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    ObleFen.Logger.ErrorLog($"VideoRecorderHelper.GetCapture():{ex.Message}");
                    capBitmap = null;
                    GC.Collect(0);
                }
            }
            // Null comes back for an unlisted record type, a missing PowerPoint handle or a
            // capture that threw.
            return capBitmap;
        }
    }
}
