/*
 * Records video frames to an H.264 MP4 through Accord's VideoFileWriter while an NAudio helper
 * records microphone sound to a WAV file, then runs an external ffmpeg.exe to mux the two into the
 * final MP4. Open must run first: it builds the per-login, per-timestamp folder and the shared
 * base name for the .mp4, .wav and .txt files, starts audio capture and opens the writer. writeVd
 * takes each frame's index from the audio helper's static elapsed time, so video timing follows
 * the audio clock. Close finishes both files, then either queues an AvdMergPack in a static list
 * and merges under a lock on Config.IsMergeIng, raising start, per-file and all-finished events,
 * or deletes the folder. Static helpers call ffmpeg for snapshots, durations and subtitle burn-in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using EvvoZa.alivideo;
using System.Timers;
using EvvoZa;
using DalbedexUtility;
using System.Diagnostics;
using System.Windows.Forms;
using SytaRo;
using NAudio.Wave;
using ObleFen;
using Accord.Video.FFMPEG;
namespace EvreDor
{
    public class FFmpegAvdRecOpter : IRecorderAVD
    {
        /// <summary>
        /// One writer per instance: Open opens it on the temporary MP4 and Close flushes and closes
        /// it before any merge.
        /// </summary>
        private Accord.Video.FFMPEG.VideoFileWriter fileWriter = new Accord.Video.FFMPEG.VideoFileWriter();
        /// <summary>
        /// Built with 16000 and 1; Open sets it to null when no input device exists or "NLMIC" is
        /// chosen, so every later use checks for null first.
        /// </summary>
        private NAudioRecorderHelper NAudhelper = new NAudioRecorderHelper(16000, 1);
        /// <summary>
        /// Starts at 1x1; Open widens each side to at least 10 before opening the writer.
        /// </summary>
        private Size size = new Size(1, 1);
        private String path = Path.Combine(new string[] { Application.StartupPath});
        /// <summary>
        /// Set by creatFileName to a 14-digit yyyyMMddHHmmss stamp that names the recording folder.
        /// </summary>
        private String currentTime="";
        private volatile bool isStop=false;
        private string soundNameDesnoise = "";
        private string tmpNoExe;
        private string tmpname;
        private string audioDevice = "";
        /// <summary>
        /// Static, so shared by all instances: Close adds one entry per saved recording and
        /// P_Exited finds it by base name.
        /// </summary>
        private static List<AvdMergPack> AvdChahe = new List<AvdMergPack>();
        private string dir;
        private ELANG elang;
        /// <summary>
        /// Static; zeroed by Open and set from the helper's RecordedTime on ReStart and on the
        /// reset-time event, then handed to the subtitle helper by Pause.
        /// </summary>
        public static TimeSpan Timesps = TimeSpan.Zero;
        private SubtitleSrtHelper subtitlesrthelper;
        /// <summary>
        /// Limits the "video file not open" message box to one showing per Open.
        /// </summary>
        private bool IsErrShow=false;
        //调用我们的dll.
        [DllImport("Denoise.dll",
   CallingConvention = CallingConvention.Cdecl)]
        private static extern int Denoise(
                          String IniPath,//配置文件路径
                          String OutPath,//输出路径
                          int samplerate,//采样率
                          int denoise_db);//去噪系数
        #region 接口成员
        public SubtitleSrtHelper subtitleSrtHelper
        {
            set
            {
                subtitlesrthelper = value;
            }
            get
            {
                return subtitlesrthelper;
            }
        }
        public string wordname
        {
            get;
            set;
        }
        public ELANG Elang
        {
            get
            {
                return elang;
            }
            set
            {
                elang = value;
            }
        }
        /// <summary>
        /// The setter rounds each side down to a multiple of 10, e.g. 1366x768 becomes 1360x760; a
        /// side under 10 becomes 0, which Open later raises to 10.
        /// </summary>
        public Size Size
        {
            set
            {
                value.Width = value.Width / 10 * 10;
                value.Height = value.Height / 10 * 10;
                size = value;
            }
            get
            {
                return size;
            }
        }

        public event DelReciveAudio E_ReciveHandler;
        public event EventHandler E_SubtitleHandler;
        public event EventHandler E_MergAVDStHandler;
        public event Del_MergAVD E_MergAVDHandler;
        public event EventHandler E_MergAVDFiniHandler;
        /// <summary>
        /// Index of the last frame written; -1 lets the first frame, index 0, through.
        /// </summary>
        volatile private int indexi=-1;
        volatile private int indexj;
        public event EventHandler E_AliOffLineHandler;
        #endregion
        public string SoundName;
        public string GetAudDev()
        {
            return null;
        }
        /// <summary>
        /// 打开录像文件类
        /// </summary>
        public bool Open(string outFilePath, double FrameRate,string audioDevice="")
        {
         
            // Returns false, with the audio helper dropped, if anything outside the inner audio
            // block throws; otherwise it returns whether the writer opened.
            try
            {
                // These handlers are added on static events at each Open and removed by Close, so
                // every Open needs a matching Close or they stack up.
                DataManager.ResetTimeHandler += new EventHandler(DataManager_ResetTimeHandler);
                DataManager.NetOffLineHandler += new EventHandler(DataManager_NetOffLineHandler);
                IsErrShow = false;
                Timesps = TimeSpan.Zero;
                this.audioDevice = audioDevice;
                // This runs before path is replaced, so creatFileName creates its folders under
                // the previous path value, while tpath below is built from outFilePath and created
                // here if missing.
                tmpNoExe = creatFileName();
                this.path = outFilePath;
                // The folder is outFilePath\LoginID\timestamp, using the stamp creatFileName just
                // stored in currentTime.
                string tpath = path + "\\" + SytaRo.Config.Current.LoginID + "\\" + currentTime;
                if (!Directory.Exists(tpath))
                    Directory.CreateDirectory(tpath);
                dir = tpath;
                // The video, sound and subtitle files share the base name lk_<LoginID>_<timestamp>
                // and differ only in extension.
                tmpname = Path.Combine(tpath, tmpNoExe + ".mp4");
                SoundName = Path.Combine(tpath, tmpNoExe + ".wav");
                wordname = Path.Combine(tpath, tmpNoExe + ".txt");
                try
                {
                    subtitleSrtHelper = new SubtitleSrtHelper(this.wordname);
                    #region 麦克声音
                    // With "NLMIC", or with no input devices, the helper becomes null: WriteAud is
                    // never hooked, and Close neither merges nor deletes, so the silent MP4 stays
                    // under its name.
                    if (audioDevice != "NLMIC")
                    {
                        int waveInDevicesCount = WaveIn.DeviceCount;
                        if (waveInDevicesCount > 0)
                        {
                            if (audioDevice != "")
                            {
                                int selectedIndex = -1;
                                // There is no break, so when several device names contain
                                // audioDevice, the last match is used.
                                for (int i = 0; i < waveInDevicesCount; i++)
                                {
                                    if (WaveIn.GetCapabilities(i).ProductName.Contains(audioDevice))
                                        selectedIndex = i;
                                }
                                // A named device that is not found still records from device 0,
                                // but IsUseMic is set false.
                                if (selectedIndex == -1)
                                {
                                    NAudhelper.BeginMonitoring(0);//决定是否开启mic
                                    SytaRo.Config.Current.IsUseMic = false;
                                }
                                else
                                {
                                    NAudhelper.BeginMonitoring(selectedIndex);//决定是否开启mic
                                    SytaRo.Config.Current.IsUseMic = true;
                                }
                            }
                            else
                                NAudhelper.BeginMonitoring(0);//决定是否开启mic
                            // Sound recording to the WAV starts before the video writer is opened
                            // below.
                            NAudhelper.BeginRecording(SoundName);
                        }
                        else
                            NAudhelper = null;
                    }
                    else
                        NAudhelper = null;
                    #endregion
                }
                catch (Exception ex)
                { }
                // Bitrate is four times the pixel count, with a floor of 320000: 1280x720 gives
                // 3686400, while 100x100 gives 40000 and is raised to 320000.
                int bitRate =Math.Max((Math.Max(Size.Width, 10) * Math.Max(Size.Height, 10)) * 4, 320000);
                fileWriter.Open(tmpname, Math.Max(Size.Width, 10), Math.Max(Size.Height, 10), new Accord.Math.Rational(FrameRate),VideoCodec.H264, bitRate);
                if (this.NAudhelper != null)
                    NAudhelper.E_ReciveHandler += new DelReciveAudio(WriteAud);
                isStop = false;
                // Frame indexes and the static audio clock are reset so numbering restarts at
                // frame 0 for this file.
                indexi = -1;
                indexj = 0;
                NAudioRecorderHelper.TimeSpanALL=TimeSpan.Zero ;
                return fileWriter.IsOpen;
            }
            catch (Exception ex)
            {
                NAudhelper = null;
                return false;
            }
        }
        /// <summary>
        /// 写入视频帧
        /// </summary>
        /// <param name="bitmap"></param>
        [HandleProcessCorruptedStateExceptions]
        public void writeVd(Bitmap bitmap)
        {
            // A null frame is ignored.
            if (bitmap != null)
            {
                Bitmap resized = null;
                try
                {
                    #region 是否强制拉伸视频
                    if (bitmap.Size != size)
                        bitmap = resized = ImageOpt.Resize(bitmap, size.Width, size.Height);
                    #endregion
                    #region 非视频线程不会累加视频帧
                    // The index comes from elapsed audio time, not from frames counted: at 25 fps
                    // and 2.3 s it is 57; frames arriving before the clock moves share an index
                    // and only the first is written.
                    indexj = (int)(fileWriter.FrameRate.Value * NAudioRecorderHelper.TimeSpanALL.TotalSeconds);
                    if (indexj != indexi)
                        fileWriter.WriteVideoFrame(bitmap, (uint)indexj);
                    indexi = indexj;
                    #endregion
                }
                catch (Exception e)
                {
                    // Every error is logged, but only the "Video file is not open" case shows a
                    // box, and only once per Open.
                    if (e.Message != null)
                        if (e.Message.Contains("Video file is not open") && !IsErrShow)
                        {
                            IsErrShow = true;
                            MessageBox.Show("视频未创建成功，请重新开始录制！");
                        }
                    Logger.SystemInfoLog(e.Message + "Here!");
                }
                finally
                {
                    // The caller disposes the frame it passed; the stretched copy made here is ours.
                    resized?.Dispose();
                }
            }
        }
        /// <summary>
        /// 写入声音帧
        /// </summary>
        /// <param name="frame"></param>
        public void WriteAud(object frame)
        {
            // Anything other than a byte array is ignored; start and end times are always 0 here.
            if(frame is byte[])
            {
            SoundFramePack p = new SoundFramePack();
            p.datas = (byte[])frame;
            p.StartTime = GetFrameStartTime();
            p.EndTime = GetFrameEndTime();
            if (E_ReciveHandler != null)
                E_ReciveHandler(p);
            // The pack is disposed as soon as the handlers return, so a handler that needs the
            // data later must copy it.
            p.Dispose();
            }
        }
        /// <summary>
        /// 写入没有声音的帧
        /// </summary>
        public void WriteNoneAud()
        {
            if (NAudhelper != null)
                NAudhelper.WriteNoneBytes();
        }
        /// <summary>
        /// 获得当前视频文件名称
        /// </summary>
        /// <returns></returns>
        public string GetFileName()
        {
            // Returns the base name without folder or extension.
            return tmpNoExe;
        }
        /// <summary>
        /// 获得视频的创建时间,用于将视频信息与视频关联
        /// </summary>
        /// <returns></returns>
        public string getCurrentTime()
        {
            return currentTime;
        }

        /// <summary>
        /// 创建视频文件名
        /// </summary>
        /// <returns></returns>
        public string creatFileName()
        {
            String LoginID = SytaRo.Config.Current.LoginID;
            // Two calls within the same second yield the same name and folder.
            String CurentTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            if (!Directory.Exists(path))//判断是否存在
                Directory.CreateDirectory(path);//创建目录
            string loginDir = path + "\\" + SytaRo.Config.Current.LoginID;
            if (!Directory.Exists(loginDir))//判断是否存在
                Directory.CreateDirectory(loginDir);//创建目录
            // Besides building the name, this creates path, path\LoginID and
            // path\LoginID\timestamp, and stores the stamp in currentTime.
            Directory.CreateDirectory(loginDir + "\\" + CurentTime);
            currentTime = CurentTime;
            string name = string.Format("lk_{0}_{1}", LoginID, CurentTime);
            return name;
        }
        /// <summary>
        /// Needs the subtitle helper that Open creates; Timesps holds the time captured at the last
        /// ReStart or reset event, or zero after Open.
        /// </summary>
        public void Pause()
        {
            this.isStop = true;
            subtitlesrthelper.BeforWaitTime =(int)Timesps.TotalMilliseconds;
            this.subtitlesrthelper.DegeriousPoint = true;
            if (NAudhelper != null)
                NAudhelper.Stop();
        }
        public void ReStart()
        {
            if (NAudhelper != null)
            {
                // RecordedTime is captured before resuming, so the next Pause passes the time
                // recorded up to this resume.
                Timesps = NAudhelper.RecordedTime;
                NAudhelper.ReStart();
            }
        }
        /// <summary>
        /// Closes only the input device; ReInsert reopens it on the same helper.
        /// </summary>
        public void CloseWaveIN()
        {
            if (NAudhelper != null)
                NAudhelper.CloseWaveOnly();
        }
        /// <summary>
        /// Returns true only when the helper exists, a device name was given and a device matches
        /// it; with an empty name it returns false even if device 0 exists.
        /// </summary>
        public bool ReInsert()
        {
            if (NAudhelper != null)
            {
                int waveInDevicesCount = WaveIn.DeviceCount;
                int selectedIndex = -1;
                if (waveInDevicesCount > 0)
                {
                    if (audioDevice != "")
                    {
                        selectedIndex = -1;
                        for (int i = 0; i < waveInDevicesCount; i++)
                        {
                            if (WaveIn.GetCapabilities(i).ProductName.Contains(audioDevice))
                                selectedIndex = i;
                        }
                        if (selectedIndex != -1)
                        {
                            NAudhelper.ReStartWaveInOnly(selectedIndex);//决定是否开启mic
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// 关闭录像文件
        /// </summary>
        public void Close(bool isTime,int interval,bool issave)
        {
            // A new delegate for the same instance method equals the one added in Open, so these
            // removals succeed.
            DataManager.ResetTimeHandler -= new EventHandler(DataManager_ResetTimeHandler);
            DataManager.NetOffLineHandler-= new EventHandler(DataManager_NetOffLineHandler);
            // The writer is flushed and closed before the audio, so the MP4 is complete before it
            // is merged.
            fileWriter.Flush();
            fileWriter.Close();
            if (NAudhelper != null)
            {
                NAudhelper.Close();
                NAudhelper.E_ReciveHandler -= new DelReciveAudio(WriteAud);
            }
            // Without an audio helper, nothing is merged or deleted.
            if (NAudhelper != null)
            {
                #region 不做存储时删除文件
                if (issave)
                {
                    // The entry carries the ShowTime text, the isTime flag and the base name that
                    // P_Exited searches for.
                    AvdChahe.Add(new AvdMergPack(){ duration=SytaRo.Config.Current.ShowTime, IsTime=isTime, Filename=this.tmpNoExe });
                    try
                    {
                        // Locking the shared list runs one merge at a time across instances; each
                        // Close blocks until ffmpeg exits.
                        lock (Config.IsMergeIng)
                        {
                            int Precnt = Config.IsMergeIng.Count;
                            Config.IsMergeIng.Add(1);
                            // Precnt is the position this merge added, because the lock keeps
                            // others from adding in between; a failed merge takes it out too.
                            try { MergeAvFile(tmpname, SoundName); }
                            finally { Config.IsMergeIng.RemoveAt(Precnt); }
                        }
                    }
                    catch (Exception ex)
                    { }
                    finally
                    {
                        int f = 0;
                        // Markers exist only while a thread is inside the lock, so f is nonzero
                        // only when another Close has begun merging; otherwise the finish event
                        // fires, also after a failed or skipped merge.
                        for (int i = 0; i < Config.IsMergeIng.Count; i++)
                            f += Config.IsMergeIng[i];
                        if (f == 0)
                            if (E_MergAVDFiniHandler != null)
                                E_MergAVDFiniHandler(null, null);
                    }
                }
                #endregion
                else
                    Directory.Delete(Path.GetDirectoryName(tmpname), true);
            }
        }

        public void MergeAvFile(string vdfile, string aufile)
        {
            // A missing file shows a message and returns before any rename or ffmpeg run.
            if (!File.Exists(vdfile))
            {
                MessageBox.Show("视频文件不存在！");
                return;
            }
            else if (!File.Exists(aufile))
            {
                MessageBox.Show("音频文件不存在！");
                return;
            }
            string dir = Path.GetDirectoryName(vdfile);
             string vdFileName = Path.GetFileName(vdfile);
               string audfileName = Path.GetFileName(aufile);
             FileInfo fi = new FileInfo(vdfile);
                // The video is renamed to <base>tmpAd.mp4 so ffmpeg can write the muxed result
                // under the original .mp4 name in the same folder.
                fi.MoveTo(Path.Combine(dir, tmpNoExe + "tmpAd.mp4"));
            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(Application.StartupPath, "ffmpeg.exe"));
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // The arguments use bare file names, which resolve against this working folder.
            psi.WorkingDirectory = VideoOpter.GetShortPath(dir);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardInput = true;
            // Video is copied without re-encoding and sound is encoded to AAC; P_Exited splits
            // these arguments on spaces and reads the second token as the renamed input.
            psi.Arguments = string.Format("-i \"{0}\" -i \"{1}\" -c:v copy -c:a aac -strict experimental \"{2}\"", tmpNoExe + "tmpAd.mp4", audfileName, vdFileName);
            Process p = new Process();
            p.StartInfo = psi;
            p.EnableRaisingEvents = true;
            p.Start();
            if (this.E_MergAVDStHandler != null)
                E_MergAVDStHandler(null, null);
            // Blocks until ffmpeg exits; P_Exited then runs whatever the exit code.
            p.WaitForExit();
            P_Exited(psi.Arguments);
        }

        /// <summary>
        /// AE转换视频中的时间格式！
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public static string formatLongToTimeStr(long l)
        {
         long hour = 0;
         long minute = 0;
         long second = 0;
             // The input is in milliseconds and one second is subtracted: 125000 gives 124 s,
             // printed as "0:2:4" with no zero padding.
             second = l / 1000;
        second--;
    if (second > 60)
    {
        minute = second / 60;
        second = second % 60;
    }
    if (minute > 60)
    {
        hour = minute / 60;
        minute = minute % 60;
    }
return hour.ToString() + ":" + minute.ToString() + ":" + second.ToString();
        }
        /// <summary>
        /// 截取视频帧保存为图片
        /// </summary>
        public static void saveVideoPng(string sppath, string jpgpath,string cutTime)
        {
               ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(Application.StartupPath, "ffmpeg.exe"));
            psi.WindowStyle = ProcessWindowStyle.Hidden;
             // cutTime is passed both as the seek point and as the duration to capture.
             string CStr = "-i \"" + sppath + "\" -r 1 -ss \"" + cutTime + "\" -t \"" + cutTime + "\" \"" + jpgpath + "\"";
               psi.Arguments = CStr;
               psi.UseShellExecute = false;
               psi.WorkingDirectory = Path.GetDirectoryName(jpgpath);
               psi.CreateNoWindow = true;
               psi.RedirectStandardInput = true;
               Process ConvertProcess = new Process();
            ConvertProcess.StartInfo = psi;
            try
            {
                ConvertProcess.Start();
                ConvertProcess.WaitForExit();
            }
            
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }
        /// <summary>
        /// 获得视频视频时间
        /// </summary>
        /// <param name="sppath"></param>
        /// <returns></returns>
        public static string getVideoDuration(string sppath)
        {
            Process p = new Process
            {
                StartInfo =
                {
                    UseShellExecute=false,
                    WindowStyle=ProcessWindowStyle.Hidden,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    FileName=Path.Combine(Application.StartupPath, "ffmpeg.exe"),
                    Arguments = "-i \"" + sppath + "\"",
                }
            };
            p.Start();
            // ffmpeg given only an input prints its stream info, including the duration, to
            // standard error; reading it to the end before waiting keeps the pipe from filling.
            StreamReader stdout = p.StandardError;
            string outStr = stdout.ReadToEnd();
            p.WaitForExit();
            // Takes the eight characters after "Duration: ", so "Duration: 00:01:23.45" returns
            // "00:01:23".
            return outStr.Substring(outStr.IndexOf("Duration: ") + "Duration: ".Length, "00:00:00".Length);
        }
        /// <summary>
        /// 合并视频与字幕文件
        /// </summary>
        public void MergeAvdFile(string avdfile, string subtitlefile)
        {
            if (!File.Exists(avdfile) || !File.Exists(subtitlefile))
            {
                MessageBox.Show("没有生成字幕文件！");
                return;
            }
            string dir = Path.GetDirectoryName(avdfile);
                string vdFileName = Path.GetFileName(avdfile);
                string subtileFileName = Path.GetFileName(subtitlefile);
                ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(Application.StartupPath, "ffmpeg.exe"));
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardInput = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
                // -y overwrites an old temporary file, and the subtitles filter draws the text
                // into the picture, so the video is re-encoded into <base>tmp.mp4.
                string ArgStr = string.Format("-y -i \"{0}\" -vf subtitles={1} \"{2}\"", vdFileName, subtileFileName, tmpNoExe + "tmp.mp4");
            psi.Arguments = ArgStr;
                Process p = new Process();
                p.StartInfo = psi;
            p.Start();
                p.WaitForExit();
            #region 用带字幕的文件替换原文件
                string avdfileTmp = Path.Combine(dir, tmpNoExe + "tmp.mp4");
                if (File.Exists(avdfileTmp))
                {
                    // The original is replaced only when the subtitled output is non-empty.
                    FileStream fs =File.Open(avdfileTmp,FileMode.Open,FileAccess.Read);
                    long l=fs.Length; 
                    fs.Close();
                    if (l > 0)
                    {
                        string fileName = Path.Combine(dir, "tmp1.mp4");
                        // The original is first copied to tmp1.mp4 in the same folder, overwriting
                        // any earlier copy, then replaced by the subtitled file.
                        File.Copy(avdfile, fileName, true);
                        File.Copy(avdfileTmp, avdfile, true);
                    }
                }
            #endregion
        }
        /// <summary>
        /// 表示合并一个视频成功的委托函数
        /// </summary>
        /// <param name="arg"></param>
        private void P_Exited(string arg)
        {
            string[] fileS=arg.Split(' ');
            // For base lk_u1_X the token is "lk_u1_XtmpAd.mp4" in quotes; trimming quotes and the
            // suffix gives lk_u1_X.
            string input = fileS[1].Trim('"');
            string filename=input.Substring(0, input.Length - "tmpAd.mp4".Length);
            AvdMergPack Avd=null;
            // The first cache entry with that name is passed on; if none matches, the handler
            // receives null.
            foreach (AvdMergPack i in AvdChahe)
                if (i.Filename == filename)
                {
                    Avd = i;
                    break;
                }
             E_MergAVDHandler(Avd);
        }
        /// <summary>
        /// 更改文件名
        /// </summary>
        /// <param name="newNmae"></param>
        public void ModifyFileName(string newNmae)
        {
            string newFileFile = Path.Combine(Path.GetDirectoryName(tmpname), newNmae);
            // Copies rather than moves, so the original MP4 stays and an existing file of the new
            // name is overwritten.
            File.Copy(tmpname, newFileFile, true);
           
        }
        /// <summary>
        /// 自动生成文件名
        /// </summary>
        /// <returns></returns>
        private string tmpfilename()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
        public int GetFrameStartTime()
        {
            // Always 0, so every sound pack carries 0 as start and end time.
            return 0;    
        }
        public int GetFrameEndTime()
        {
            return 0;
        }
        public static bool IsHaveMicDev()
        {
            bool isHaveMic = false;
            // True when at least one wave input device is present.
            if (WaveIn.DeviceCount > 0)
                isHaveMic = true;
            return isHaveMic;
        }
        private void DataManager_ResetTimeHandler(object sender, EventArgs e)
        {
            // Keeps Timesps at the recorded time so the next Pause hands it to the subtitle
            // helper.
            if (NAudhelper != null)
                Timesps = NAudhelper.RecordedTime;
        }
        private void DataManager_NetOffLineHandler(object sender, EventArgs e)
        {
            // Forwards the network-offline event with null sender and arguments.
            if (E_AliOffLineHandler != null)
                E_AliOffLineHandler(null, null);
        }
    }
}
