/*
 * Drives a screen recording session: a timer grabs frames from a control, a presentation window or
 * the desktop and passes them to an IRecorderAVD, which also owns audio and output files. Open
 * starts the recorder and the timer, Pause and ReStart stop and resume both, and Close stops the
 * timer and can first insert a database row describing the expected files. When the recorder
 * raises its merge event, the handler finds that row by video file name, makes a copy of the
 * video, writes a cover image, totals the file sizes, records the duration and asks any open list
 * views to reload the row.
 */
using EvreDor;
using JalraTro;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Cotrols.DealPage;
using EvdaVo.Global;
using EvdaVo.UItool;
using ObleFen;
using VeldaVo;
using EvvoZa.alivideo;
using LukeUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EvdaVo.LukeHelper
{
    public class AvdOpterHelper
    {
        /// <summary>
        /// Assigned only in the constructor, which subscribes to its merge event.
        /// </summary>
        public IRecorderAVD recorderAVD
        {
            get;
        }
        private RecordType type;
        /// <summary>
        /// Raises Ticks (one frame each) and WorkStop; created and wired in the constructor.
        /// </summary>
        private TaskTimer timer = null;
        /// <summary>
        /// Base value for all timing here: interval / 10000 gives 80, used as the timer interval
        /// and as the millisecond sleeps in Pause and Close.
        /// </summary>
        private int interval = 800000;
        /// <summary>
        /// Held by Timer_Elapsed and GetStopImg so that two captures never run at the same time.
        /// </summary>
        private volatile object locbit = new object();
        /// <summary>
        /// Counts frames skipped by Timer_Elapsed; it is never reset, so it covers the whole life
        /// of this object.
        /// </summary>
        int num = 0;
        Bitmap bit = null;
        private string outFilePath;
        /// <summary>
        /// Retry counter for the stop loop in Pause; Open and ReStart reset it to zero.
        /// </summary>
        int count = 0;
        public AvdOpterHelper(IRecorderAVD recorderAVD)
        {
            this.recorderAVD = recorderAVD;
            timer = new TaskTimer();
            timer.Interval = interval / 10000;
            timer.Ticks += new EventHandler(Timer_Elapsed);
            timer.WorkStop += new EventHandler(Timer_WorkStop);
            // The merge handler runs when the recorder raises this event, and it needs
            // outFilePath, so Open must have been called first.
            recorderAVD.E_MergAVDHandler += new Del_MergAVD(RecorderAVD_E_MergAVDHandler);
        }

        /// <summary>
        /// 打开摄像头
        /// </summary>
        public bool Open(string outFilePath, RecordType type, ELANG elang)
        {
            this.outFilePath = outFilePath;
            string Audio = "USB PnP Audio Device";
            // The recorder size comes from the shared record rectangle and is reused as the
            // capture size for the software and desktop modes.
            recorderAVD.Size = new Size(GLobalRecord.Rect.Width, GLobalRecord.Rect.Height);
            this.type = type;
            // 10000000.0 / 800000 = 12.5, which equals 1000 / 80 ticks per second at the timer
            // interval set in the constructor.
            double count = 10000000.0 / interval;
            recorderAVD.Elang = elang;
            // The recorder is opened before the timer starts, so the first tick already has an
            // open recorder to write to.
            bool isOpen = recorderAVD.Open(outFilePath, count, Audio);
            // Copies the recorder's name to a global, and it must be read after Open.
            GLobalRecord.wordname = recorderAVD.wordname;
            this.count = 0;
            timer.SetBegin();
            timer.Start(10);
            return isOpen;
        }

        /// <summary>
        /// Stops frame capture before the recorder pauses, so that no frame is written to a paused
        /// recorder.
        /// </summary>
        public void Pause()
        {
            try
            {
                timer.Stop();
                while (timer.IsRunning)
                {
                    // Gives up after about 1000 retries of 5 ms each, roughly five seconds, and
                    // carries on with the pause anyway.
                    if (count > 1000)
                    {
                        break;
                    }
                    count++;
                    timer.Stop();
                    Thread.Sleep(5);
                }
                count = 0;

                recorderAVD.Pause();
                // Waits one timer interval (80 ms) after pausing the recorder.
                System.Threading.Thread.Sleep(interval / 10000);

            }
            catch
            {
            }

        }
        public void ReStart()
        {
            // Restarts the timer before resuming the recorder, which is the reverse of the order
            // used in Pause; any failure from the recorder is swallowed.
            count = 0;
            timer.SetBegin();
            timer.Start(10);
            try
            {
                recorderAVD.ReStart();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 关闭视频录制
        /// </summary>
        public void Close(bool isTime,bool issave=false)
        {
            // Stops frame capture before the recorder is closed.
            timer.Close();
            if (issave)
            {
                // Inserting the row before recorderAVD.Close means the row exists before the
                // recorder is told to finish.
                saveWkAction();
            }
            try
            {
                // Waits one timer interval (80 ms) before closing.
                Thread.Sleep(interval / 10000);
                recorderAVD.Close(isTime, interval, issave);
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Any failure in this handler, for example a missing file or a size string that cannot be
        /// parsed, is swallowed, and the row is then left unchanged.
        /// </summary>
        private void RecorderAVD_E_MergAVDHandler(AvdMergPack Path)
        {
            try
            {
                Console.WriteLine("------------------");
                Console.WriteLine(Path.Filename);
                Console.WriteLine("合成结束");
                string filename = Path.Filename;
                List<Dictionary<string, string>> Items = SqlModel.query("id", "");
                for (int i = 0; i < Items.Count; i++)
                {
                    Dictionary<string, string> obj = Items[i];
                    // Compares only the part before the first dot, so "abc.mp4" matches a Filename
                    // of "abc".
                    string filename1 = obj["spwj"].Split('.')[0];
                    if (filename1 == filename)
                    {
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        // Clears the flag that saveWkAction set to "1".
                        dic["sphczt"] = "";
                        string newvideoFileName = Path.Filename + "_copy.mp4";

                        string newspwj = newvideoFileName;
                        string targerPathVideo = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, obj["ml"], newspwj);

                        string targerPathVideoSrc = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, obj["ml"], obj["spwj"]);
                        string spfm = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, obj["ml"], obj["spfm"]);
                        string ypwj = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, obj["ml"], obj["ypwj"]);
                        // Copies the merged video to "<name>_copy.mp4" in the same folder and
                        // overwrites any earlier copy.
                        System.IO.File.Copy(targerPathVideoSrc, targerPathVideo, true);

                        #region//保存图片
                        // The cover is the last frame of the source video, saved under the spfm
                        // name inserted by saveWkAction.
                        Image bit1 = VideoOpter.GetVideoLastImg(targerPathVideoSrc);
                        bit1.Save(spfm);
                        bit1.Dispose();
                        #endregion

                        string ldx = lukeModel.GetFileSizeToString(ypwj);
                        long ldx1 = 0;
                        // An empty size string for the audio file counts as 0; the cover and video
                        // sizes are parsed without this check.
                        if (ldx != "")
                        {
                            ldx1 = long.Parse(ldx);
                        }
                        long tmdx = long.Parse(lukeModel.GetFileSizeToString(spfm));
                        long vddx = long.Parse(lukeModel.GetFileSizeToString(targerPathVideoSrc));
                        long wjdx = 0;
                        string zmwj = obj["zmwj"];
                        string sfyzm = obj["sfyzm"];
                        // When zmwj is set but sfyzm is not "1", the zmwj file is not counted.
                        if (zmwj != null && zmwj.Length > 0 && "1" == sfyzm)
                        {
                            if ("1" == sfyzm)
                            {
                                string zmPath = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, obj["ml"], obj["zmwj"]);
                                string ldx2 = lukeModel.GetFileSizeToString(zmPath);
                                long ldx3 = long.Parse(ldx2);
                                // For example, audio 100, subtitle 10, cover 20 and video 5000
                                // give 5130.
                                wjdx = ldx1 + ldx3 + tmdx + vddx;
                            }
                        }
                        else
                        {
                            // For example, audio 100, cover 20 and video 5000 give 5120.
                            wjdx = ldx1 + tmdx + vddx;
                        }

                        dic["wjdx"] = wjdx.ToString();

                        string FFmpeg = System.IO.Path.Combine(Application.StartupPath, "ffmpeg.exe");
                        // Reads the duration with the ffmpeg.exe in the application folder; it
                        // replaces the zsc value from saveWkAction only when it is above 60.
                        long showTime = VideoOpter.GetShowTime(FFmpeg, targerPathVideoSrc);
                        if (showTime > 60)
                            dic["zsc"] = showTime.ToString();

                        SqlModel.update(obj["id"], dic);
                        Console.WriteLine("合成成功");

                        // Views that are open are reached through the Target of these holders, and
                        // each reload is wrapped so that a failing view does not undo the update
                        // already written.
                        SingleObject so = SingleObject.obj;
                        if (so.syncView != null)
                        {
                            CLukeSyncView sview = (CLukeSyncView)so.syncView.Target;
                            if (sview != null)
                            {
                                try
                                {
                                    sview.reloadItem(obj["id"]);
                                }
                                catch { }
                            }
                        }
                        if (so.myWkView != null)
                        {
                            CMyLukeView sview = (CMyLukeView)so.myWkView.Target;
                            if (sview != null)
                            {
                                try
                                {
                                    sview.reloadItem(obj["id"]);
                                }
                                catch { }
                            }
                        }
                        // Stops after the first matching row.
                        return;
                    }
                }

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Builds the database row for the recording being closed; all file names share one base
        /// from GetFileName and sit in outFilePath/LoginID/ml.
        /// </summary>
        private void saveWkAction()
        {

            Dictionary<string, string> dic = new Dictionary<string, string>();
            Dictionary<string, string> dic1 = new Dictionary<string, string>();
            // Chapter id, title and subject are added only when Jxjd is set and the value is not
            // empty.
            if (LukeBaseinfosDown.Jxjd != null && LukeBaseinfosDown.Jxjd.zjmlid.Length > 0)
            {
                dic1["id"] = LukeBaseinfosDown.Jxjd.zjmlid;
            }
            if (LukeBaseinfosDown.Jxjd != null && LukeBaseinfosDown.Jxjd.zjmlmc.Length > 0)
            {
                dic1["title"] = LukeBaseinfosDown.Jxjd.zjmlmc;
            }
            if (LukeBaseinfosDown.Jxjd != null && LukeBaseinfosDown.Jxjd.km.Length > 0)
            {
                dic["km"] = LukeBaseinfosDown.Jxjd.km;
            }
            dic["ml"] = getCurrentTime();
            dic["wkmc"] = Config.Current.LKName;
            dic["ypwj"] = GetFileName() + ".wav";
            dic["spwj"] = GetFileName() + ".mp4";
            dic["spfm"] = GetFileName() + ".png";
            dic["gkfw"] = "01";
            dic["IniDir"] = outFilePath;
            string spPath = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, dic["ml"], dic["spwj"]);
            string spfmPath = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, dic["ml"], dic["spfm"]);
            string ypwjPath = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, dic["ml"], dic["ypwj"]);
            string zsc = Config.Current.ShowTime;
            // ShowTime must have the form "h:m:s" with at least three parts; "00:01:30" gives (0 +
            // 60 + 30) * 1000 = 90000.
            string[] ts = zsc.Split(':');
            long hour = long.Parse(ts[0]) * 60 * 60;
            long minuter = long.Parse(ts[1]) * 60;
            long miao = long.Parse(ts[2]);
            var longtime = (hour + minuter + miao) * 1000;
            dic["zsc"] = longtime.ToString();
            if (RecordCtrl.recordModal.drawModal.IsTime)
            {
                dic["zmwj"] = GetFileName() + ".txt";
                // Always "1" inside this branch, since IsTime was just checked.
                dic["sfyzm"] = RecordCtrl.recordModal.drawModal.IsTime ? "1" : "0";
                string spPath1 = System.IO.Path.Combine(outFilePath, Config.Current.LoginID, dic["ml"], dic["zmwj"]);
                string txZldx = lukeModel.GetFileSizeToString(spPath1);
                // The subtitle file's size must parse as an integer, otherwise the exception ends
                // the save and no row is inserted.
                int txZldx1 = int.Parse(txZldx);

                if (txZldx1 < 1)
                {
                    dic["ypnrsfwk"] = "0";
                }
            }
            else
            {

                dic["sfyzm"] = "0";
            }
            dic["cjsj"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // The chapter id and title go in as a nested value serialised by SqlModel.
            dic["zjml"] = SqlModel.dictionaryChildToString(dic1);
            var userinfo = LukeBaseinfosDown.UserInfo;
            if (userinfo != null && userinfo.sysUserConfig != null && userinfo.sysUserConfig.Count > 0)
            {
                dic["xd"] = userinfo.sysUserConfig[0].xd;
                dic["nj"] = userinfo.sysUserConfig[0].nj;
                // The subject taken from Jxjd wins over the one in the first user config.
                if (!dic.ContainsKey("km"))
                {
                    dic["km"] = userinfo.sysUserConfig[0].km;
                }
            }
            dic["zt"] = "01";
            dic["ypnrsfwk"] = "";
            // Marks the row as waiting for the merge; the merge handler clears it.
            dic["sphczt"] = "1";
            SqlModel.insert(dic);
        }

        private string GetFileName()
        {
            return recorderAVD.GetFileName();
        }
        private string getCurrentTime() 
        {
            return recorderAVD.getCurrentTime();
        }
        private string GetAudDev()
        {
            return recorderAVD.GetAudDev();
        }

        /// <summary>
        /// Runs once per timer tick and writes at most one frame.
        /// </summary>
        private void Timer_Elapsed(object sender, EventArgs e)
        {
            lock (locbit)
            {
                try
                {
                    #region//捕捉软件
                    if (type == RecordType.SOFTWARE)
                    {
                        bit = PicLoad.captureControl(GLobalRecord.control, recorderAVD.Size);
                    }
                    #endregion
                    #region//PPT模式
                    else if (type == RecordType.PPT)
                    {
                        // In PPT mode nothing is captured while no full-screen handle is known, so
                        // bit keeps its last value.
                        if (GLobalRecord.PPTFUllHandle != IntPtr.Zero)
                        {
                            if (GLobalRecord.IsPPt2016)
                            {
                                // When IsPPt2016 is set, the shared rectangle of the desktop is
                                // captured instead of the window.
                                bit = PicLoad.CaptureDesktop(GLobalRecord.Rect);
                            }
                            else
                            {
                                bit = PicLoad.GetWindowCapture(GLobalRecord.PPTFUllHandle);
                            }
                        }
                    }
                    #endregion
                    #region//桌面录制
                    else
                    {
                        // Desktop capture starts at x = 1 and uses the recorder size.
                        bit = PicLoad.CaptureDesktop(new Rectangle(1, 0, recorderAVD.Size.Width, recorderAVD.Size.Height));
                    }
                    #endregion
                    // A bitmap with width 1 is treated as a failed capture: it is skipped and
                    // counted in num.
                    if (bit != null && bit.Width != 1)
                    {
                        recorderAVD.writeVd(bit);
                        if (bit != null)
                            bit.Dispose();
                    }
                    else
                    {
                        num++;
                        Logger.SystemInfoLog("num:  " + num);
                    }
                }
                catch (Exception)
                {
                    // A capture or write error drops this frame only, and the timer keeps running.
                    GC.Collect(0);

                }
            }
        }
        /// <summary>
        /// Takes a single frame with the same rules as Timer_Elapsed; the caller owns the returned
        /// bitmap and must dispose it, and null means the capture failed.
        /// </summary>
        private Bitmap GetStopImg()
        {
            Bitmap bitmap = null;
            lock (locbit)
            {
                try
                {
                    if (type == RecordType.SOFTWARE)
                    {
                        bitmap = PicLoad.captureControl(GLobalRecord.control, recorderAVD.Size);
                    }
                    else if (type == RecordType.PPT)
                    {
                        if (GLobalRecord.PPTFUllHandle != IntPtr.Zero)
                        {
                            if (GLobalRecord.IsPPt2016)
                            {
                                bitmap = PicLoad.CaptureDesktop(GLobalRecord.Rect);
                            }
                            else
                            {
                                bitmap = PicLoad.GetWindowCapture(GLobalRecord.PPTFUllHandle);
                            }
                        }
                    }
                    else
                    {
                        bitmap = PicLoad.CaptureDesktop(new Rectangle(1, 0, recorderAVD.Size.Width, recorderAVD.Size.Height));
                    }
                }
                catch (Exception)
                {
                    bitmap = null;
                    GC.Collect(0);
                }
            }
            return bitmap;
        }

        private void Timer_WorkStop(object sender, EventArgs e)
        {

             // The timer passes an int as sender; codes 1 and 0 both force a full garbage
             // collection, and other codes do nothing.
             switch ((int)sender)
             {
                 case 1:
                     GC.Collect();
                     break;
                 case 0:
                    GC.Collect();
                     
                     break;
             }

        }
    }

}
