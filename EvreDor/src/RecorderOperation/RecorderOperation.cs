/*
 * Drives one screen-recording session: StartRecording builds a per-session folder and file names,
 * starts audio capture into a WAV file and opens an MP4 writer. Callers then push bitmaps through
 * CreateVideoFrames and subtitle or dot data through the subtitle methods. The audio clock
 * (AudioTime) is the shared timeline: video frame indices, outgoing audio packet start times and
 * subtitle timing corrections are all read from it. Audio chunks raised by the audio side are
 * wrapped and re-raised through E_ReciveHandler. Calls expect StartRecording first, then pause and
 * continue as needed, then EndRecording; MergeVideoSubtitleFile can afterwards burn the subtitle
 * file into the video with ffmpeg.
 */
using EvreDor.Core.Interface;
using EvreDor.Core.Model;
using SytaRo;
using ObleFen;
using EvvoZa.alivideo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvreDor.RecorderOperation
{
    /// <summary>
    /// Process-wide singleton reached through Instance; the constructor is private.
    /// </summary>
    public class RecorderOperation
    {
        private VideoOperation VideoOperation { get; set; } = new VideoOperation();
        private AudioOperation AudioOperation { get; set; } = new AudioOperation(16000, 1);

        private readonly static object syncObj = new object();
        private static RecorderOperation _instance { get; set; }
        private readonly List<AvdMergPack> AvdChahe = new List<AvdMergPack>();
        /// <summary>
        /// Raised with an AudioFramePack for each byte[] audio chunk; the pack is disposed as soon
        /// as the handlers return.
        /// </summary>
        public event Action<object> E_ReciveHandler;
        public event Action<AvdMergPack> SendAvdPack;
        public event Action FinishMergingVideo;

        private string AudioDevice { get; set; } = string.Empty;

        [DllImport("Denoise.dll", EntryPoint = "Denoise", CallingConvention = CallingConvention.Cdecl)]
        private static extern int Denoise(string IniPath, string OutPath, int samplerate, int denoise_db);

        public static RecorderOperation Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building one.
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new RecorderOperation();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Threshold in milliseconds for CreateSubtitleLine: a subtitle whose end lags the
        /// recording clock by at most this much counts as on time and feeds the running average.
        /// </summary>
        private const double ConfidenceCoefficient = 500;//置信系数

        /// <summary>
        /// Running mean of the lag between the recording clock and subtitle end times, built from
        /// on-time samples only; these three are static and StartRecording does not reset them, so
        /// the average carries across sessions.
        /// </summary>
        private static double IntervalCoefficient { get; set; }

        private static double IntervalCoefficientSum { get; set; } = 0;

        private static double IntervalCoefficientCount { get; set; } = 0;

        private SubtitleHelper SubtitleHelper { get; set; }

        public TimeSpan LastPointTime { get; set; }

        /// <summary>
        /// Elapsed recording time is the audio clock itself, so setting it moves the timeline that
        /// video frames and audio packets use.
        /// </summary>
        public TimeSpan RecordedTime
        {
            get { return AudioOperation.AudioTime; }
            set { AudioOperation.AudioTime = value; }
        }

        public string MicroCourseDirPath { get; private set; } = string.Empty;

        public string MicroCourseFileName { get; private set; } = string.Empty;

        public string MicroCourseVideoPathFile { get; private set; } = string.Empty;

        public string MicroCourseAudioPathFile { get; private set; } = string.Empty;

        public string MicroCourseSubtitlePathFile { get; private set; } = string.Empty;

        private RecorderOperation()
        {

        }

        /// <summary>
        /// Returns true only if audio recording started and the video writer opened. Files go to
        /// workSpace\LoginPhone\&lt;yyyyMMddHHmmssfff&gt;\ and are named
        /// lk_C0_&lt;LoginID&gt;_&lt;same timestamp&gt; with .mp4, .wav and .txt; the millisecond
        /// timestamp keeps two sessions started in the same second apart.
        /// </summary>
        public bool StartRecording(string workSpace, double frameRate, System.Drawing.Size curCaptureSize, string audioDevice, int bitRate = -1)
        {
            try
            {
                AudioDevice = audioDevice;
                // The clock is reset first because frame numbering and subtitle times are derived
                // from it.
                AudioOperation.AudioTime = TimeSpan.Zero;
                if (!Directory.Exists(workSpace))
                {
                    Directory.CreateDirectory(workSpace);
                }

                var PatientInfoPath = workSpace + "\\" + ProjectConfig.Instance.LoginPhone;
                if (!Directory.Exists(PatientInfoPath))
                {
                    Directory.CreateDirectory(PatientInfoPath);
                }

                DateTime timenow = DateTime.Now;
                string curTime = timenow.ToString("yyyyMMddHHmmssfff");
                Directory.CreateDirectory(PatientInfoPath + "\\" + curTime);
                MicroCourseFileName = "lk_C0_" + ProjectConfig.Instance.LoginID + "_" + curTime;
                MicroCourseDirPath = PatientInfoPath + "\\" + curTime;
                if (!Directory.Exists(MicroCourseDirPath))
                {
                    Directory.CreateDirectory(MicroCourseDirPath);
                }

                MicroCourseVideoPathFile = MicroCourseDirPath + "\\" + MicroCourseFileName + ".mp4";
                MicroCourseAudioPathFile = MicroCourseDirPath + "\\" + MicroCourseFileName + ".wav";
                MicroCourseSubtitlePathFile = MicroCourseDirPath + "\\" + MicroCourseFileName + ".txt";
                SubtitleHelper = new SubtitleHelper(MicroCourseSubtitlePathFile);

                // The device name NLMIC, or having no capture devices, ends the start with false
                // before audio or video output is opened.
                if (!AudioDevice.Equals("NLMIC") && AudioOperation.CurDeviceCount > 0)
                {
                    var index = AudioOperation.GetDeviceIndex(AudioDevice);
                    // An unknown device name falls back to device 0 but clears the microphone flag
                    // in the shared config.
                    ProjectConfig.Instance.EnableMicrophone = index == -1 ? false : true;
                    index = index == -1 ? 0 : index;

                    AudioOperation.BeginMonitoring(index);
                    AudioOperation.BeginRecording(MicroCourseAudioPathFile);
                    // Subscribed here and removed in EndRecording, which keeps one subscription
                    // per session.
                    AudioOperation.SendData += CreateSendAudioFramesPack;
                    return VideoOperation.Initialization(MicroCourseVideoPathFile, curCaptureSize, frameRate, bitRate);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public void PauseRecording()
        {
            // Needs StartRecording first, since SubtitleHelper is created there; LastPointTime is
            // handed over in milliseconds before audio stops.
            SubtitleHelper.LastWaitTime = (int)LastPointTime.TotalMilliseconds;
            AudioOperation?.Stop();
        }

        public void ContinueRecording()
        {
            AudioOperation?.ContinueRecording();
        }

        public void EndRecording()
        {
            // Video is flushed and closed before audio closes, and the handler is then detached so
            // a later session does not receive duplicate callbacks.
            VideoOperation.Termination();
            if (AudioOperation != null)
            {
                AudioOperation.Close();
                AudioOperation.SendData -= CreateSendAudioFramesPack;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        public void CreateVideoFrames(System.Drawing.Bitmap bit)
        {
            // The frame is placed by the audio clock rather than by call count, so video stays
            // aligned with the recorded sound.
            VideoOperation.CreateVideoFrames(bit, AudioOperation.AudioTime.TotalSeconds);
        }

        public void CreateFalseAudio()
        {
            if (AudioOperation != null)
            {
                AudioOperation.CreateFalseAudioFrames();
            }
        }

        public ushort CurCaptureWidth
        {
            get { return (ushort)CurCaptureSize.Width; }
        }

        public ushort CurCaptureHeight
        {
            get { return (ushort)CurCaptureSize.Height; }
        }

        public System.Drawing.Size CurCaptureSize
        {
            get { return VideoOperation.CurCaptureSize; }
        }

        public int GetFrameStartTime()
        {
            return (int)RecordedTime.TotalMilliseconds;
        }

        public int GetFrameEndTime()
        {
            return 0;
        }

        public void SaveVideoCover(System.Drawing.Bitmap VideoCover)
        {
            if (VideoCover != null)
            {
                // The cover sits next to the video with the same base name and a .png extension.
                VideoCover.Save((MicroCourseDirPath + "\\" + MicroCourseFileName + ".png"));
            }
        }

        /// <summary>
        /// Burns subtitleFile into the picture using ffmpeg from the application folder; the
        /// process runs in the video's folder so bare file names resolve there, and the call blocks
        /// until ffmpeg exits.
        /// </summary>
        public void MergeVideoSubtitleFile(string videoFile, string subtitleFile)
        {
            if (!File.Exists(videoFile) || !File.Exists(subtitleFile))
            {
                MessageBox.Show("字幕文件不存在！");
                return;
            }
            var workSpace = Path.GetDirectoryName(videoFile);
            Process Process = new Process();
            ProcessStartInfo StartInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath,
                "ffmpeg.exe"));
            StartInfo.WorkingDirectory = workSpace;
            StartInfo.UseShellExecute = false;
            StartInfo.CreateNoWindow = true;
            StartInfo.RedirectStandardInput = true;
            StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // -y overwrites an earlier temp output; the temp name comes from MicroCourseFileName,
            // not from videoFile.
            StartInfo.Arguments = "-y -i \"" + Path.GetFileName(videoFile) + "\" -vf subtitles=\"" + Path.GetFileName(subtitleFile) + "\" \"" + MicroCourseFileName + "tmp.mp4\"";
            Process.StartInfo = StartInfo;
            Process.Start();
            Process.WaitForExit();
            var tmpFile = Path.Combine(workSpace, MicroCourseFileName + "tmp.mp4");
            if (File.Exists(tmpFile))
            {
                var fileStream = File.Open(tmpFile, FileMode.Open, FileAccess.Read);
                long length = fileStream.Length;
                fileStream.Close();
                // A zero-length output leaves the original untouched; otherwise the original is
                // first copied to tmp1.mp4 and then overwritten by the subtitled file.
                if (length > 0)
                {
                    var tmp1File = Path.Combine(workSpace, "tmp1.mp4");
                    File.Copy(videoFile, tmp1File, true);
                    File.Copy(tmpFile, videoFile, true);
                }
            }
        }

        /// <summary>
        /// Re-attaches capture to the session's device, for example after a microphone is plugged
        /// in; an unknown name falls back to device 0 with the microphone flag cleared.
        /// </summary>
        public bool InsertMicrophone()
        {
            if (AudioOperation != null && AudioOperation.CurDeviceCount > 0)
            {
                var index = AudioOperation.GetDeviceIndex(AudioDevice);
                ProjectConfig.Instance.EnableMicrophone = index == -1 ? false : true;
                index = index == -1 ? 0 : index;

                AudioOperation.InitializationWaveIn(index);
                return index != -1;
            }
            else
            {
                return false;
            }
        }

        public bool IsExistAudionDevice
        {
            get { return AudioOperation.IsExistAudionDevice; }
        }

        /// <summary>
        /// Returns silently before the first StartRecording. With curTime 10000 and EndTime 9700
        /// the lag of 300 is within 500, so only the average is updated; with curTime 12000,
        /// StartTime 8000, EndTime 10000 and an average of 300, the subtitle is moved to start at
        /// 9700 and end at 11700, keeping its 2000 ms length.
        /// </summary>
        public void CreateSubtitleLine(SubtitleModel SubtitleModel)
        {
            if (SubtitleHelper == null)
            {
                return;
            }
            SubtitleModel.Index = SubtitleHelper.CurSubtitlesIndex;
            var curTime = (int)RecordedTime.TotalMilliseconds;
            var startTime = SubtitleModel.StartTime;
            var endTime = SubtitleModel.EndTime;
            // A subtitle ending after the current time gives a negative lag, which also counts as
            // on time and lowers the average.
            if (curTime - endTime <= (ConfidenceCoefficient))
            {
                IntervalCoefficientCount++;
                IntervalCoefficientSum += (curTime - endTime);
                IntervalCoefficient = IntervalCoefficientSum / IntervalCoefficientCount;
            }
            else
            {
                curTime -= (int)IntervalCoefficient;
                SubtitleModel.StartTime = curTime - (endTime - startTime);
                SubtitleModel.EndTime = curTime;
            }
            SubtitleHelper.RecordSubtitleDotInfo(SubtitleModel);
        }

        /// <summary>
        /// Saves the capture as CurDotPath plus the current index plus .png, so a path ending in
        /// dots\ with index 3 writes dots\3.png; the index is then bumped atomically and the
        /// capture flag raised.
        /// </summary>
        public void CreateDotDate(System.Drawing.Bitmap BitVideoCapture, string CurDotPath)
        {
            BitVideoCapture.Save($"{CurDotPath}{SubtitleHelper.DotIndex}.png");
            System.Threading.Interlocked.Increment(ref SubtitleHelper.DotIndex);
            SubtitleHelper.DotCapture = true;
        }

        public bool DotCapture { get { return SubtitleHelper.DotCapture; } set { SubtitleHelper.DotCapture = value; } }
        public int DotIndex { get { return SubtitleHelper.DotIndex; } set { SubtitleHelper.DotIndex = value; } }

        public List<Dictionary<string, string>> DotsText => SubtitleHelper.DotsText;

        public void UpdateSubtitle(int Indexi, string result)
        {
            SubtitleHelper.UpdateSubtitle(Indexi, result);
        }

        public void SaveSubtitleFile()
        {
            SubtitleHelper.SaveFile();
        }

        /// <summary>
        /// Handler for the audio side's SendData: only byte[] payloads are forwarded, stamped with
        /// the current recorded milliseconds as their start time.
        /// </summary>
        private void CreateSendAudioFramesPack(object frame)
        {
            if (frame is byte[] byteFrame)
            {
                AudioFramePack AudioFramePack = new AudioFramePack()
                {
                    SoundData = byteFrame,
                    StartTime = GetFrameStartTime(),
                    EndTime = GetFrameEndTime()
                };
                E_ReciveHandler?.Invoke(AudioFramePack);
                // Disposed right after the synchronous invoke, so subscribers must copy anything
                // they need before returning.
                AudioFramePack.Dispose();
            }
        }
    }
}
