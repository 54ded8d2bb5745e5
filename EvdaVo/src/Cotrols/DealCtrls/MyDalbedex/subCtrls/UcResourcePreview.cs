/*
 * Renders one resource as a tile with a cover image, a bottom strip holding the file size and a
 * tag (play time or a localized type name), and a centred play button. The first Initial handles
 * two kinds of rows. For remote rows, the cover is downloaded in a background delegate and handed
 * back with Invoke. For local rows, the cover is read from a cached file, or grabbed from the
 * video and saved to that cache path. The second Initial works only from the local cache, takes
 * its play time from SQLData, and lets a PicOption hide labels. Both fall back to NoSee when no
 * cover is found, and Stop disposes the current image.
 */
using EvreDor;
using MibeRa.CoreHelper.SoftwareHelper;
using MibeRa.CoreHelper.UIHelper;
using DalbedexCommon;
using SytaRo;
using EvdaVo.CoreHelper.UIHelper;
using EvvoZa.alivideo;
using DalbedexUtility;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    public partial class UcResourcePreview : UserControl
    {
        bool isShow = false;

        /// <summary>
        /// Each tile gets its own file in the startup folder, so concurrent downloads do not
        /// collide; it is deleted once the image is read.
        /// </summary>
        private string Tmpfile { get; set; } = string.Empty;

        /// <summary>
        /// The setter keeps the play button icon in step with the flag.
        /// </summary>
        public bool IsShow
        {
            get { return isShow; }
            set
            {
                isShow = value;
                ChangeBtnPlayBackgroundImage();
            }
        }
        public UcResourcePreview()
        {
            InitializeComponent();
            this.SizeChanged += new EventHandler(CPicMvPrew_SizeChanged);
            Tmpfile = Path.Combine(Application.StartupPath, "tmp_" + Guid.NewGuid().ToString("N") + ".png");
            // The label text comes from the UI language table, and the leading spaces keep it
            // clear of the label's icon.
            LblFileSize.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcResourcePreview_FileSize", NormalConfig.Current.UILanguage);
        }
        /// <summary>
        /// 初始化数据列
        /// </summary>
        public void Initial(DalbedexModel data)
        {
            // Everything is made visible first, because an earlier call on the same tile may have
            // hidden these controls for a row whose sphczt is "1".
            TlpFileInfo.Visible = true;
            LblFileSize.Visible = true;
            LblTag.Visible = true;
            BtnPlay.Visible = true;
            try
            {
                if (!data.isLocal)
                {
                    // The delegate runs asynchronously through BeginInvoke, so Initial returns
                    // before the cover arrives. Exceptions inside the action are not caught by the
                    // surrounding try, which only covers starting it.
                    Action action = () =>
                    {
                        var img = new AliFIleUpLoadHelper().DownloadImg(AliData.GetDownload(string.IsNullOrEmpty(data.Data.wkfm) ? "wkdefault1.png" : data.Data.wkfm, Tmpfile));
                        File.Delete(Tmpfile);
                        // Invoke performs the assignment on the control's UI thread.
                        this.Invoke(new Action(() => { BackgroundImage = img; }));
                    };
                    action.BeginInvoke(null, null);
                }
                else
                {
                    // liveData is null when data.Data is not a Myluke; any use of it then throws,
                    // and the catch falls back to NoSee.
                    var liveData = data.Data as Myluke;
                    if (!string.IsNullOrEmpty(data.Data.wkfm))
                    {
                        // When sphczt is "1", the tile shows a localized resource image and hides
                        // the strip, both labels and the button; the next Initial makes them
                        // visible again.
                        if (data.SQLData["sphczt"] == "1")
                        {
                            BackgroundImage = (Image)ResourcesHelper.Instance.GetResources("UcResourcePreview_Composite", NormalConfig.Current.UILanguage);
                            TlpFileInfo.Visible = false;
                            LblFileSize.Visible = false;
                            LblTag.Visible = false;
                            BtnPlay.Visible = false;
                        }
                        else
                        {
                            // The cache path is built from MicroCourseInitialPath, the login
                            // phone, SQLData ml and wkfm. An existing file there is read;
                            // otherwise a frame taken from the video is saved there for later
                            // calls.
                            var videocoverstr = Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.Data.wkfm);
                            if (File.Exists(videocoverstr)) BackgroundImage = ImageOpt.ReadImgFile(videocoverstr);
                            else
                            {
                                if (liveData.fileName != null)
                                {
                                    BackgroundImage = ImageShop.GetVideoImg(liveData.fileName);
                                    if (BackgroundImage != null) BackgroundImage.Save(videocoverstr);
                                }
                                else
                                    this.BackgroundImage = null;
                            }
                        }
                    }
                    else
                    {
                        // When there is no cover name yet, a frame is taken from the video.
                        // CreateWkfm runs only if that succeeds, and it runs before the path is
                        // built because the path reads data.Data.wkfm, which is the same object as
                        // liveData.
                        if (liveData.fileName != null)
                        {
                            BackgroundImage = ImageShop.GetVideoImg(liveData.fileName);
                            if (BackgroundImage != null)
                            {
                                liveData.CreateWkfm();
                                var videocoverstr = Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.Data.wkfm);
                                BackgroundImage.Save(videocoverstr);
                            }
                        }
                        else
                            this.BackgroundImage = null;
                    }
                }
            }
            catch
            {
                this.BackgroundImage = null;
            }
            // Covers the catch, a missing video file name and a null frame.
            if (this.BackgroundImage == null)
                this.BackgroundImage = Properties.Resources.NoSee;
            // Remote rows hide the size. Local rows show wjdx through MathUtl.FileSize, or "0"
            // when it is empty; long.Parse is outside the try, so a non-numeric wjdx throws to the
            // caller.
            if (!data.isLocal)
                LblFileSize.Visible = false;
            else
            {
                LblFileSize.Visible = true;
                this.LblFileSize.Text = string.IsNullOrEmpty(data.SQLData["wjdx"]) ? "0" : MathUtl.FileSize(long.Parse(data.SQLData["wjdx"]));
            }
            // A zylx of "01", or a null zylx, shows the play time from zsc; "02" and "03" show
            // localized tags. Any other code leaves the tag text from the previous call or from
            // the designer.
            if (data.Data.zylx != null)
            {
                switch (data.Data.zylx)
                {
                    case "01":
                        LblTag.Text = string.IsNullOrEmpty(data.Data.zsc) ? "0" : MathUtl.GetPlayTime(Convert.ToInt32(data.Data.zsc)); break;
                    case "02":
                        LblTag.Text = DatabaseHelper.Instance.GetUILanguage("UcResourcePreview_Tag_Resource", NormalConfig.Current.UILanguage); break;
                    case "03":
                        LblTag.Text = DatabaseHelper.Instance.GetUILanguage("UcResourcePreview_Tag_Essay", NormalConfig.Current.UILanguage); break;
                    default:
                        break;
                }
            }
            else
            {
                LblTag.Text = string.IsNullOrEmpty(data.Data.zsc) ? "0" : MathUtl.GetPlayTime(Convert.ToInt32(data.Data.zsc));
            }
            SetLocation();
            IsShow = false;
            ChangeBtnPlayBackgroundImage();
        }

        public void Initial(DalbedexModel data, PicOption opt)
        {
            try
            {
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
                // The old image has already been disposed, so a null data leaves the tile with no
                // background; the NoSee fallback below is never reached.
                if (data == null) return;
                var liveData = data.Data as Myluke;
                // Uses the same cache rule as the first Initial but keyed on SQLData spfm. When
                // spfm is empty, the grabbed frame is saved under wkfm after CreateWkfm.
                if (!string.IsNullOrEmpty(data.SQLData["spfm"]))
                {
                    var videocoverstr = Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.SQLData["spfm"]);
                    if (File.Exists(videocoverstr)) BackgroundImage = ImageOpt.ReadImgFile(videocoverstr);
                    else
                    {
                        if (liveData != null && liveData.fileName != null)
                        {
                            BackgroundImage = ImageShop.GetVideoImg(liveData.fileName);
                            if (BackgroundImage != null) BackgroundImage.Save(videocoverstr);
                        }
                        else
                            this.BackgroundImage = null;
                    }
                }
                else
                {
                    if (liveData != null && liveData.fileName != null)
                    {
                        BackgroundImage = ImageShop.GetVideoImg(liveData.fileName);
                        if (BackgroundImage != null)
                        {
                            liveData.CreateWkfm();

                            var videocoverstr = Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.Data.wkfm);
                            BackgroundImage.Save(videocoverstr);
                        }
                    }
                    else
                        this.BackgroundImage = null;
                }
            }
            catch
            {
                this.BackgroundImage = null;
            }
            if (this.BackgroundImage == null)
                this.BackgroundImage = Properties.Resources.NoSee;
            // The play time here comes from SQLData zsc, not data.Data.zsc, and IsShow is not
            // reset, so the icon follows its current value.
            LblTag.Text = string.IsNullOrEmpty(data.SQLData["zsc"]) ? "0" : MathUtl.GetPlayTime(Convert.ToInt32(data.SQLData["zsc"]));
            SetLocation();
            ChangeBtnPlayBackgroundImage();
            // The options can only hide labels; a true value leaves the current visibility
            // unchanged.
            if (!opt.FilesizeVisible)
                LblFileSize.Visible = false;
            if (!opt.TimeVisible)
                LblTag.Visible = false;
        }


        /// <summary>
        /// Disposes and clears the cover. Errors are swallowed, and a second call with no image
        /// does nothing.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            catch
            {

            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        private void CPicMvPrew_SizeChanged(object sender, EventArgs e)
        {
            SetLocation();
        }

        /// <summary>
        /// Only toggles the icon through IsShow; no window is opened here.
        /// </summary>
        private void BShow_Click(object sender, EventArgs e)
        {
            IsShow = !IsShow;
            ChangeBtnPlayBackgroundImage();
        }

        private void SetLocation()
        {
            int w = 5;
            // For 139x86 with a 24-pixel-high size label and a 35-pixel-wide tag, the size label
            // goes to (10, 57), the tag to (94, 57), and the full-size button to (0, 0).
            LblFileSize.Location = new Point { X = 2 * w, Y = this.Height - w - LblFileSize.Height };
            LblTag.Location = new Point { X = this.Width - LblTag.Width - 2 * w, Y = LblFileSize.Location.Y };
            BtnPlay.Location = new Point { X = (this.Width - BtnPlay.Width) / 2, Y = (this.Height - BtnPlay.Height) / 2 };
        }

        private void ChangeBtnPlayBackgroundImage() => BtnPlay.BackgroundImage = IsShow ? Properties.Resources.M_stp : Properties.Resources.Playpause0;
    }

    #region 资源预览辅助类
    /// <summary>
    /// Read by the second Initial: a false FilesizeVisible or TimeVisible hides the matching label.
    /// </summary>
    public class PicOption
    {
        public bool FilesizeVisible { get; set; }
        public bool TimeVisible { get; set; }
        public bool ShareVisible { get; set; }
    }
    #endregion
}
