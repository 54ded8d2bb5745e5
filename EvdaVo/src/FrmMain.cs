/*
 * Hosts the main borderless window. The constructor sizes it, sets the text scale factors, adds
 * three hidden black panels, starts a background download of base info and hands the form to
 * CenterCtrl, which then swaps views through Intial, Start and ChangeFormSytle. Window layout is
 * applied only through the FormState setter, and LastWindowState keeps the last layout for
 * restoring after reactivation. OnLoad records the current screen and derives the two whiteboard
 * rectangles and the pen scale stored in GLobalRecord. WndProc intercepts activation, certain
 * five-digit wParam values, a global hotkey and minimize/restore commands to keep recording and
 * window state in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.HardwareHelper;
using ObleFen;
using EvdaVo.Global;


using EvdaVo.CoreHelper.UIHelper;

using EvdaVo.Contrlers;
using MibeRa.CoreHelper.ApplictionHelper;
using EvdaVo.Core.Model.EnumObject;
namespace EvdaVo
{
    internal class FrmMain : Form
    {
        /// <summary>
        /// Compared against the wParam of messages that reach the last branches of WndProc. A match
        /// during screen recording in the sub view is consumed there instead of reaching
        /// base.WndProc.
        /// </summary>
        private const int SC_MINIMIZE = 61472;
        private const int SC_NOMAL = 61728;
        private const int WM_ACTIVATEAPP = 28;

        public PictureBox PicTitle;
        public Cotrols.MainFCtrls.UcTitle FrmMainTitle;
        public Panel FrmMainContent;

        //步骤条的状态 
        private int fStatus = 0;
        // 最大化窗口的时候  显示的样式
        private FormStyle _formState = FormStyle.Maximized;
        /// <summary>
        /// Always equals _formState after any FormState assignment. WndProc uses it to restore the
        /// drawing-palette layout when the app is reactivated from minimized.
        /// </summary>
        private FormStyle LastWindowState { get; set; } = FormStyle.Maximized;
        /// <summary>
        /// MaxMax covers the full screen bounds, and Maximized covers only the working area. Both
        /// move the form to 0,0. Normal resizes to 1200x750 and keeps the current location.
        /// Minimized changes nothing but is still recorded.
        /// </summary>
        internal FormStyle FormState
        {
            get => _formState;
            set
            {
                _formState = value;
                LastWindowState = _formState;
                switch (_formState)
                {
                    case FormStyle.MaxMax:
                        Location = new Point(0, 0);
                        Size = ProjectVariables.CurrentScreen.Bounds.Size;
                        break;
                    case FormStyle.Maximized:
                        Location = new Point(0, 0);
                        Size = Screen.GetWorkingArea(this).Size;
                        break;
                    case FormStyle.Normal:
                        Size = new Size(1200, 750);
                        break;
                    case FormStyle.Minimized:
                        break;
                }
            }
        }


        /// <summary>
        /// Raised with the current FormState when WndProc consumes a minimize or SC_NOMAL command
        /// during screen recording.
        /// </summary>
        internal event Action<FormStyle> FrmMainWindowState;
        /// <summary>
        /// Raised with null sender and args when that command arrives while recording is in
        /// progress.
        /// </summary>
        internal event EventHandler ScreenICONClick;

        /// <summary>
        /// Created hidden in the constructor. Intial hides all three again on every view change.
        /// </summary>
        internal Panel BotPanel { get; set; } = new Panel();
        internal Panel LeftPanel { get; set; } = new Panel();
        internal Panel RightPanel { get; set; } = new Panel();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because PicTitle is used further down in the
        /// constructor.
        /// </summary>
        internal FrmMain()
        {
            Logger.SystemInfoLog("FrmMain.FrmMain()");
            InitializeComponent();
            DoubleBuffered = true;
            Location = new Point(0, 0);

            Size = Screen.GetWorkingArea(this).Size;

            TransparencyKey = ProjectVariables.FromTranColor;

            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // On OS major version 6 or later, the larger primary-screen scale is truncated to two
            // decimals (1.256 gives 125 and then 1.25), and both text scales share it. Older
            // versions fix both scales at 1.0.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                ProjectVariables.TxtScaleX = (int)(Math.Max(PrimaryScreen.ScaleY, PrimaryScreen.ScaleX) * 100) / 100.0f;
                ProjectVariables.TxtScaleY = ProjectVariables.TxtScaleX;
            }
            else
            {
                ProjectVariables.TxtScaleX = 1.0f;
                ProjectVariables.TxtScaleY = 1.0f;
            }


            BotPanel.BackColor = Color.Black;
            BotPanel.BringToFront();
            BotPanel.Visible = false;
            Controls.Add(BotPanel);

            LeftPanel.BackColor = Color.FromKnownColor(KnownColor.Black);
            LeftPanel.BringToFront();
            LeftPanel.Height = 1000;
            LeftPanel.Location = new Point(0, 40);
            LeftPanel.Width = 70;
            LeftPanel.Visible = false;
            Controls.Add(LeftPanel);


            RightPanel.BackColor = Color.FromKnownColor(KnownColor.Black);
            RightPanel.BringToFront();
            RightPanel.Visible = false;
            Controls.Add(RightPanel);

            PicTitle.Height = GLobalRecord.HeadHeight;
            Action action = () =>
            {
                UserInfoHelper.DownloadBaseInfos();
            };
            // The download runs on a thread-pool thread so construction continues. No callback or
            // EndInvoke is attached, so its completion and errors are not observed here.
            action.BeginInvoke(null, null);
            Console.WriteLine("Start Download");
            // CenterCtrl receives this form before Initial and before the first ViewController
            // call, which opens the record main view with the drawing-palette initial operation.
            CenterCtrl.Instance.FrmMain = this;
            CenterCtrl.Instance.Initial();
            CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);

            WindowAPI.SetThreadExecutionState(ExecutionFlag.System | ExecutionFlag.Display | ExecutionFlag.Continuous);/////不出现睡眠状态


        }
        /// <summary>
        /// The form is borderless, so the minimize-box style is ORed in here next to the composited
        /// extended style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var baseParams = base.CreateParams;
                baseParams.ExStyle |= 0x02000000;// WS_EX_COMPOSITED，启用双缓冲
                baseParams.Style |= 0x00020000;// WS_MINIMIZEBOX
                return baseParams;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Must be set before GetDrawPaperSize, which reads these bounds. A FormState of MaxMax
            // reads them as well.
            ProjectVariables.CurrentScreen = Screen.FromControl(this);
            // Covers the whole screen bounds anchored at 0,0, whatever the monitor's desktop
            // position.
            ProjectVariables.ScreenArea = new RECT
            {
                Width = ProjectVariables.CurrentScreen.Bounds.Width,
                Height = ProjectVariables.CurrentScreen.Bounds.Height,
                Left = 0,
                Top = 0
            };

            PrimaryScreen.SetRecordHeadHeight(ProjectVariables.CurrentScreen);

            GetDrawPaperSize();
            
            // DrawRects[0] is the whiteboard in the 1200x750 design window and DrawRects[1] is the
            // whiteboard on the screen. GetDrawPaperSize has to fill both first.
            VeldaVo.PenPaperMap penPaperMap = new VeldaVo.PenPaperMap(GLobalRecord.DrawRects[0].Size, GLobalRecord.DrawRects[1].Size);
            penPaperMap.GetMapBitmap(0);
            GLobalRecord.PenParas = penPaperMap.penPaperDrawParas;
            // Ratio of the pen scale of the design-size entry to that of the screen-size entry,
            // divided before the cast to float.
            GLobalRecord.CurWinFormScale = (float)(penPaperMap.penPaperDrawParas[0].PenSacle / penPaperMap.penPaperDrawParas[1].PenSacle);
        }
        /// <summary>
        /// Every step runs inside one try. An exception is written to the console, and base.WndProc
        /// is then skipped for that message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {            
            try
            {
                // A zero wParam on WM_ACTIVATE marks deactivation. The sync view behind
                // syncView.Target is stopped and reloaded only when the window is already
                // minimized. Failures there are ignored.
                if (m.Msg == (int)EvdaVo.CoreHelper.HardwareHelper.Win32.WindowsMessages.WM_ACTIVATE)
                    if (m.WParam == new IntPtr(0))
                    {
                        var SObj = CoreHelper.HardwareHelper.SingleObject.obj;
                        if (SObj.syncView != null)
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                var syncView = (Cotrols.DealPage.UcSyncView)SObj.syncView.Target;
                                if (syncView != null)
                                    try
                                    {
                                        syncView.Stop();
                                        syncView.Reload();
                                    }
                                    catch { }
                            }
                    }

                // Applies to any message whose wParam prints as five characters, such as 32768 or
                // 32772. For 32772 the microphone callback gets 0 while recording with the
                // microphone enabled, otherwise 1. For 32768 the microphone opens when not
                // recording, or the callback gets 2 while recording with the microphone enabled.
                if (m.WParam.ToString().Length == 5)
                    try
                    {
                        if (m.WParam == new IntPtr(32772))
                        {
                            MicrophoneHelper.Instance.MicrophoneConnectChange?.Invoke(Protocol.RecordCom.IsRecording && SytaRo.ProjectConfig.Instance.EnableMicrophone ? 0 : 1);
                        }
                        else if (m.WParam == new IntPtr(32768))
                        {
                            if (!Protocol.RecordCom.IsRecording)
                            {
                                MicrophoneHelper.Instance.Open();
                            }
                            else
                            {
                                if (SytaRo.ProjectConfig.Instance.EnableMicrophone)
                                    MicrophoneHelper.Instance.MicrophoneConnectChange?.Invoke(2);
                            }
                        }
                    }
                    catch { }
                // Global hotkey: a minimized window is restored to the Maximized layout, then
                // shown and repainted. The message still falls through to base.WndProc afterwards.
                if (m.Msg == (int)EnumSysParameters.WM_GLOBALKEY)
                {
                    Invoke(new Action(() =>
                    {
                        if (WindowState == FormWindowState.Minimized)
                        {
                            WindowState = FormWindowState.Normal;
                            FormState = FormStyle.Maximized;
                        }
                        Visible = true;
                        TopLevel = true;
                        this.Refresh();
                    }));
                }
                else
                {
                    // This message number is swallowed entirely, because the return skips
                    // base.WndProc.
                    if (m.Msg == 0x14)
                        return;
                    if (m.Msg == (int)EvdaVo.CoreHelper.HardwareHelper.Win32.WindowsMessages.WM_SHOWWINDOW)
                        Refresh();
                    else if (m.Msg == (int)CoreHelper.HardwareHelper.Win32.WindowsMessages.WM_ACTIVATEAPP)
                    {
                        // A non-zero wParam here means activation. A minimized window returns to
                        // Maximized for screen recording, or to LastWindowState for
                        // drawing-palette recording, and is repainted in either case.
                        if (WindowState == FormWindowState.Minimized && m.WParam.ToInt32() != 0)
                        {
                            if (Protocol.RecordCom.Type == Cotrols.DealCtrls.DalbedexRecorder.RecordType.ScreenRecording)
                            {
                                WindowState = FormWindowState.Normal;
                                FormState = FormStyle.Maximized;
                            }
                            else if (Protocol.RecordCom.Type == Cotrols.DealCtrls.DalbedexRecorder.RecordType.DrawingPaletteRecording)
                            {
                                WindowState = FormWindowState.Normal;
                                FormState = LastWindowState;
                            }
                            Refresh();
                        }
                    }
                    else if (m.WParam.ToInt64() == SC_MINIMIZE)
                    {
                        // The command is consumed only in the record sub view with screen
                        // recording. It raises ScreenICONClick while recording or repaints
                        // otherwise, notifies FrmMainWindowState, and returns before default
                        // processing. In other views the message passes on.
                        if (CenterCtrl.Instance.CurBusiness == ViewBusinessModel.RecordSubView)
                            if (Contrlers.DealContrls.RecordCtrl.Current.Type == Cotrols.DealCtrls.DalbedexRecorder.RecordType.ScreenRecording)
                            {
                                if (Protocol.RecordCom.IsRecording)
                                    ScreenICONClick?.Invoke(null, null);
                                else
                                    Refresh();

                                FrmMainWindowState?.Invoke(FormState);
                                return;
                            }
                    }
                    else if (m.WParam.ToInt64() == SC_NOMAL)
                    {


                        // Same handling as the SC_MINIMIZE branch, applied to the SC_NOMAL value.
                        if (CenterCtrl.Instance.CurBusiness == ViewBusinessModel.RecordSubView)
                            if (Contrlers.DealContrls.RecordCtrl.Current.Type == Cotrols.DealCtrls.DalbedexRecorder.RecordType.ScreenRecording)
                            {
                                if (Protocol.RecordCom.IsRecording)
                                    ScreenICONClick?.Invoke(null, null);
                                else
                                    Refresh();
                                FrmMainWindowState?.Invoke(FormState);
                                return;
                            }
                    }
                }

                base.WndProc(ref m);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

        }
        /// <summary>
        /// Forces a collection, hides the side panels, records the business on CenterCtrl and
        /// restores the default background. It then activates the form and initialises the view
        /// with the folder that belongs to the business.
        /// </summary>
        internal void Intial(Cotrols.DealPage.UcBaseView dalbedexBaseView, Core.Model.EnumObject.ViewBusinessModel curBusiness)
        {
            GC.Collect();
            BotPanel.Visible = false;
            LeftPanel.Visible = false;
            RightPanel.Visible = false;
            CenterCtrl.Instance.CurBusiness = curBusiness;
            // An empty Color removes the transparency key that the constructor set.
            TransparencyKey = new Color();

            FrmMainContent.BackColor = Color.FromKnownColor(KnownColor.Control);
            Activate();

            // fStatus becomes 1 after the sub view and 2 after the micro-course or sync view.
            // Those two re-maximize only when coming from the sub view, so sub then sync maximizes
            // but sync then micro-course does not. RecordMainView always maximizes and leaves
            // fStatus unchanged.
            switch (curBusiness)
            {
                case ViewBusinessModel.RecordMainView:
                    SetFrmMainMaximized();
                    TopMost = false;
                    dalbedexBaseView.Inital(GLobalRecord.WorkPicPath);

                    break;
                case ViewBusinessModel.RecordSubView:
                    fStatus = 1;
                    dalbedexBaseView.Inital(GLobalRecord.WorkPicPath);
                    break;
                case ViewBusinessModel.MicroCourseView:
                    if (fStatus == 1)
                        SetFrmMainMaximized();
                    fStatus = 2;
                    dalbedexBaseView.Inital(GlobalMicroCourseVideo.MyDalbedexDir);
                    break;
                case ViewBusinessModel.SyncView:
                    if (fStatus == 1)
                        SetFrmMainMaximized();
                    fStatus = 2;
                    dalbedexBaseView.Inital(GlobalMicroCourseVideo.MyDalbedexDir);

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Focus moves to the title logo before the old view is removed. The new view then fills
        /// the content panel and is started with obj, which may be null.
        /// </summary>
        internal void Start(Cotrols.DealPage.UcBaseView dalbedexBaseView, object obj = null)
        {
            FrmMainTitle.PicLogo.Focus();
            FrmMainContent.Controls.Clear();
            FrmMainContent.Controls.Add(dalbedexBaseView);
            dalbedexBaseView.Dock = DockStyle.Fill;
            dalbedexBaseView.Start(obj);
        }

        internal void ChangeFormSytle(SubViewModel_Operation formstyle)
        {
            // Off the UI thread the method re-enters itself through Invoke and returns, so the
            // switch always runs on the UI thread.
            if (this.InvokeRequired)
            {
                Invoke((Action)(() => { this.ChangeFormSytle(formstyle); }));
                return;
            }
            switch (formstyle)
            {
                // PowerPoint mode covers the whole screen and collapses the title to one hidden
                // pixel. Screen mode does the same but stays within the working area.
                case SubViewModel_Operation.SubView_PowerPoint_Initial:
                    GLobalRecord.IsLoadPPT = true;
                    FormState = FormStyle.MaxMax;
                    PicTitle.Height = 1;
                    PicTitle.Visible = false;
                    break;
                case SubViewModel_Operation.SubView_Screen_Initial:
                    FormState = FormStyle.Maximized;
                    PicTitle.Height = 1;
                    PicTitle.Visible = false;
                    break;
                case SubViewModel_Operation.SubView_Screen_BeginRecord:

                    // The looper starts only when the current view is a UcRecordSubView. EndRecord
                    // stops it unconditionally.
                    if (CenterCtrl.Instance.CurView is Cotrols.DealPage.UcRecordSubView recordSubView)
                        Controllers.SubContrls.RecordHeadCtrl.Instance.LooperStart(recordSubView);
                    break;
                case SubViewModel_Operation.SubView_Screen_EndRecord:
                    Controllers.SubContrls.RecordHeadCtrl.Instance.LooperStop();
                    break;
                case SubViewModel_Operation.SubView_Terminal:
                    this.TopMost = false;
                    break;
                default:
                    break;
            }
        }

        private void SetFrmMainMaximized()
        {
            // A Normal layout is left untouched. Any other layout, including MaxMax or Minimized,
            // becomes Maximized.
            if (FormState != FormStyle.Normal)
                FormState = FormStyle.Maximized;
        }

        /// <summary>
        /// Computes the whiteboard twice, keeping 240 pixels of width and 104 of height free, at
        /// 16:9 in multiples of ten, centred. For the 1200x750 design window: width 960 stays 960,
        /// height 540, x 0, y (750-104-540)/2 = 53.
        /// </summary>
        private static void GetDrawPaperSize()
        {//得到白板画板的位置和大小
            #region 得到白板在设计窗体的大小和位置
            int chatWidth = 240;
            int micoWidth = 104;
            int drawwidth;
            int drawheight, x, y;
            drawwidth = (1200 - chatWidth) / 10 * 10;
            drawwidth = SureCerWidth(drawwidth);
            drawheight=drawwidth*9/16 / 10 * 10;
            x = (1200 - chatWidth - drawwidth) / 2;
            y = (750 - micoWidth - drawheight) / 2;
            GLobalRecord.DrawRects[0] = new Rectangle(x, y, drawwidth, drawheight);
            #endregion
            #region 得到白板在屏幕的大小和位置
            // For a 1920x1080 screen, SureCerWidth reduces 1680 to 1600. That gives height 900, x
            // (1920-240-1600)/2 = 40 and y (1080-104-900)/2 = 38.
            drawwidth = (ProjectVariables.CurrentScreen.Bounds.Width - chatWidth) / 10 * 10;
            drawwidth = SureCerWidth(drawwidth);
            drawheight = drawwidth * 9 / 16 / 10 * 10;
            x = (ProjectVariables.CurrentScreen.Bounds.Width - chatWidth - drawwidth) / 2;
            y = (ProjectVariables.CurrentScreen.Bounds.Height - micoWidth - drawheight) / 2;
            GLobalRecord.DrawRects[1] = new Rectangle(x, y, drawwidth, drawheight);
            #endregion

        }//得到白板大小
        /// <summary>
        /// Tries val and the nine widths below it in steps of ten. It keeps the width whose exact
        /// 9/16 height loses least when truncated to a multiple of ten, and ties keep the larger
        /// width. The loss is under 10, so the first candidate always sets result. For 1680 the
        /// loss is 5 (945 to 940), while 1600 loses 0, so 1600 is returned.
        /// </summary>
        private static int SureCerWidth(int val)
        {
            int result = val;

            #region //保证drawheight是10的倍数
            double eorr = 10;
            for (int i = 0; i < 10; i++)
            {
                int temp2 = val - i * 10;
                int temp3 = temp2 * 9 / 16 / 10 * 10;
                double temperr1 = ((double)temp2) * 9 / 16 - temp3;
                if (temperr1 < eorr)
                {
                    eorr = temperr1;
                    result = temp2;
                }
            }
            #endregion

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FrmMainTitle is nested inside PicTitle, and sizes and positions come from the form's
        /// resources. The TransparencyKey set here is replaced in the constructor by
        /// ProjectVariables.FromTranColor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.FrmMainContent = new Panel();
            this.PicTitle = new PictureBox();
            this.FrmMainTitle = new Cotrols.MainFCtrls.UcTitle();
            ((System.ComponentModel.ISupportInitialize)(this.PicTitle)).BeginInit();
            this.PicTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmMainContent
            // 
            resources.ApplyResources(this.FrmMainContent, "FrmMainContent");
            this.FrmMainContent.Name = "FrmMainContent";
            // 
            // PicTitle
            // 
            this.PicTitle.Controls.Add(this.FrmMainTitle);
            resources.ApplyResources(this.PicTitle, "PicTitle");
            this.PicTitle.Name = "PicTitle";
            this.PicTitle.TabStop = false;
            // 
            // FrmMainTitle
            // 
            this.FrmMainTitle.BackColor = Color.FromArgb(16, 129, 255);
            resources.ApplyResources(this.FrmMainTitle, "FrmMainTitle");
            this.FrmMainTitle.Name = "FrmMainTitle";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.FrmMainContent);
            this.Controls.Add(this.PicTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.TransparencyKey = Color.FromArgb(110, 255, 128);
            ((System.ComponentModel.ISupportInitialize)(this.PicTitle)).EndInit();
            this.PicTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
