/*
 * A preview tile that shows a cover image behind a centred toggle button, with the size, duration
 * and share-type labels laid over it. Both `initial` overloads fill it from a `lukeModel`. Local
 * items load a cached cover file, or take a frame from the video and save it as that cache. Cloud
 * items download their cover on a background delegate. `loadVersion` is bumped on each load, so a
 * download that finishes after a newer load is thrown away. `chglocation` re-places the overlays
 * on load and on every resize.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using EvdaVo.Properties;
using LukeUtility;
using EvdaVo.UItool;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    /// <summary>
    /// 视频或图片 预览控件
    /// </summary>
    public partial class CPicMvPrew : UserControl
    {
        public CPicMvPrew()
        {
            InitializeComponent();
            // Resizing re-runs `chglocation`, so the overlays stay pinned to the corners and the
            // button stays centred.
            this.SizeChanged += new EventHandler(CPicMvPrew_SizeChanged);
            tmpfile = System.IO.Path.Combine(Application.StartupPath, "tmp.png");
        }

        /// <summary>
        /// Takes the cover name from sqlData "spfm". If it is non-empty, the cover path is
        /// IniDir/LoginID/ml/spfm, and a missing file is rebuilt from the video frame and saved
        /// there. If it is empty, a frame is taken, `CreateWkfm` is called, and the frame is saved
        /// under the resulting wkfm name. Any exception in this block falls back to NoSee.
        /// </summary>
        public void initial(JalraTro.lukeModel data, PicOption opt)
        {
            cLukeTypeLabel1.initial(data.sqlData["gkfw"]);
            // Invalidates any cloud download still running from the other overload; its callback
            // compares its captured version with this counter.
            loadVersion++;
            try
            {
                // The old image is disposed before a new one replaces it, so repeated loads do not
                // hold on to earlier bitmaps.
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
                // If data.data is not a Myluke, t is null and the `t.fileName` read below throws;
                // the catch then shows NoSee.
                var t = data.data as JalraTro.Myluke;
                string wkfmtemp = data.sqlData["spfm"];
                if (!string.IsNullOrEmpty(wkfmtemp))
                {
                    string wkfmfile = System.IO.Path.Combine(data.IniDir,SytaRo.Config.Current.LoginID, data.sqlData["ml"], wkfmtemp);
                    if (System.IO.File.Exists(wkfmfile))
                    {
                        this.BackgroundImage = ImageOpt.ReadImgFile(wkfmfile) as Image;
                    }
                    else
                    {
                        if (t.fileName != null)
                        {
                            // Saving the extracted frame to the cover path means the next load
                            // takes the File.Exists branch instead of decoding video again.
                            this.BackgroundImage = EvreDor.VideoOpter.GetVideoImg(t.fileName);
                            if (this.BackgroundImage != null)
                                this.BackgroundImage.Save(wkfmfile);
                        }
                        else
                        {
                            this.BackgroundImage = null;
                        }
                    }
                }
                else
                {
                    if (t.fileName != null)
                    {
                        this.BackgroundImage = EvreDor.VideoOpter.GetVideoImg(t.fileName);
                        if (this.BackgroundImage != null)
                        {
                            // t and data.data are the same object, so the wkfm read on the next
                            // line is whatever `CreateWkfm` leaves on it.
                            t.CreateWkfm();
                            string wkfmfile = System.IO.Path.Combine(data.IniDir,SytaRo.Config.Current.LoginID, data.sqlData["ml"], data.data.wkfm);
                            this.BackgroundImage.Save(wkfmfile);
                        }
                    }
                    else
                    {
                        this.BackgroundImage = null;
                    }
                }
                if (this.BackgroundImage == null)
                {
                    this.BackgroundImage = Resources.NoSee;
                }
            }
            catch 
            {
                this.BackgroundImage = Resources.NoSee;
            }
            // This runs outside the try, so a non-empty "zsc" value that Convert.ToInt64 rejects
            // reaches the caller.
            if (data.sqlData["zsc"] == "")
                ltime.Text = "0";
            else
                ltime.Text = MathUtl.ShowTimeMi(Convert.ToInt64( data.sqlData["zsc"]));
            // `setVisible` runs last and can only hide labels. Anything it hides stays hidden
            // until the other overload turns it back on.
            chglocation();
            SureShowButton();
            setVisible(opt);
        }

        private void setVisible(PicOption opt)
        {
            if (!opt.filesizeVisible)
                lfileSize.Visible = false;
            if (!opt.timeVisible)
                ltime.Visible = false;
            if (!opt.shareVisible)
                cLukeTypeLabel1.Visible = false;
        }

        /// <summary>
        /// 无优化传参过程
        /// </summary>
        /// <param name="data"></param>
        public void initial(JalraTro.lukeModel data)
        {
            // Everything is made visible first, because the combining branch below, or an earlier
            // `setVisible`, may have hidden parts of the tile.
            tableLayoutPanel1.Visible = true;
            lfileSize.Visible = true;
            ltime.Visible = true;
            bShow.Visible = true;
            cLukeTypeLabel1.Visible = true;
            cLukeTypeLabel1.initial(data.data.gkfw);
            // ver is captured by the download closure so its result can be matched against later
            // loads.
            int ver = ++loadVersion;
            try
            {
                if (!data.isLocal)
                {
                    #region 云
                    string wkfmtemp = data.data.wkfm;
                    // Cloud items with no cover name download a default cover instead.
                    if (wkfmtemp == "")
                    {
                        wkfmtemp = "wkdefault1.png";
                    }

                    // The download runs off the UI thread through `BeginInvoke`, and the result is
                    // marshalled back with `Invoke`. If another load started in the meantime, ver
                    // no longer equals loadVersion and the downloaded image is disposed instead of
                    // shown.
                    Action act = new Action(() =>
                    {
                        EvvoZa.alivideo.AliFIleUpLoadHelper temp = new EvvoZa.alivideo.AliFIleUpLoadHelper();
                        // Each cloud download targets its own file, so tiles loading at the same
                        // time do not share one.
                        string dlfile = System.IO.Path.Combine(Application.StartupPath, "tmp" + Guid.NewGuid().ToString("N") + ".png");
                        Image tempimage = temp.DownloadImg(EvvoZa.alivideo.AliData.GetDownload(wkfmtemp, dlfile));
                        try { System.IO.File.Delete(dlfile); } catch { }
                        this.Invoke(new Action(() =>
                        {
                            if (ver == loadVersion)
                                this.BackgroundImage = tempimage;
                            else if (tempimage != null)
                                tempimage.Dispose();
                        }));
                    });
                    act.BeginInvoke(null, null);
                    #endregion
                }
                else
                {
                    ///取得文件地址
                    var t = data.data as JalraTro.Myluke;
                    if (!string.IsNullOrEmpty(data.data.wkfm))
                    {
                        #region 把图片复制到文件夹
                        // An sphczt value of "1" shows the combining image with every overlay
                        // hidden, and no cover file is read.
                        if (data.sqlData["sphczt"] == "1")
                        {
                            this.BackgroundImage = Resources.combining;

                            tableLayoutPanel1.Visible = false;
                            lfileSize.Visible = false;
                            ltime.Visible = false;
                            bShow.Visible = false;
                            cLukeTypeLabel1.Visible = false;
                        }
                        else
                        {

                            string wkfmfile = System.IO.Path.Combine(data.IniDir,SytaRo.Config.Current.LoginID, data.sqlData["ml"], data.data.wkfm);
                            if (System.IO.File.Exists(wkfmfile))
                            {
                                this.BackgroundImage = ImageOpt.ReadImgFile(wkfmfile) as Image;
                            }
                            else
                            {
                                if (t.fileName != null)
                                {
                                    this.BackgroundImage = EvreDor.VideoOpter.GetVideoImg(t.fileName);
                                    if (this.BackgroundImage != null)
                                        this.BackgroundImage.Save(wkfmfile);
                                }
                                else
                                {
                                    this.BackgroundImage = null;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        if (t.fileName != null)
                        {
                            this.BackgroundImage = EvreDor.VideoOpter.GetVideoImg(t.fileName);
                            if (this.BackgroundImage != null)
                            {
                                t.CreateWkfm();
                                string wkfmfile = System.IO.Path.Combine(data.IniDir,SytaRo.Config.Current.LoginID, data.sqlData["ml"], data.data.wkfm);
                                this.BackgroundImage.Save(wkfmfile);
                            }
                        }
                        else
                        {
                            this.BackgroundImage = null;
                        }
                    }
                    // Only the local path gets the NoSee fallback; a cloud item keeps its current
                    // background until the download callback replaces it.
                    if (this.BackgroundImage == null)
                    {
                        this.BackgroundImage = Resources.NoSee;
                    }
                }
            }
            catch
            {
                this.BackgroundImage = Resources.NoSee;
            }

            #region  存在的yby字段，判断是否云后再赋值
            // Cloud items hide the size label. For local items, wjdx is parsed as a byte count
            // outside the try, so a non-numeric value throws to the caller.
            if (!data.isLocal)
            {
                lfileSize.Visible = false;
            }
            else
            {
                lfileSize.Visible = true;
                var tempd = data.sqlData;
                if (tempd["wjdx"] != "")
                {
                    lfileSize.Text = MathUtl.FileSize(long.Parse(tempd["wjdx"]));
                }
                else
                {
                    lfileSize.Text = "0";
                }
            }
            
            // This overload reads the duration from data.data.zsc, while the other reads sqlData
            // "zsc".
            if (data.data.zsc == "")
            {
                    ltime.Text = "0";
            }
            else
            {
                ltime.Text = MathUtl.ShowTimeMi(Convert.ToInt64(data.data.zsc));
            }
            #endregion

            chglocation();
            // Each load resets the toggle to its not-shown state; the setter already refreshes the
            // button image.
            IsShow = false;
            SureShowButton();
        }

        /// <summary>
        /// Frees the current cover. The tile then has no background until `initial` is called
        /// again.
        /// </summary>
        public void Stop()
        {
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            chglocation();
        }

        void CPicMvPrew_SizeChanged(object sender, EventArgs e)
        {
            chglocation();
        }


        string tmpfile = "";
        int loadVersion = 0;
        /// <summary>
        /// Pins the share label top-right, the size label bottom-left and the time label
        /// bottom-right, and centres the button. At the designer size of 139x86: the share label
        /// (53 wide) sits at (81, 5), the size label (12 high) at (10, 69), and the 26x28 button at
        /// (56, 29).
        /// </summary>
        void chglocation()
        {
            int margin = 5;
            this.cLukeTypeLabel1.Location = new Point(this.Width - cLukeTypeLabel1.Width - margin, margin);
            this.lfileSize.Location = new Point(2 * margin, this.Height - margin - lfileSize.Height);
            this.ltime.Location = new Point(this.Width - ltime.Width - 2 * margin, lfileSize.Location.Y);
            this.bShow.Location = new Point((this.Width - bShow.Width) / 2, (this.Height - bShow.Height) / 2);
        }

        /// <summary>
        /// Only drives which icon the button shows; setting it through `IsShow` refreshes the icon
        /// at once.
        /// </summary>
        private bool isshow = false;

        public bool IsShow
        {
            get { return isshow; }
            set
            {
                isshow = value;
                SureShowButton();
            }
        }

        private void bShow_Click(object sender, EventArgs e)
        {
            // Flips the state through the property, whose setter already refreshes the icon, so
            // the next call repeats that refresh.
            IsShow = !IsShow;
            SureShowButton();
        }

        /// <summary>
        /// Shows the M_stp image while IsShow is true and M_stt otherwise.
        /// </summary>
        private void SureShowButton()
        {
            if (IsShow)
            {
                bShow.BackgroundImage = Resources.M_stp;
            }
            else
            {
                bShow.BackgroundImage = Resources.M_stt;
            }
        }



    }
}
