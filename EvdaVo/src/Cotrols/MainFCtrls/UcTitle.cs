/*
 * Draws and drives the main window's title bar: a logo, three navigation tabs with coloured
 * underline bars, buttons for user, options, help, minimize, restore and close, and a tray icon
 * with an open/close menu. Nearly every handler first restores the window if it is hidden in the
 * tray (NotifyIcon visible) and ignores the request while Protocol.RecordCom.IsRecording is true.
 * Window-state changes go through CenterCtrl.Instance.FrmMain. The user popup (UserForm) is shared
 * between the mouse-enter handler, a 100 ms polling Timer and the buttons that close it. At load,
 * LblRestore_Click runs once before IsOpen becomes true, so that first call skips the
 * maximize/normal toggle.
 */
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.ApplictionHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.Contrlers;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using EvdaVo.Properties;
using EvvoZa;
using EvvoZa.alivideo;
using DalvaRel;
using DalbedexUtility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.MainFCtrls
{
    public class UcTitle : UserControl
    {
        /// <summary>
        /// Public tray icon, also used as a state flag: when Visible is true the main window has
        /// been hidden to the tray, and most handlers call NotifyIcon_MouseDoubleClick to bring it
        /// back before doing anything else.
        /// </summary>
        public NotifyIcon NotifyIcon;

        public UcTitle()
        {
            InitializeComponent();

            //窗体开启双缓冲
            DoubleBuffered = true;
            // UserPaint plus AllPaintingInWmPaint plus OptimizedDoubleBuffer paints the control in
            // one buffered WM_PAINT pass; UpdateStyles applies the flags to the existing handle.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();

            // The starting underline target is the record tab; drawPtSel.Y holds the label's
            // width, not a vertical coordinate, here and in LblMenu_Click.
            drawPtSel.X = lblRecord.Location.X;
            drawPtSel.Y = lblRecord.Width;

            // These handlers are attached here rather than in InitializeComponent; LblUser gets no
            // Click handler, so its popup opens on mouse-enter only.
            Load += UcTitle_Load;
            NotifyIcon.MouseUp += NotifyIcon_MouseUp;
            LblUser.MouseEnter += LblUser_MouseEnter;
        }

        /// <summary>
        /// 加载用户界面语言
        /// </summary>
        internal void LoadUILanguage()
        {
            // Each caption is looked up by a fixed key in the language currently set in
            // NormalConfig, so calling this again after a language change relabels the tabs.
            lblRecord.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcTitle_Record", NormalConfig.Current.UILanguage);
            lblClass.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcTitle_Class", NormalConfig.Current.UILanguage);
            lblSync.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcTitle_Sync", NormalConfig.Current.UILanguage);
        }

        /// <summary>
        /// 加载当前微课制式样式
        /// </summary>
        internal void LoadStyle(ViewBusinessModel e_dalbedex = ViewBusinessModel.RecordMainView)
        {
            // Only RecordMainView is handled; any other value leaves the underline bars and tab
            // colours as they are.
            switch (e_dalbedex)
            {
                case ViewBusinessModel.RecordMainView://打开的是摄像主页
                    pictureBox1.BackColor = GLobalRecord.SelectColor;
                    pictureBox2.BackColor = Color.Transparent;
                    pictureBox3.BackColor = Color.Transparent;
                    //
                    lblRecord.ForeColor = GLobalRecord.SelectColor;
                    lblClass.ForeColor = GLobalRecord.NormalColor;
                    lblSync.ForeColor = GLobalRecord.NormalColor;
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so UcTitle_Load (with its LblRestore_Click call) finishes
            // before the avatar is fetched below.
            base.OnLoad(e);
            
            GetPicture();

            // The subscription is made only if the main form already exists when this control
            // loads; otherwise the restore icon is not kept in step with visibility changes.
            if (CenterCtrl.Instance.FrmMain != null)
                CenterCtrl.Instance.FrmMain.VisibleChanged += FrmMain_VisibleChanged;

            CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the window and its children bottom-to-top
                // through an off-screen buffer, which cuts flicker from the overlapping title-bar
                // children.
                const int WS_EX_COMPOSITED = 0x02000000;
                const int WS_MINIMIZEBOX = 0x20000;

                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                cp.Style |= WS_MINIMIZEBOX;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_ERASEBKGND = 0x0014;

            // Dropping WM_ERASEBKGND skips the background erase; with AllPaintingInWmPaint set,
            // all drawing happens in WM_PAINT, so erasing first would only cause a flash.
            if (m.Msg == WM_ERASEBKGND)
            {
                return;
            }

            base.WndProc(ref m);
        }

        #region Fields

        #region Property

        /// <summary>
        /// 界面是否打开
        /// </summary>
        private bool IsOpen { get; set; } = false;

        #endregion

        /// <summary>
        /// 绘图向量
        /// </summary>
        private Point drawPtSel = new Point();

        /// <summary>
        /// 定时器
        /// </summary>
        private Timer Timer { get; set; } = new Timer();

        #endregion

        #region Action

        private void UcTitle_Load(object sender, EventArgs e)
        {
            TopMouseMove topMouseMove = new TopMouseMove(TlpTitle);

            // IsOpen is still false here, so this call only closes any popup, leaves the tray,
            // focuses the logo and refreshes; setting IsOpen afterwards enables the
            // maximize/normal toggle for later clicks.
            LblRestore_Click(null, null);
            IsOpen = true;

            // The direct cast assumes the grandparent is a Form and throws InvalidCastException
            // otherwise; its size and move events are used to pull the window back out of the
            // tray.
            Form form = (Form)Parent.Parent;
            form.SizeChanged += FrmMain_MinimumSizeChanged;
            form.LocationChanged += FrmMain_LocationChanged;
        }

        /// <summary>
        /// The popup is only hidden, not closed, so the same FrmUser instance is reused on the next
        /// mouse-enter.
        /// </summary>
        private void UcTitle_LostFocus(object sender, EventArgs e)
        {
            if (UserForm != null)
            {
                UserForm.Visible = false;
                Timer.Stop();
            }
        }

        private void UcTitle_Refresh(object sender, EventArgs e)
        {
            // Marshals to the UI thread and then re-enters itself; sender must be a Form or the
            // cast below throws.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { UcTitle_Refresh(sender, e); }));
            }
            else
            {
                Form form = (Form)sender;
                form.Refresh();
            }
        }

        /// <summary>
        /// Shared by the three tab labels; each label's Tag ("0", "1", "2") selects the view.
        /// Example: clicking lblClass (Tag "1") highlights its text, lights pictureBox2 and asks
        /// CenterCtrl to show view 1. Nothing happens while recording.
        /// </summary>
        private void LblMenu_Click(object sender, EventArgs e)
        {
            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);

            if (!Protocol.RecordCom.IsRecording)
            {
                ColorClear();
                Label lbl = (Label)sender;
                lbl.ForeColor = GLobalRecord.SelectColor;

                drawPtSel.X = lbl.Location.X;
                drawPtSel.Y = lbl.Width;
                TlpTitle.Invalidate();

                // The tag is compared with the enum value for the record view; index 1 selects the
                // second bar, and every other value, including 2, selects the third.
                int index = Convert.ToInt32(lbl.Tag);
                if (index == (int)ViewBusinessModel.RecordMainView)
                {//微课录制
                    pictureBox1.BackColor = GLobalRecord.SelectColor;
                    pictureBox2.BackColor = Color.Transparent;
                    pictureBox3.BackColor = Color.Transparent;
                }
                else if (index == 1)
                {//我的微课
                    pictureBox1.BackColor = Color.Transparent;
                    pictureBox2.BackColor = GLobalRecord.SelectColor;
                    pictureBox3.BackColor = Color.Transparent;
                }
                else
                {//微课同步
                    pictureBox1.BackColor = Color.Transparent;
                    pictureBox2.BackColor = Color.Transparent;
                    pictureBox3.BackColor = GLobalRecord.SelectColor;
                }
                if (index == 1)
                {
                    CenterCtrl.Instance.ViewController((ViewBusinessModel)Convert.ToInt32(lbl.Tag), SubViewModel_Operation.SubView_DrawingPalette_Initial);
                }
                else
                {
                    CenterCtrl.Instance.ViewController((ViewBusinessModel)Convert.ToInt32(lbl.Tag), SubViewModel_Operation.SubView_DrawingPalette_Initial);
                }
            }
        }

        /// <summary>
        /// 用户信息
        /// </summary>
        private USGetUserInfo_Data UserInfo { get; set; } = new USGetUserInfo_Data();

        /// <summary>
        /// 用户界面
        /// </summary>
        private FrmUser UserForm { get; set; } = null;

        private void LblUser_MouseEnter(object sender, EventArgs e)
        {
            // The popup is created lazily, owned by the main form so it stays above it, and
            // centred under LblUser. Example: LblUser at X 629, width 23, popup width 200 gives
            // 629 + 11 - 100 = 540, then PointToScreen. LblUser's location is relative to
            // TlpTitle, which sits at (0,0) with no margin, so it matches this control's
            // coordinates.
            Invoke(new Action(() =>
            {
                if (NotifyIcon.Visible)
                    NotifyIcon_MouseDoubleClick(null, null);
                if (!Protocol.RecordCom.IsRecording)
                {
                    Form form = (Form)(Parent.Parent);
                    if (UserForm == null)
                        UserForm = new FrmUser();
                    UserForm.Owner = form;
                    UserForm.Show();
                    UserForm.Location = PointToScreen(new Point(LblUser.Location.X + LblUser.Size.Width / 2 - UserForm.Size.Width / 2, LblUser.Location.Y + LblUser.Height));

                    LostFocus += UcTitle_LostFocus;

                    // The timer polls the cursor every 100 ms (see Timer_Tick) to hide the popup
                    // once the mouse leaves it.
                    Timer.Interval = 100;
                    Timer.Tick += Timer_Tick;
                    Timer.Start();
                }
            }));
        }

        private void LblHelp_Click(object sender, EventArgs e)
        {
            if(!Protocol.RecordCom.IsRecording)
            {
                // The URL is the server's teacherWeb base plus "help" with region and language
                // query values from NormalConfig, e.g. base + "help?region=R&language=L".
                string url = string.Concat(SeverGlobal.Current["teacherWeb"], "help",
                    "?region=", NormalConfig.Current.BusinessDistrict,
                    "&language=", NormalConfig.Current.UILanguage);

                ProcessStartInfo start = new ProcessStartInfo(url);

                // The link opens in an outside process, and the main window is then minimized so
                // the help page is in front.
                Process.Start(start);

                if (CenterCtrl.Instance.FrmMain != null)
                    CenterCtrl.Instance.FrmMain.WindowState = FormWindowState.Minimized;
            }
        }

        private void LblMin_Click(object sender, EventArgs e)
        {
            if (UserForm != null)
            {
                // The main form is activated before the popup closes so focus goes back to the
                // owner window.
                CenterCtrl.Instance.FrmMain.Activate();
                UserForm.Close();
                UserForm = null;
            }

            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);

            if (Parent != null && Parent.Parent != null)
            {
                Form Form = Parent.Parent as Form;
                Form.Invoke(new Action(() =>
                {
                    // The client rectangle is saved globally before minimizing, while it still has
                    // the normal-state size.
                    GLobalMsg.ClientRect = Form.ClientRectangle;
                    Form.WindowState = FormWindowState.Minimized;
                    CenterCtrl.Instance.FrmMain.FormState = FormStyle.Minimized;
                }));
                /*修复关闭后再打开鼠标点击无响应问题*/
                PicLogo.Focus();
            }
        }

        private void LblRestore_Click(object sender, EventArgs e)
        {
            if (UserForm != null)
            {
                CenterCtrl.Instance.FrmMain.Activate();
                UserForm.Close();
                UserForm = null;
            }

            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);

            // Nothing is toggled unless the control has loaded (IsOpen) and no recording is
            // running. From Normal it goes to MaxMax in the record sub-view, otherwise Maximized,
            // and shows the mid icon; from any other state it goes back to Normal with mid2.
            if (Parent != null && Parent.Parent != null)
            {
                Invoke(new Action(() =>
                {
                    if (CenterCtrl.Instance.FrmMain != null)
                    {
                        if (IsOpen)
                        {
                            if (!Protocol.RecordCom.IsRecording)
                            {
                                if (CenterCtrl.Instance.FrmMain.FormState == FormStyle.Normal)
                                {
                                    if (CenterCtrl.Instance.CurBusiness == ViewBusinessModel.RecordSubView)
                                    {
                                        //如果是微课录制
                                        CenterCtrl.Instance.FrmMain.FormState = FormStyle.MaxMax;
                                    }
                                    else
                                    {
                                        CenterCtrl.Instance.FrmMain.FormState = FormStyle.Maximized;
                                    }

                                    LblRestore.BackgroundImage = Resources.mid;
                                }
                                else
                                {
                                    LblRestore.BackgroundImage = Resources.mid2;
                                    CenterCtrl.Instance.FrmMain.FormState = FormStyle.Normal;
                                }
                                CenterCtrl.Instance.FrmMain.Refresh();
                            }
                        }

                        PicLogo.Focus();
                        Refresh();
                    }
                }));
            }
        }

        private void LblClose_Click(object sender, EventArgs e)
        {
            if (UserForm != null)
            {
                CenterCtrl.Instance.FrmMain.Activate();
                UserForm.Close();
                UserForm = null;
            }

            if (Parent != null && Parent.Parent != null)
            {
                Invoke(new Action(() =>
                {
                    // While recording, closing only shows the exit prompt. Otherwise the window
                    // either hides to the tray (if IsMinimizeToNotify), shows the exit
                    // confirmation (if IsExitShowBox), or disposes the tray icon and exits at
                    // once.
                    if (Protocol.RecordCom.IsRecording)
                    {
                        UcExitForm uc = new UcExitForm();
                        MsgCtrl.Current.Show(uc, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                    }
                    else
                    {
                        if (NormalConfig.Current.IsMinimizeToNotify)
                        {
                            // Hiding to the tray sets the global IsNotify flag, shows the icon and
                            // hides the main form; the subtitle window is hidden too in the record
                            // sub-view, since it is a separate window.
                            ProjectVariables.IsNotify = true;
                            NotifyIcon.Visible = true;
                            TaskBarUtil.SaveIcon();
                            CenterCtrl.Instance.FrmMain.Hide();
                            if (CenterCtrl.Instance.CurBusiness == ViewBusinessModel.RecordSubView)
                            {
                                FrmSubtitle.Instance.Visible = false;
                            }
                        }
                        else
                        {
                            NotifyIcon.Visible = false;

                            if (NormalConfig.Current.IsExitShowBox)
                            {//关闭时提示
                                UcExitAppliction uc = new UcExitAppliction();
                                MsgCtrl.Current.IsMicRecClose = false;
                                MsgCtrl.Current.ShowClose(uc, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                            }
                            else
                            {
                                NotifyIcon.Dispose();
                                CenterCtrl.Instance.FrmMain.Close();
                                WindowAPI.ApplictionExit();
                            }
                        }
                    }
                }));
            }
        }

        private void LblOptions_Click(object sender, EventArgs e)
        {

            if (UserForm != null)
            {
                CenterCtrl.Instance.FrmMain.Activate();
                UserForm.Close();
                UserForm = null;
            }

            // ShowNoTop opens the settings panel over the main form's bounds without keeping it
            // topmost.
            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);
            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);

            if (!Protocol.RecordCom.IsRecording)
            {
                if (CenterCtrl.Instance.FrmMain != null)
                {
                    FrmMain frmMain = CenterCtrl.Instance.FrmMain;
                    MsgCtrl.Current.ShowNoTop(new UcConfig(), frmMain, frmMain.Bounds);
                    PicLogo.Focus();
                }
            }
        }

        private void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores from the tray on the UI thread: hides the tray icon, removes the taskbar
            // icon entry and shows the main form.
            Invoke(new Action(() =>
            {
                NotifyIcon.Visible = false;
                TaskBarUtil.DeleteIcon();
                if (CenterCtrl.Instance.FrmMain != null)
                {
                    CenterCtrl.Instance.FrmMain.Show();
                    /*修改 最大化导致截图弹框小的问题*/
                    CenterCtrl.Instance.FrmMain.Size = new Size(CenterCtrl.Instance.FrmMain.Size.Width + 1, CenterCtrl.Instance.FrmMain.Size.Height + 1);
                    // Assigning FormState its own value runs its setter again with the current
                    // state after the size change above.
                    CenterCtrl.Instance.FrmMain.FormState = CenterCtrl.Instance.FrmMain.FormState;
                }
            }));
        }

        private void NotifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            // A left-button release restores at once; other buttons are left to the tray icon's
            // context menu.
            if (e.Button == MouseButtons.Left)
                NotifyIcon_MouseDoubleClick(sender, null);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (UserForm != null)
            {
                Point point = Cursor.Position;
                // The hit area is the popup's bounds stretched upward by LblUser's height, so
                // moving from the button down into the popup keeps it open. Example: popup at
                // (540,80) of 200x150 with a 24 px button gives a rectangle from y 56 to 230.
                Rectangle rect = new Rectangle(UserForm.Bounds.Left, UserForm.Bounds.Top - LblUser.Height, UserForm.Bounds.Width, UserForm.Bounds.Height + LblUser.Height);
                if (!rect.Contains(point))
                {
                    UserForm.Visible = false;
                    Timer.Stop();
                }
            }
            else
            {
                // With no popup left (closed by a button handler) the timer just stops itself.
                Timer.Stop();
            }
        }

        private void TmsiOpen_Click(object sender, EventArgs e)
        {
            // In the record sub-view the subtitle window is hidden before the main window comes
            // back from the tray.
            if (CenterCtrl.Instance.CurBusiness == ViewBusinessModel.RecordSubView)
            {
                FrmSubtitle.Instance.Visible = false;
            }
            NotifyIcon_MouseDoubleClick(sender, null);
        }

        private void TmsiClose_Click(object sender, EventArgs e)
        {
            if (Parent != null && Parent.Parent != null)
            {
                // Exits straight from the tray menu, without the confirmation dialog or the
                // recording check that LblClose_Click applies.
                TaskBarUtil.DeleteIcon();
                Form form = Parent.Parent as Form;
                NotifyIcon.Dispose();
                form.Close();
                WindowAPI.ApplictionExit();
            }
        }

        #endregion

        #region Method

        private void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            if (CenterCtrl.Instance.FrmMain.Visible)
            {
                // Keeps the restore button's icon matched to the state: mid2 when Normal, mid for
                // any maximized state, as in LblRestore_Click.
                LblRestore.BackgroundImage = CenterCtrl.Instance.FrmMain.FormState == FormStyle.Normal ? Resources.mid2 : Resources.mid;
            }
        }

        private void FrmMain_LocationChanged(object sender, EventArgs e)
        {
            // Any move of the main window while it is hidden to the tray brings it back first.
            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);

            PicLogo.Focus();
        }

        private void FrmMain_MinimumSizeChanged(object sender, EventArgs e)
        {
            // A resize likewise restores from the tray, then repaints the main form.
            if (NotifyIcon.Visible)
                NotifyIcon_MouseDoubleClick(null, null);

            if (CenterCtrl.Instance.FrmMain != null)
            {
                FrmMain frmMain = CenterCtrl.Instance.FrmMain;
                frmMain.Refresh();
                frmMain.Refresh();
            }

            PicLogo.Focus();
        }

        #region ininMethod

        /// <summary>
        /// Resets all three tabs to the normal colour so LblMenu_Click can highlight just the
        /// clicked one.
        /// </summary>
        private void ColorClear()
        {
            lblRecord.ForeColor = EvdaVo.Global.GLobalRecord.NormalColor;
            lblClass.ForeColor = EvdaVo.Global.GLobalRecord.NormalColor;
            lblSync.ForeColor = EvdaVo.Global.GLobalRecord.NormalColor;
        }

        /// <summary>
        /// 设置用户头像
        /// </summary>
        private void GetPicture()
        {
            UserInfo = UserInfoHelper.UserInfo;
            if (UserInfo != null)
            {
                // An empty picture name or the svg default falls back to the png default before
                // the download.
                string picture = "defaultPic.png";
                if (UserInfo.picture != "" && UserInfo.picture != "defaultPic.svg")
                {
                    picture = UserInfo.picture;
                }
                // The Action is invoked directly, so the download runs on the calling (UI) thread
                // during OnLoad and blocks it until done.
                new Action(() =>
                {
                    // The image is downloaded to tmp.png in the startup folder; a null result
                    // means no avatar and falls back to the bundled user icon at 25x25.
                    LblUser.BackgroundImage = new AliFIleUpLoadHelper().DownloadImg(AliData.GetDownload(picture, Path.Combine(System.Windows.Forms.Application.StartupPath, "tmp.png")));
                    if (LblUser.BackgroundImage == null)
                        LblUser.BackgroundImage = ImageOpt.ResizeBitmap(Resources.user, 25, 25);
                    else
                    {
                        Image image = LblUser.BackgroundImage;
                        // Any downloaded avatar is redrawn into a 30x30 bitmap with high-quality
                        // smoothing, stretching without keeping aspect (a 120x80 image ends up
                        // 30x30); the downloaded image is then disposed and replaced.
                        Bitmap newImg = new Bitmap(30, 30);
                        Graphics g = Graphics.FromImage(newImg);//建立新的画布
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;//使绘图质量最高，即消除锯齿
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        g.DrawImage(image, new System.Drawing.Rectangle(0, 0, 30, 30), new System.Drawing.Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                        g.Dispose();
                        LblUser.BackgroundImage.Dispose();
                        LblUser.BackgroundImage = newImg;
                    }
                    LblUser.Refresh();
                }).Invoke();
            }
        }

        #endregion

        #endregion

        #region Designer

        private ContextMenuStrip CmsNotify;
        private ToolStripMenuItem TmsiOpen;
        private ToolStripMenuItem TmsiClose;
        private Button LblHelp;
        public PictureBox PicLogo;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        public Button LblMin;
        public Button LblRestore;
        private Button LblClose;
        private Button LblOptions;
        private Button LblUser;
        private Label lblSync;
        private Label lblClass;
        private Label lblRecord;
        private TableLayoutPanel TlpTitle;

        /// <summary>
        /// Owns the NotifyIcon and its context menu, which were created with this container, so
        /// Dispose below releases them.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TlpTitle has 22 columns and 2 rows. The tabs sit in row 0 at columns 4, 6 and 8 and
        /// their 4 px underline bars in the 8 px row 1 of the same columns. Column 9 takes 100% of
        /// the leftover width, pushing the user, options, help, minimize, restore and close buttons
        /// (columns 10 to 20) to the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcTitle));
            NotifyIcon = new NotifyIcon(components);
            CmsNotify = new ContextMenuStrip(components);
            TmsiOpen = new ToolStripMenuItem();
            TmsiClose = new ToolStripMenuItem();
            LblHelp = new Button();
            PicLogo = new PictureBox();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox3 = new PictureBox();
            LblMin = new Button();
            LblRestore = new Button();
            LblClose = new Button();
            LblOptions = new Button();
            LblUser = new Button();
            lblSync = new Label();
            lblClass = new Label();
            lblRecord = new Label();
            TlpTitle = new TableLayoutPanel();
            CmsNotify.SuspendLayout();
            ((ISupportInitialize)PicLogo).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)pictureBox3).BeginInit();
            TlpTitle.SuspendLayout();
            SuspendLayout();
            //
            // NotifyIcon
            //
            NotifyIcon.ContextMenuStrip = CmsNotify;
            NotifyIcon.Icon = (Icon)resources.GetObject("NotifyIcon.Icon");
            NotifyIcon.Text = "微课助手";
            NotifyIcon.MouseDoubleClick += new MouseEventHandler(NotifyIcon_MouseDoubleClick);
            //
            // CmsNotify
            //
            CmsNotify.Items.AddRange(new ToolStripItem[] { TmsiOpen, TmsiClose });
            CmsNotify.Name = "contextMenuStrip1";
            CmsNotify.Size = new Size(101, 48);
            //
            // TmsiOpen
            //
            TmsiOpen.Name = "TmsiOpen";
            TmsiOpen.Size = new Size(100, 22);
            TmsiOpen.Text = "打开";
            TmsiOpen.Click += new EventHandler(TmsiOpen_Click);
            //
            // TmsiClose
            //
            TmsiClose.Image = Resources.Shutoff;
            TmsiClose.Name = "TmsiClose";
            TmsiClose.Size = new Size(100, 22);
            TmsiClose.Text = "关闭";
            TmsiClose.Click += new EventHandler(TmsiClose_Click);
            //
            // LblHelp
            //
            LblHelp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblHelp.BackColor = Color.Transparent;
            LblHelp.BackgroundImage = Resources.jieshi1;
            LblHelp.BackgroundImageLayout = ImageLayout.Center;
            LblHelp.FlatAppearance.BorderSize = 0;
            LblHelp.FlatStyle = FlatStyle.Flat;
            LblHelp.Font = new Font("微软雅黑", 12F);
            LblHelp.ForeColor = Color.White;
            LblHelp.Location = new Point(727, 16);
            LblHelp.Margin = new Padding(2);
            LblHelp.Name = "LblHelp";
            LblHelp.Size = new Size(23, 24);
            LblHelp.TabIndex = 13;
            LblHelp.UseVisualStyleBackColor = false;
            LblHelp.Click += new EventHandler(LblHelp_Click);
            //
            // PicLogo
            //
            PicLogo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            PicLogo.Image = Resources.Lukefont1;
            PicLogo.Location = new Point(32, 14);
            PicLogo.Margin = new Padding(2);
            PicLogo.Name = "PicLogo";
            PicLogo.Size = new Size(84, 28);
            PicLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            PicLogo.TabIndex = 9;
            PicLogo.TabStop = false;
            //
            // pictureBox1
            //
            pictureBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BackColor = Color.FromArgb(255, 218, 96);
            pictureBox1.Location = new Point(216, 60);
            pictureBox1.Margin = new Padding(0, 4, 0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(120, 4);
            pictureBox1.TabIndex = 10;
            pictureBox1.TabStop = false;
            //
            // pictureBox2
            //
            pictureBox2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBox2.Location = new Point(356, 60);
            pictureBox2.Margin = new Padding(0, 4, 0, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(120, 4);
            pictureBox2.TabIndex = 11;
            pictureBox2.TabStop = false;
            //
            // pictureBox3
            //
            pictureBox3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBox3.Location = new Point(496, 60);
            pictureBox3.Margin = new Padding(0, 4, 0, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(120, 4);
            pictureBox3.TabIndex = 12;
            pictureBox3.TabStop = false;
            //
            // LblMin
            //
            LblMin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblMin.BackColor = Color.Transparent;
            LblMin.BackgroundImage = Resources.min1;
            LblMin.BackgroundImageLayout = ImageLayout.Center;
            LblMin.FlatAppearance.BorderSize = 0;
            LblMin.FlatStyle = FlatStyle.Flat;
            LblMin.Font = new Font("微软雅黑", 12F);
            LblMin.ForeColor = Color.White;
            LblMin.Location = new Point(776, 16);
            LblMin.Margin = new Padding(2);
            LblMin.Name = "LblMin";
            LblMin.Size = new Size(18, 24);
            LblMin.TabIndex = 7;
            LblMin.UseVisualStyleBackColor = false;
            LblMin.Click += new EventHandler(LblMin_Click);
            //
            // LblRestore
            //
            LblRestore.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblRestore.BackColor = Color.Transparent;
            LblRestore.BackgroundImage = Resources.mid;
            LblRestore.BackgroundImageLayout = ImageLayout.Center;
            LblRestore.FlatAppearance.BorderSize = 0;
            LblRestore.FlatStyle = FlatStyle.Flat;
            LblRestore.Font = new Font("微软雅黑", 12F);
            LblRestore.ForeColor = Color.White;
            LblRestore.Location = new Point(813, 16);
            LblRestore.Margin = new Padding(2);
            LblRestore.Name = "LblRestore";
            LblRestore.Size = new Size(18, 24);
            LblRestore.TabIndex = 7;
            LblRestore.UseVisualStyleBackColor = false;
            LblRestore.Click += new EventHandler(LblRestore_Click);
            //
            // LblClose
            //
            LblClose.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblClose.BackColor = Color.Transparent;
            LblClose.BackgroundImage = Resources.max;
            LblClose.BackgroundImageLayout = ImageLayout.Center;
            LblClose.FlatAppearance.BorderSize = 0;
            LblClose.FlatStyle = FlatStyle.Flat;
            LblClose.Font = new Font("微软雅黑", 12F);
            LblClose.ForeColor = Color.White;
            LblClose.Location = new Point(850, 16);
            LblClose.Margin = new Padding(2);
            LblClose.Name = "LblClose";
            LblClose.Size = new Size(18, 24);
            LblClose.TabIndex = 7;
            LblClose.UseVisualStyleBackColor = false;
            LblClose.Click += new EventHandler(LblClose_Click);
            //
            // LblOptions
            //
            LblOptions.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblOptions.BackColor = Color.Transparent;
            LblOptions.BackgroundImage = Resources.setting;
            LblOptions.BackgroundImageLayout = ImageLayout.Center;
            LblOptions.FlatAppearance.BorderSize = 0;
            LblOptions.FlatStyle = FlatStyle.Flat;
            LblOptions.Font = new Font("微软雅黑", 12F);
            LblOptions.ForeColor = Color.White;
            LblOptions.Location = new Point(678, 16);
            LblOptions.Margin = new Padding(2);
            LblOptions.Name = "LblOptions";
            LblOptions.Size = new Size(23, 24);
            LblOptions.TabIndex = 6;
            LblOptions.UseVisualStyleBackColor = false;
            LblOptions.Click += new EventHandler(LblOptions_Click);
            //
            // LblUser
            //
            LblUser.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblUser.BackColor = Color.Transparent;
            LblUser.BackgroundImage = Resources.user;
            LblUser.BackgroundImageLayout = ImageLayout.Stretch;
            LblUser.FlatAppearance.BorderSize = 0;
            LblUser.FlatStyle = FlatStyle.Flat;
            LblUser.Font = new Font("微软雅黑", 12F);
            LblUser.ForeColor = Color.White;
            LblUser.Location = new Point(629, 16);
            LblUser.Margin = new Padding(2);
            LblUser.Name = "LblUser";
            LblUser.Size = new Size(23, 24);
            LblUser.TabIndex = 5;
            LblUser.UseVisualStyleBackColor = false;
            //
            // lblSync
            //
            lblSync.AutoSize = true;
            lblSync.Dock = DockStyle.Fill;
            lblSync.FlatStyle = FlatStyle.Flat;
            lblSync.Font = new Font("微软雅黑", 13F);
            lblSync.ForeColor = Color.White;
            lblSync.Location = new Point(498, 0);
            lblSync.Margin = new Padding(2, 0, 2, 0);
            lblSync.Name = "lblSync";
            lblSync.Size = new Size(116, 56);
            lblSync.TabIndex = 2;
            lblSync.Tag = "2";
            lblSync.Text = "微课同步";
            lblSync.TextAlign = ContentAlignment.MiddleCenter;
            lblSync.Click += new EventHandler(LblMenu_Click);
            //
            // lblClass
            //
            lblClass.AutoSize = true;
            lblClass.Dock = DockStyle.Fill;
            lblClass.FlatStyle = FlatStyle.Flat;
            lblClass.Font = new Font("微软雅黑", 13F);
            lblClass.ForeColor = Color.White;
            lblClass.Location = new Point(358, 0);
            lblClass.Margin = new Padding(2, 0, 2, 0);
            lblClass.Name = "lblClass";
            lblClass.Size = new Size(116, 56);
            lblClass.TabIndex = 1;
            lblClass.Tag = "1";
            lblClass.Text = "我的微课";
            lblClass.TextAlign = ContentAlignment.MiddleCenter;
            lblClass.Click += new EventHandler(LblMenu_Click);
            //
            // lblRecord
            //
            lblRecord.AutoSize = true;
            lblRecord.Dock = DockStyle.Fill;
            lblRecord.FlatStyle = FlatStyle.Flat;
            lblRecord.Font = new Font("微软雅黑", 13F);
            lblRecord.ForeColor = Color.FromArgb(255, 218, 96);
            lblRecord.Location = new Point(218, 0);
            lblRecord.Margin = new Padding(2, 0, 2, 0);
            lblRecord.Name = "lblRecord";
            lblRecord.Size = new Size(116, 56);
            lblRecord.TabIndex = 0;
            lblRecord.Tag = "0";
            lblRecord.Text = "微课录制";
            lblRecord.TextAlign = ContentAlignment.MiddleCenter;
            lblRecord.Click += new EventHandler(LblMenu_Click);
            //
            // TlpTitle
            //
            TlpTitle.BackColor = Color.FromArgb(16, 129, 255);
            TlpTitle.ColumnCount = 22;
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            TlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            TlpTitle.Controls.Add(lblRecord, 4, 0);
            TlpTitle.Controls.Add(lblClass, 6, 0);
            TlpTitle.Controls.Add(lblSync, 8, 0);
            TlpTitle.Controls.Add(LblUser, 10, 0);
            TlpTitle.Controls.Add(LblOptions, 12, 0);
            TlpTitle.Controls.Add(LblClose, 20, 0);
            TlpTitle.Controls.Add(LblRestore, 18, 0);
            TlpTitle.Controls.Add(LblMin, 16, 0);
            TlpTitle.Controls.Add(pictureBox3, 8, 1);
            TlpTitle.Controls.Add(pictureBox2, 6, 1);
            TlpTitle.Controls.Add(pictureBox1, 4, 1);
            TlpTitle.Controls.Add(PicLogo, 1, 0);
            TlpTitle.Controls.Add(LblHelp, 14, 0);
            TlpTitle.Dock = DockStyle.Fill;
            TlpTitle.Location = new Point(0, 0);
            TlpTitle.Margin = new Padding(0);
            TlpTitle.Name = "TlpTitle";
            TlpTitle.RowCount = 2;
            TlpTitle.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TlpTitle.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            TlpTitle.Size = new Size(900, 64);
            TlpTitle.TabIndex = 0;
            //
            // UcTitle
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(16, 129, 255);
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(TlpTitle);
            DoubleBuffered = true;
            Margin = new Padding(2);
            Name = "UcTitle";
            Size = new Size(900, 64);
            CmsNotify.ResumeLayout(false);
            ((ISupportInitialize)PicLogo).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)pictureBox3).EndInit();
            TlpTitle.ResumeLayout(false);
            TlpTitle.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}
