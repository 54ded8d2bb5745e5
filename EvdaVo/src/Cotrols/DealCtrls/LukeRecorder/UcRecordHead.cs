/*
 * Implements the top toolbar of the record window. It starts, pauses, resumes and ends a recording
 * through VideoRecorder, and shows elapsed time from a 300 ms timer. Microphone, smart-pen and
 * speech-recognition events are routed into those same actions. StartServer runs on Load and hooks
 * the global helpers; StopServer unhooks them; Initialize and SetStyle prepare data and theme for
 * each recording type. BtnRecording_Click is the central switch: the button text decides start
 * versus pause/resume, and callers set the shared flags isStart, isStopOREnd, isCanClickSt and
 * timeStatus before calling it. Ending shows a dialog through ShowEndForm, whose result returns
 * through McCallBack into EndRecord.
 */
#region

using SytaRo;
using VeldaVo;
using EvdaVo.CoreHelper;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.Core.Interface.LukeHelper;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
using EvdaVo.Cotrols.MachineCtrls;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using EvvoZa.alivideo;
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.Protocol;
using FormTimerHander = EvdaVo.UItool.FormTimerHander;
using ZalroLio.Office;
using ObleFen;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using EvdaVo.Contrlers.DealContrls;
using EvreDor.Core.Model;
using EvreDor.Core;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using VeldaVo.SmartPenHelper;
using SoftwareHelper = MibeRa.CoreHelper.SoftwareHelper;

#endregion

namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder
{
    public partial class UcRecordHead : ContrlFreshBase, Core.Interface.LukeHelper.IFormMicAction, IFormPenAction
    {
        #region 属性
        /// <summary>
        /// Created in two places: by StartRecording on every start when voice recognition is
        /// permitted, and by Recorder_E_ReciveHandler when the first audio frame arrives and the
        /// field is still null. Each new instance has RecgResEvent hooked to
        /// SpeechRecgHelper_RecgResEvent. EndRecord calls ASRTerminate on it in the background but
        /// leaves the field set.
        /// </summary>
        private ASRHelper ASRHelper;

        /// <summary>
        /// 开始录制文本
        /// </summary>
        private string TxtStartRecording { get; set; }

        #region record窗体触发事件
        /// <summary>
        /// 设置颜色
        /// </summary>
        public event EventHandler E_ShowDrawSethandler;

        /// <summary>
        /// 开始录制
        /// </summary>
        public event EventHandler StartLukeHandler;

        /// <summary>
        /// 录制结束
        /// </summary>
        public event EventHandler EndLukeHandler;

        /// <summary>
        /// 录制文本
        /// </summary>
        public event EventHandler E_ShowWordLukeHandler;
        #endregion

        #region CoordinatConAction
        /// <summary>
        /// 发命令给UcRecordMainView
        /// </summary>
        internal event Action<CmdCode> SendCmdCodeToView;
        #endregion

        #region PenAndScreenPropertyEvent
        /// <summary>
        /// 接收Pen绘画数据
        /// </summary>
        public event Action<VeldaVo.SmartPenHelper.DotData> RecievePenDrawDotData;
        /// <summary>
        /// 接收Pen颜色数据
        /// </summary>
        public event Action<VeldaVo.SmartPenHelper.DotData> E_PenChsColorHandler;
        /// <summary>
        /// 处理Pen换页
        /// </summary>
        public event Action<VeldaVo.SmartPenHelper.DotData> E_PenPageHandler;
        /// <summary>
        /// 处理Pen当前工具数据
        /// </summary>
        public event Action<VeldaVo.SmartPenHelper.DotData> E_PenChsHandler;
        /// <summary>
        /// 处理Pen开启
        /// </summary>
        public event Action<bool> E_PenOpenHandler;
        /// <summary>
        /// 处理截屏录制Pen撤消操作
        /// </summary>
        public event Action<bool> E_ScAndPenUndoOptHandler;
        #endregion

        /// <summary>
        /// 自身状态 屏幕录制，PPT录制，绘图录制
        /// </summary>
        SubViewModel_Record CurPageType { get; set; }

        /// <summary>
        /// 光标是否指向智能笔
        /// </summary>
        internal bool CursorToPen { get; set; } = true;

        #region record开始计时录制时间

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why Timer_Tick
        /// marshals to the label's thread. The constructor sets the interval to 300 ms. The timer
        /// is stopped by pause, end, quit and StopServer, and the Dispose override stops and
        /// disposes it.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer();

        /// <summary>
        /// 时间管理
        /// </summary>
        private int minute = 0;
        /// <summary>
        /// Counts timer ticks since the last start; DataInitialize and StartRecord reset it to 0.
        /// GetRecordTime turns it into time when no microphone machine is registered, and the "08"
        /// mic command copies it into thisCount. The minute field declared above is written by
        /// GetRecordTime and compared with GLobalRecord.OneLimitTime in Timer_Tick.
        /// </summary>
        private int count = 0;
        //是否开启开始录制标识
        bool isStart = false;
        /// <summary>
        /// 判断是否结束按钮
        /// </summary>
        private bool isStopOREnd = true;

        #endregion

        #region VideoRecord
        /// <summary>
        /// 获取录制组件
        /// </summary>
        private VideoRecorder VideoRecorderHelper { get; set; } = null;

        #endregion

        #region PPT切换标示
        //处理录制状态下的切换
        private int timeStatus = 0;

        /// <summary>
        /// Set to 1 when StartRecord succeeds, and assigned from thisCount after the "08" branch of
        /// MicCommand toggles recording from a window that is not minimized.
        /// </summary>
        int beforeCount = 1;

        /// <summary>
        /// Holds the value of count taken by the "08" mic command just before it toggles recording;
        /// StartRecord resets it to 1.
        /// </summary>
        int thisCount = 1;

        #endregion

        /// <summary>
        /// 判断是否从PPT或截屏录制中退出
        /// </summary>
        bool isDirOutPPTOrScrn = false;

        /// <summary>
        /// 判断是否可以进入录制开始方法（主要为防止异常操作）
        /// </summary>
        volatile bool isCanClickSt = true;

        /// <summary>
        /// 判断是否开机开麦克风
        /// </summary>
        FormTimerHander formTimerHandermic = null;

        /// <summary>
        /// 暂停窗体
        /// </summary>
        private FullScrnContForm FrmPause = null;

        /// <summary>
        /// 开始录制按钮图片
        /// </summary>
        private Bitmap BitStartRecord { get; set; } = null;
        #endregion

        #region 构造函数 & 窗体事件
        /// <summary>
        /// 录制窗体顶部工具栏
        /// </summary>
        public UcRecordHead()
        {
            // Loaded before anything else because the code keys on it. The start-state test in
            // BtnRecording_Click, SmartPenCommand and MicrophoneConnectChange compares the button
            // text with this exact string, and the constructor draws it into the start bitmap.
            TxtStartRecording = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_StartRecording", NormalConfig.Current.UILanguage);
            // The designer code must run first; every control touched below (labels, tooltips,
            // TlpRecordHead) is created there.
            this.InitializeComponent();
            //初始化允许跨线程调用
            Control.CheckForIllegalCrossThreadCalls = false;
            //设定显示图像为双缓冲
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            //重绘用户界面
            this.UpdateStyles();
            //加在窗体初始化的时候进行资源初始化
            lblSubtitle.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_Subtitle", NormalConfig.Current.UILanguage);
            lblLanguage.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_Language", NormalConfig.Current.UILanguage);
            lblMeeting.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_Meeting", NormalConfig.Current.UILanguage);
            EleBtnQuitRecord.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_ExitRecording", NormalConfig.Current.UILanguage);
            // The tooltips and label texts replace the designer's fixed Chinese strings with
            // entries looked up by "UcRecordHead_*" keys for the configured UI language.
            this.ToolsTip.SetToolTip(this.BtnVideo, SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_Video", NormalConfig.Current.UILanguage));
            this.ToolsTip.SetToolTip(this.BtnMicrophone, SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_Microphone", NormalConfig.Current.UILanguage));
            this.ToolsTip.SetToolTip(this.BtnSmartPen, SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_SmartPen", NormalConfig.Current.UILanguage));
            // BtnRecording is a PictureBox, so this Text is never drawn; it acts as the state
            // marker (start, pause or continue text) that the click logic compares. The visible
            // caption is painted into BitStartRecord further down.
            this.BtnRecording.Text = TxtStartRecording;

            #region 实时字幕、录制语言切换控件
            // CdsSubtitle and CdsTranslate are static fields, shared by every UcRecordHead; adding
            // them here places them in this instance's table. The subtitle toggle goes in column 2
            // (40 px), next to lblSubtitle in column 1.
            UcRecordHead.CdsSubtitle.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            UcRecordHead.CdsSubtitle.BackColor = System.Drawing.Color.Transparent;
            UcRecordHead.CdsSubtitle.BackgroundImageLayout = ImageLayout.Stretch;
            UcRecordHead.CdsSubtitle.Location = new System.Drawing.Point(225, 9);
            UcRecordHead.CdsSubtitle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            UcRecordHead.CdsSubtitle.Name = "cDoubleSel1";
            UcRecordHead.CdsSubtitle.Size = new System.Drawing.Size(30, 18);
            UcRecordHead.CdsSubtitle.TabIndex = 8;
            UcRecordHead.CdsSubtitle.Enabled = true;
            // The Click hook keeps CdsTranslate enabled only while subtitles are open. It is
            // separate from the MouseClick hook that StartServer adds, which shows permission
            // messages.
            UcRecordHead.CdsSubtitle.Click += CdsSubtitle_Click;//实时字幕点击事件
            this.TlpRecordHead.Controls.Add(UcRecordHead.CdsSubtitle, 2, 0);

            // The translation toggle sits in column 8, next to lblMeeting in column 7. StartServer
            // later shows or hides both according to GLobalRecord.IsCanAliTrans.
            UcRecordHead.CdsTranslate.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            UcRecordHead.CdsTranslate.BackColor = System.Drawing.Color.Transparent;
            UcRecordHead.CdsTranslate.BackgroundImageLayout = ImageLayout.Stretch;
            UcRecordHead.CdsTranslate.Location = new System.Drawing.Point(225, 9);
            UcRecordHead.CdsTranslate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            UcRecordHead.CdsTranslate.Name = "cDoubleSelm";
            UcRecordHead.CdsTranslate.Size = new System.Drawing.Size(30, 18);
            UcRecordHead.CdsTranslate.TabIndex = 9;
            this.TlpRecordHead.Controls.Add(UcRecordHead.CdsTranslate, 8, 0);

            #endregion

            //----本方法进行记时处理
            this.timer.Interval = 300;
            // At 300 ms per tick, count grows by about 3.3 per second; GetRecordTime multiplies it
            // back by the interval to get seconds.
            timer.Elapsed += Timer_Tick;

            // Paints the localized start caption onto the start image so the PictureBox shows a
            // label. The font size is divided by ProjectVariables.TxtScaleX and cut to a whole
            // number: a 9 pt font with a scale of 1.5 gives 6 pt.
            if (BitStartRecord == null)
            {
                BitStartRecord = Properties.Resources.M_stt;
                Graphics g = Graphics.FromImage(BitStartRecord);
                ControlsStyle.SetGraphicsStyle(g);
                System.Drawing.Font font = new System.Drawing.Font(Font.Name, (int)((float)Font.Size / ProjectVariables.TxtScaleX));
                StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                // The text is drawn in white, centered both ways over the full bitmap rectangle.
                g.DrawString(TxtStartRecording, font, Brushes.White, new RectangleF(0, 0, BitStartRecord.Width, BitStartRecord.Height), sf);
                // The Graphics, font and StringFormat are released right away. The bitmap is kept
                // in BitStartRecord and reused by DataInitialize each time the toolbar returns to
                // its start state.
                g.Dispose();
                font.Dispose();
                sf.Dispose();
            }
            this.BtnRecording.BackgroundImage = BitStartRecord;

            // Runs after the two static toggles were added to the table, so whatever it applies to
            // this control's children reaches them too.
            ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// 开启录制头服务、开机Pen录制功能
        /// </summary>
        internal void StartServer()
        {
            // All hooks sit in one try block; if any line throws, the message goes to the console
            // and the hooks after it are not added. In particular VideoRecorderHelper then stays
            // null.
            try
            {
                // The translation toggle and its label are shown only when translation is allowed.
                CdsTranslate.Visible = GLobalRecord.IsCanAliTrans;
                lblMeeting.Visible = GLobalRecord.IsCanAliTrans;
                // Registers this control as the receiver of microphone commands (MicCommand).
                // McCallBack registers it again after each end dialog closes.
                CenterCtrl.Instance.FormMicAction = this;

                // Same for the smart pen: SmartPenConnectChange and SmartPenCommand are called on
                // this instance.
                CoreHelper.HardwareHelper.SmartPenHelper.Instance.FormPenAction = this;

                CdsSubtitle.MouseClick += this.CdsSubtitleClick;
                CdsTranslate.MouseClick += this.CdsTranslateClick;

                RecordCtrl.Current.E_MicActionHandler += Current_E_MicActionHandler;
                RecordCtrl.Current.E_ShowColorSetHandler += Current_E_ShowColorSetHandler;
                RecordConfig.Current.E_lanChHandler += E_lanChHandler;

                CenterCtrl.Instance.FrmMain.Activated += FMain_Activated;
                CenterCtrl.Instance.FrmMain.LocationChanged += FullScrnContFormLocationChanged;
                MicrophoneHelper.Instance.MicrophoneConnectChange += MicrophoneConnectChange;
                // ETRANS has two subscribers: the subtitle window, and TransHandler, which writes
                // finished sentences into the recording's subtitles.
                AliYunSpeechRecgHelper.ETRANS += FrmSubtitle.Instance.Etrans;
                AliYunSpeechRecgHelper.ETRANS += TransHandler;

                //插拔麦克风事件
                UcRecordMicPause.UserConnenct += ChangeMic;
                // The pen is opened only after FormPenAction points here, so its first callbacks
                // already reach this control.
                CoreHelper.HardwareHelper.SmartPenHelper.Instance.SmartPenOpen();
                VideoRecorderHelper = VideoRecorder.Instance;
                // Audio frames from the recorder reach Recorder_E_ReciveHandler, which feeds
                // speech recognition.
                VideoRecorderHelper.RecorderOperation.E_ReciveHandler += Recorder_E_ReciveHandler;

                CameraManagement cameraManagement = CameraManagement.Instance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 用于关闭Record窗口时关闭相应的后台服务
        /// </summary>
        internal void StopServer()
        {
            // Removes each hook that StartServer added, one for one, so a closed toolbar gets no
            // more events and a later StartServer does not add a second copy of each handler.
            CdsSubtitle.MouseClick -= this.CdsSubtitleClick;
            CdsTranslate.MouseClick -= this.CdsTranslateClick;

            RecordCtrl.Current.E_MicActionHandler -= Current_E_MicActionHandler;
            RecordCtrl.Current.E_ShowColorSetHandler -= Current_E_ShowColorSetHandler;
            RecordConfig.Current.E_lanChHandler -= E_lanChHandler;

            CenterCtrl.Instance.FrmMain.Activated -= FMain_Activated;
            CenterCtrl.Instance.FrmMain.LocationChanged -= FullScrnContFormLocationChanged;
            MicrophoneHelper.Instance.MicrophoneConnectChange -= MicrophoneConnectChange;
            AliYunSpeechRecgHelper.ETRANS -= FrmSubtitle.Instance.Etrans;
            AliYunSpeechRecgHelper.ETRANS -= TransHandler;

            //插拔麦克风事件
            UcRecordMicPause.UserConnenct -= ChangeMic;

            // VideoRecorderHelper is assigned only in StartServer and is null if that method threw
            // before reaching it.
            if (this.VideoRecorderHelper != null)
            {
                VideoRecorderHelper.RecorderOperation.E_ReciveHandler -= Recorder_E_ReciveHandler;
            }
            // The elapsed-time timer stops, and the pause overlay is closed and cleared, so the
            // next pause creates a new one.
            timer.Stop();
            CloseFrmPause();

            #region 关闭摄像头
            // When the camera is on, SwitchVideo flips the tag to "OFF" and sends VideoManagent
            // with isOpen false, closing the camera window.
            if (BtnVideo.Tag == "ON")
                SwitchVideo();
            #endregion

            #region 智能笔
            // The pen and microphone popups are closed by sending their management codes with a
            // false flag at the origin point.
            MsgCtrlEx.Instance.Operation(MsgCtrlEx.MsgCode.PenManagement, new Point(0, 0), GLobalRecord.Rect, false);
            #endregion
            CoreHelper.HardwareHelper.SmartPenHelper.Instance.SmartPenClose();
            #region 麦克风
            MsgCtrlEx.Instance.Operation(MsgCtrlEx.MsgCode.MicrophoneManagement, new Point(0, 0), GLobalRecord.Rect, false);
            #endregion
        }

        /// <summary>
        /// 录制工具栏初始化
        /// </summary>
        internal void Initialize()
        {
            // Clicks on the combo's arrow and label go through CCommbinSel_Click, which does not
            // open the list while recording or while a start is in progress. Each call to
            // Initialize adds these handlers again.
            CmbLanguage.ldown.Click += CCommbinSel_Click;
            CmbLanguage.LblLanguage.Click += CCommbinSel_Click;
            CmbLanguage.SelectItemChgHandler += CLan_SelectItemChgHandler;
            // Loads the config before DataInitialize, because DataInitialize calls E_lanChHandler,
            // which reads RecordConfig.Current.Language.
            RecordConfig.Current.Load();

            DataInitialize();
        }

        /// <summary>
        /// Puts the toolbar back in its start state: start text and bitmap, width 154, stop button
        /// and time label hidden, count 0 and isStart false. Initialize calls it at setup and
        /// EndRecord after every recording, so the next click on BtnRecording starts a new
        /// recording.
        /// </summary>
        private void DataInitialize()
        {
            BtnRecording.Text = TxtStartRecording;
            this.BtnRecording.Width = 154;
            this.BtnRecording.BackgroundImage = BitStartRecord;
            this.BtnStopRecording.Visible = false;
            // The time is computed before the label is hidden. Without a microphone machine and
            // with count still at its old value, the text is based on that count; with a
            // microphone machine it comes from the recorder's RecordedTime.
            this.lTime.Text = GetRecordTime();
            this.lTime.Visible = false;
            E_lanChHandler(null, null);
            count = 0;
            isStart = false;

            // CdsSubtitle.Intial receives the negation of drawModal.IsShowSubtitle, and the
            // language combo is set from the stored language type.
            CdsSubtitle.Intial(!RecordCtrl.recordModal.drawModal.IsShowSubtitle);
            CmbLanguage.CheckedbyStr(RecordCtrl.recordModal.drawModal.LanguageType);

            //预加载窗体对象
            FrmSubtitle.Instance.PreHeat();
        }

        /// <summary>
        /// 判断是哪个子窗体打开的工具栏,根据子窗体的不同对工具栏进行改变
        /// </summary>
        /// <param name="type"></param>
        internal void SetStyle(SubViewModel_Record type)
        {
            // Stored so that BtnQuitRecord can decide between the drawing-palette path and the
            // PowerPoint/screen path.
            CurPageType = type;

            switch (CurPageType)
            {
                // PowerPoint: the toolbar itself is hidden, along with the palette button and its
                // separator, under the dark theme. Screen: the toolbar and the palette button are
                // shown, dark theme. Drawing palette: the toolbar is shown without the palette
                // button, under the tint theme.
                case SubViewModel_Record.PowerPointRecording:
                    {
                        this.Visible = false;
                        lblLine5.Visible = false;
                        EleBtnOpenPalettle.Visible = false;
                        ThemeHelper.Instance.SetRecordHeadTheme(ThemeHelper.ThemeType.Dark);
                        break;
                    }
                case SubViewModel_Record.ScreenRecording:
                    this.Visible = true;
                    lblLine5.Visible = true;
                    EleBtnOpenPalettle.Visible = true;
                    ThemeHelper.Instance.SetRecordHeadTheme(ThemeHelper.ThemeType.Dark);
                    break;
                case SubViewModel_Record.DrawingPaletteRecording:
                    this.Visible = true;
                    lblLine5.Visible = false;
                    EleBtnOpenPalettle.Visible = false;
                    ThemeHelper.Instance.SetRecordHeadTheme(ThemeHelper.ThemeType.Tint);
                    break;
            }
            // After the switch every themed image and color is reloaded from CurTheme. A type that
            // matches none of the three cases keeps the theme that was already set.
            lblLine1.Image = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadLblLine;
            lblLine2.Image = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadLblLine;
            lblLine3.Image = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadLblLine;
            lblLine4.Image = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadLblLine;
            lblLine5.Image = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadLblLine;
            BtnVideo.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnVideoOff;
            BtnMicrophone.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOff;
            BtnSmartPen.BackgroundImage = BtnSmartPen.Enabled ? ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnSmartPenOn : ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnSmartPenOff;
            // Replaces the image set on the line above with one chosen from IsMicOnline; the next
            // line enables the button only while the mic is online.
            BtnMicrophone.BackgroundImage = RecordCtrl.recordModal.drawModal.IsMicOnline ? ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOn : ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOff;
            BtnMicrophone.Enabled = RecordCtrl.recordModal.drawModal.IsMicOnline;
            BackColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadBackColor;
            lblSubtitle.ForeColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadForeColor;
            lblLanguage.ForeColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadForeColor;
            lblMeeting.ForeColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadForeColor;
            BtnRecording.ForeColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadForeColor;
            BtnStopRecording.ForeColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadForeColor;
            lTime.ForeColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadForeColor;
            CmbLanguage.CmbForeground = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadCmbLanguageForeColor;
            CmbLanguage.CmbBackground = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadCmbLanguageBackColor;
            CmbLanguage.CmbUnSelColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadCmbLanguageUnSelColor;
            CmbLanguage.CmbSelColor = ThemeHelper.Instance.CurTheme.RecordViewThem.HeadCmbLanguageSelColor;
        }

        /// <summary>
        /// Maps the view's recording type onto RecordCtrl.Current.Type; any other value leaves Type
        /// as it was.
        /// </summary>
        internal void SetRecordType(SubViewModel_Record type)
        {
            switch (type)
            {
                case SubViewModel_Record.PowerPointRecording:
                    {
                        RecordCtrl.Current.Type = RecordType.PowerPointRecording;
                        break;
                    }
                case SubViewModel_Record.ScreenRecording:
                    {
                        RecordCtrl.Current.Type = RecordType.ScreenRecording;
                        break;
                    }
                case SubViewModel_Record.DrawingPaletteRecording:
                    {
                        RecordCtrl.Current.Type = RecordType.DrawingPaletteRecording;
                        break;
                    }
            }
        }

        /// <summary>
        /// The services start when the control first loads, not in the constructor, so StartServer
        /// runs once the control is shown in a window.
        /// </summary>
        private void UcRecordHeadLoad(object sender, EventArgs e)
        {
            StartServer();
        }
        #endregion

        #region 其它窗体自定义事件

        /// <summary>
        /// 禁止主页全屏
        /// </summary>
        private void MainFromActivate(object sender, EventArgs e)
        {
            // Used as the FormTimerHander callback after PowerPoint mic commands, which keep
            // bringing the main window back to the front.
            CenterCtrl.Instance.FrmMain.Activate();
        }

        /// <summary>
        /// 使Record窗体激活
        /// </summary>
        private void RecordHeadActivate(object sender, EventArgs e)
        {
            // Wired to the quit label's MouseEnter, so hovering over it focuses the table and then
            // the hovered control itself.
            WindowAPI.SendMessage(this.Handle, 0x86, 1, 0);
            this.TlpRecordHead.Focus();
            if (sender is Control)
                (sender as Control).Focus();
        }
        #endregion

        #region 控件界面事件
        /// <summary>
        /// 画板开启关闭
        /// </summary>
        private void SwitchFrmDrawingPalette(object sender, EventArgs e)
        {
            // Flips the label between the localized open and close texts. A current text equal to
            // the open text becomes the close text; any other text, including the designer's
            // default, becomes the open text. SmartPenConnectChange sets the same texts when the
            // pen opens or closes the palette.
            this.EleBtnOpenPalettle.Text = this.EleBtnOpenPalettle.Text.Equals(SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_OpenPalettle", NormalConfig.Current.UILanguage), StringComparison.InvariantCulture) ? SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_ClosePalettle", NormalConfig.Current.UILanguage) : SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_OpenPalettle", NormalConfig.Current.UILanguage);
            // The record view handles the actual opening or closing of the drawing palette through
            // SendCmdCodeToView.
            this.SendCmdCodeToView?.Invoke(CmdCode.SwitchFrmDrawingPalette);
        }

        /// <summary>
        /// 开始录制
        /// </summary>
        private void BtnRecording_Click(object sender, EventArgs e)
        {
            // Pen, microphone and timer threads call this handler as well as the UI, so it
            // re-enters itself on the UI thread with a blocking Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.BtnRecording_Click(sender, e); }));
            }
            else
            {
                // Clicks are ignored while isCanClickSt is false, that is, from StartRecording
                // until StartRecord finishes or the PowerPoint check gives up.
                CenterCtrl.Instance.FrmMain.Activate();
                if (!this.isCanClickSt) return;
                //判断是否存在录音设备
                if (!VideoRecorderHelper.RecorderOperation.IsExistAudionDevice)
                {
                    // With no audio input device, the microphone message is shown and the
                    // recording state is left unchanged.
                    MsgCtrl.Current.Show(new UcMic(), CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                    return;
                }
                //取消授课语言不能切换状态
                CdsSubtitle.Enabled = false;
                // Clicking while the pause overlay is visible resumes.
                // FullScrnContForm_E_ScreanHandler hides the overlay and re-enters this method,
                // which then takes the else branch and resumes through ContinueRecording. Back
                // here the button is set to the pause state again, the timer started, the recorder
                // told to continue, and timeStatus reset to 0.
                if (this.FrmPause != null && FrmPause.Visible)
                {
                    this.FullScrnContForm_E_ScreanHandler(null, null);
                    this.isStart = false;
                    BtnRecording.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_PauseRecording", NormalConfig.Current.UILanguage);
                    this.BtnRecording.Width = 50;
                    this.BtnRecording.BackgroundImage = Properties.Resources.M_stp;


                    this.isStart = true;
                    timer.Start();
                    VideoRecorderHelper.ContinueRecording();
                    Interlocked.Exchange(ref this.timeStatus, 0);
                    isStopOREnd = true;
                }
                else
                {
                    // IsRecording is set before the start attempt. StartRecording clears it when
                    // the PowerPoint slide handle is missing, and StartRecord clears it when the
                    // recorder refuses to start.
                    RecordCom.IsRecording = true;
                    // The start-text marker means no recording yet. Otherwise isStart decides:
                    // true pauses, false continues. Callers such as the stop flow set isStart to
                    // true to force a pause.
                    if (this.BtnRecording.Text.Equals(TxtStartRecording, StringComparison.InvariantCulture))
                    {
                        //判断是否可以进行录制
                        StartRecording();
                    }
                    else
                    {
                        if (this.isStart)
                        {
                            PauseRecording();
                        }
                        else
                        {
                            ContinueRecording();
                        }
                        // isStopOREnd is set back to true after each pause or resume, so the next
                        // normal pause shows the pause overlay again; only the stop flows clear it
                        // before calling this method.
                        isStopOREnd = true;
                    }
                }
            }
        }

        /// <summary>
        /// Also hooked as the pause overlay's E_ScreanHandler. ChangeMic first re-inserts the
        /// microphone if it was marked as unplugged. If the overlay is visible, it is hidden and
        /// recording resumes through BtnRecording_Click.
        /// </summary>
        private void FullScrnContForm_E_ScreanHandler(object sender, EventArgs e)
        {
            this.ChangeMic(null, null);
            if (this.FrmPause != null && this.FrmPause.Visible)
            {
                this.FrmPause.Hide();
                this.BtnRecording_Click(sender, null);
            }
        }

        /// <summary>
        /// 录制结束：让界面回到初始状态，并且释放一些资源
        /// 三种状态下都是直接回到之前的状态
        /// </summary>
        private void BtnStopRecording_Click(object sender, EventArgs e)
        {
            // Stopping goes like this. First resume if the overlay is up. Then set isStopOREnd
            // false and isStart true, so that BtnRecording_Click pauses without showing the
            // overlay. Then open the end dialog. The sender is passed on: a boxed 3 from the pen's
            // Save command makes ShowEndForm use the pen-end dialog's ChangeStatus variant.
            // Exceptions from the pause or the dialog are swallowed.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.BtnStopRecording_Click(sender, e); }));
            }
            else
            {
                FullScrnContForm_E_ScreanHandler(sender, null);

                try
                {
                    this.isStopOREnd = false;
                    this.isStart = true;
                    BtnRecording_Click(sender, null);
                    ShowEndForm(sender);
                }
                catch { }
            }
        }

        /// <summary>
        /// 更换语言
        /// </summary>
        private void CCommbinSel_Click(object sender, EventArgs e)
        {
            // The language list opens only while nothing is recording and no start is in progress.
            if (!this.isCanClickSt) return;
            if (!RecordCom.IsRecording)
            {
                CmbLanguage.CCommbinSel_Click(sender, e);
            }
        }

        /// <summary>
        /// 回退
        /// </summary>
        private void Bback_Click(object sender, EventArgs e)
        {
            // Reached from the pen's GoBack command. On the drawing palette the erase image is
            // restored and GoBack sent; in screen recording the undo event is raised with true.
            // Other types do nothing.
            if (RecordCtrl.Current.Type == RecordType.DrawingPaletteRecording)
            {
                InsertImg.IsBkFrtStatus = true;
                RecordCtrl.Current.BackEraseImg();
                RecordCtrl.Current.SendMsg(UserAction.GoBack);
            }
            else if (RecordCtrl.Current.Type == RecordType.ScreenRecording)
                this.E_ScAndPenUndoOptHandler?.Invoke(true);
        }

        /// <summary>
        /// 前进
        /// </summary>
        private void BUp_Click(object sender, EventArgs e)
        {
            // Mirrors the back handler: on the palette it sends GoUp; in screen recording it
            // raises the undo event with false, meaning redo.
            if (RecordCtrl.Current.Type == RecordType.DrawingPaletteRecording)
            {
                InsertImg.IsBkFrtStatus = true;
                RecordCtrl.Current.BackEraseImg();
                RecordCtrl.Current.SendMsg(UserAction.GoUp);
            }
            else if (RecordCtrl.Current.Type == RecordType.ScreenRecording)
                this.E_ScAndPenUndoOptHandler?.Invoke(false);
        }

        //管理工具栏的显示和隐藏
        private void FMain_Activated(object sender, EventArgs e)
        {
            // During screen recording the toolbar is collapsed; activating the main window with
            // the cursor in the bottom 40 px of the current screen expands it again. The extra 500
            // ms sleep blocks the UI thread on top of ShowHead's own delays.
            if ((RecordCom.IsRecording) && RecordCom.Type == RecordType.ScreenRecording)
            {
                if (Cursor.Position.Y > ProjectVariables.CurrentScreen.Bounds.Bottom - 40)
                {
                    ShowHead();
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        #endregion

        #region 控制voice的开启和关闭
        //此处为设置颜色
        private void Current_E_ShowColorSetHandler(object sender, EventArgs e)
        {
            // The sender is passed on unchanged and the event args are replaced by null.
            this.E_ShowDrawSethandler?.Invoke(sender, null);//修改颜色
        }

        /// <summary>
        /// 计算录制时间并转化为一个格式
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Elapsed arrives on a pool thread. The blocking Invoke runs the body on the label's
            // thread, and the return keeps the pool thread from running it a second time.
            if (this.lTime.InvokeRequired)
            {
                lTime.Invoke(new Action(() => { this.Timer_Tick(sender, e); }));
                return;
            }

            // count goes up before the text is rebuilt; GetRecordTime also refreshes minute, which
            // the limit check below reads.
            count++;
            lTime.Text = GetRecordTime();

            // Processes pending window messages while still inside the tick.
            Application.DoEvents();

            // minute is the minutes part of the time (0–59), not the total minutes. With
            // OneLimitTime 30, the tick that shows 00:30:00 marks the time as exceeded, stops the
            // timer and runs the stop flow with the timer as sender, so the general end dialog
            // appears.
            if (this.minute == GLobalRecord.OneLimitTime)
            {
                GLobalRecord.IsOutRecordTm = true;
                this.timer.Stop();
                BtnStopRecording_Click(sender, null);
            }
        }

        /// <summary>
        /// 插入语音后调用函数开始录制
        /// </summary>
        internal void StartRecord(object sender, EventArgs e)
        {
            // Queued with BeginInvoke, so the caller returns at once and the start runs later on
            // the UI thread. If StartRecording throws, the exception is logged and the code below
            // still starts the timer and releases the click guard.
            this.BeginInvoke(new Action(() =>
            {
                // isStart is set before the attempt, so a click or pen command arriving meanwhile
                // is read as a running recording.
                this.isStart = true;
                var sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                try
                {
                    // When StartRecording returns false, the lambda returns here. The button stays
                    // in its start state, the timer is not started and the click guard is released.
                    bool isRecord = VideoRecorderHelper.StartRecording(GlobalMicroCourseVideo.MyDalbedexDir, GetLanguage());
                    if (isRecord)
                    {
                        // timeStatus 0 marks a fresh start. Recorder_E_ReciveHandler sends it with
                        // the first audio frame and then changes it to 1.
                        Interlocked.Exchange(ref this.timeStatus, 0);
                        BtnRecording.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_PauseRecording", NormalConfig.Current.UILanguage);
                        this.BtnRecording.Width = 50;
                        this.BtnRecording.BackgroundImage = Properties.Resources.M_stp;
                        this.BtnStopRecording.Visible = true;
                        this.lTime.Visible = true;
                        count = 0;
                        // Both markers are reset to 1 with count, so the "08" mic command starts
                        // from a clean state.
                        beforeCount = 1;
                        thisCount = 1;
                        lTime.Text = GetRecordTime();
                    }
                    else
                    {
                        this.isStart = false;
                        RecordCom.IsRecording = false;
                        CdsSubtitle.Enabled = true;
                        this.isCanClickSt = true;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    if (VideoRecorderHelper != null)
                        ObleFen.Logger.SystemInfoLog(VideoRecorderHelper.ToString() + ex?.ToString());
                    else
                        ObleFen.Logger.SystemInfoLog("avdOpterHelper is NULL:" + ex?.ToString());
                }

                sw.Stop();
                // Logs the milliseconds spent in the recorder's start call.
                ObleFen.Logger.SystemInfoLog("打开文件操作时间为：" + sw.ElapsedMilliseconds.ToString());

                // The timer starts and the click guard is released only after the start attempt,
                // so each click between StartRecording and here is ignored.
                timer.Start();
                this.isCanClickSt = true;
            }));
        }

        /// <summary>
        /// 录制暂停并插入截屏图片
        /// </summary>
        internal void BeginInsertImg()
        {
            // Pauses for a screenshot insert. Unlike PauseRecording, it does not collapse the
            // toolbar, show the overlay or run GC.Collect, and it does nothing when no recording
            // is running. timeStatus 2 tells speech recognition that recording is paused.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.BeginInsertImg(); }));
            }
            else
            {
                if (RecordCom.IsRecording)
                {
                    BtnRecording.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_ContinueRecording", NormalConfig.Current.UILanguage);
                    this.BtnRecording.Width = 50;
                    this.BtnRecording.BackgroundImage = Properties.Resources.M_gon;
                    this.isStart = false;
                    timer.Stop();
                    VideoRecorderHelper.PauseRecording();
                    Interlocked.Exchange(ref this.timeStatus, 2);
                    CdsSubtitle.Enabled = false;
                    isStopOREnd = true;
                }
            }
        }

        /// <summary>
        /// 录制开始并插入截屏图片
        /// </summary>
        internal void EndInsertImg()
        {
            // Resumes after a screenshot insert with the same state changes as ContinueRecording
            // but without expanding the toolbar; it also does nothing unless a recording is
            // running.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.EndInsertImg(); }));
            }
            else
            {
                if (RecordCom.IsRecording)
                {
                    BtnRecording.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_PauseRecording", NormalConfig.Current.UILanguage);
                    this.BtnRecording.Width = 50;
                    this.BtnRecording.BackgroundImage = Properties.Resources.M_stp;
                    this.isStart = true;
                    timer.Start();
                    VideoRecorderHelper.ContinueRecording();
                    Interlocked.Exchange(ref this.timeStatus, 0);
                    CdsSubtitle.Enabled = false;
                    isStopOREnd = true;
                }
            }
        }

        /// <summary>
        /// PPT控制
        /// MCH指令
        /// </summary>
        public void MicCommand(MchAction action)
        {
            // Mic commands arrive off the UI thread, so the method re-enters itself through a
            // blocking Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.MicCommand(action);
                }));
            }
            else
            {
                // Commands are ignored while a PowerPoint file is loading or when the action is
                // null. After this, any in_type other than "98" marks the mic as online and "98"
                // marks it offline.
                if (GLobalRecord.IsLoadPPT || action == null) return;

                //关闭ppt
                if (!"98".Equals(action.in_type, StringComparison.InvariantCulture))
                {
                    // In PowerPoint recording, any online command first closes the progress dialog
                    // and brings the main window to the front.
                    if (RecordCtrl.Current.Type == RecordType.PowerPointRecording)
                    {
                        CloseProDiag();
                        CenterCtrl.Instance.FrmMain.Focus();
                        SetWindow.SetActivateWindow(CenterCtrl.Instance.FrmMain.Handle);
                    }

                    BtnMicrophone.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOn;
                    BtnMicrophone.Enabled = true;
                    RecordCtrl.recordModal.drawModal.IsMicOnline = true;
                }
                else
                {
                    BtnMicrophone.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOff;
                    BtnMicrophone.Enabled = false;
                    RecordCtrl.recordModal.drawModal.IsMicOnline = false;

                    // When the config asks to exit when the microphone is turned off, there are
                    // two paths. If nothing is recording, the exit dialog is shown. If a recording
                    // is running, it is paused without the overlay, the same way the stop flow
                    // does it, and the mic-end dialog is queued; the return then skips the command
                    // switch.
                    if (NormalConfig.Current.IsTurnOffMicrophoneExitAppliction)
                    {
                        //提示退出win录制 
                        if (!RecordCom.IsRecording)
                        {
                            using (UcExitAppliction ucEnd = new UcExitAppliction())
                            {
                                // IsMicRecClose is set before ShowClose so the message control
                                // knows the dialog came from a microphone shutdown.
                                MsgCtrl.Current.IsMicRecClose = true;
                                MsgCtrl.Current.ShowClose(ucEnd, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                            }
                        }
                        else
                        {
                            ShowFrmMain();
                            try
                            {
                                this.isStopOREnd = false;
                                this.isStart = true;
                                this.BtnRecording_Click(1, null);
                            }
                            catch { }
                            this.BeginInvoke(new Action(() =>
                            {
                                using (UcRecordMicEnd ucEnd = new UcRecordMicEnd())
                                {
                                    MsgCtrl.Current.IsMicRecClose = true;
                                    MsgCtrl.Current.ShowClose(ucEnd, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                                }
                            }));
                            return;
                        }
                    }
                }
                // in_type values "01" and "02" move through slides or animations. "08" toggles
                // pause and resume, and "09" toggles start and stop. "00" and any other value do
                // nothing beyond the online/offline handling above.
                switch (action.in_type)
                {
                    case "01":
                        {
                            // In PowerPoint recording, "01" only brings the PowerPoint window
                            // forward; elsewhere it sends ANIM_NEXT.
                            if (RecordCtrl.Current.Type == RecordType.PowerPointRecording)
                            {
                                SetWindow.SetActivateWindow(GLobalRecord.PowerPointHandle);
                                break;
                            }
                            CenterCtrl.Instance.SoftwareCmd.MchAction(new MchAction() { action = E_ACTION.ANIM_NEXT });
                            break;
                        }
                    case "02":
                        {
                            // @if is true only in PowerPoint recording while the slide show is not
                            // running. Example: PowerPoint recording with SlideState InShow gives
                            // false, so ANIM_PREV is sent.
                            bool @if = RecordCtrl.Current.Type == RecordType.PowerPointRecording ? !(CoreHelper.PowerPointHelper.Instance.SlideState == SlideState.InShow) : false;
                            if (@if)
                            {
                                SetWindow.SetActivateWindow(GLobalRecord.PowerPointHandle);
                                break;
                            }
                            CenterCtrl.Instance.SoftwareCmd.MchAction(new MchAction() { action = E_ACTION.ANIM_PREV });
                            break;
                        }
                    case "08":
                        {
                            CenterCtrl.Instance.FrmMain.Activate();
                            // If the pause overlay is up, it is dismissed and recording resumes.
                            // Otherwise a main window that is not minimized gets a
                            // BtnRecording_Click, which starts, pauses or resumes according to the
                            // button state. A minimized window is only maximized, without a
                            // toggle.
                            bool id = this.FrmPause == null ? false : this.FrmPause.Visible;
                            if (id)
                                this.FullScrnContForm_E_ScreanHandler(1, null);
                            else
                            {
                                thisCount = count;

                                if (CenterCtrl.Instance.FrmMain.WindowState != FormWindowState.Minimized)
                                {
                                    ShowFrmMain();
                                    this.BtnRecording_Click(1, null);
                                    beforeCount = thisCount;
                                }
                                else if (CenterCtrl.Instance.FrmMain.WindowState == FormWindowState.Minimized)
                                    CenterCtrl.Instance.FrmMain.FormState = FormStyle.Maximized;
                            }
                            break;
                        }
                    case "09":
                        {
                            // With the overlay up, it is hidden and a running recording is
                            // stopped. Otherwise the main window is shown, and a click starts when
                            // nothing is recording or stops when a recording is running.
                            bool @if = this.FrmPause == null ? false : this.FrmPause.Visible;
                            if (@if)
                            {
                                this.FrmPause.Hide();
                                if (RecordCom.IsRecording)
                                    this.BtnStopRecording_Click(1, null);
                            }
                            else
                            {
                                ShowFrmMain();
                                if (!RecordCom.IsRecording)
                                    this.BtnRecording_Click(1, null);
                                else this.BtnStopRecording_Click(1, null);
                            }
                            break;
                        }
                    case "00":
                        {
                            break;
                        }
                    default:
                        {

                            break;
                        }
                }

                // In PowerPoint recording, a background task starts a FormTimerHander that calls
                // MainFromActivate, with the arguments 10 and 100.
                if (RecordCtrl.Current.Type == RecordType.PowerPointRecording)
                    Task.Factory.StartNew(() =>
                    {
                        FormTimerHander formTimerHander = new FormTimerHander();
                        formTimerHander.StartHandler(MainFromActivate, 10, 100);
                    });
            }
        }

        /// <summary>
        /// 启用或禁止MicroPhone
        /// </summary>
        private void BtnMicrophone_Click(object sender, EventArgs e)
        {
            // The popup is placed below the toolbar, past the button's right edge. Example: a
            // button 7 px from the top of a 40 px toolbar, with its screen top at 100, gives y =
            // 100 + (40 − 7) = 133, which is the toolbar's bottom edge.
            Point pf = BtnMicrophone.PointToScreen(new Point());
            pf.Y = pf.Y + (this.Height - BtnMicrophone.Top);
            pf.X = pf.X + BtnMicrophone.Width;

            // The last argument is the opposite of the popup's current visibility, so each click
            // shows or hides it.
            MsgCtrlEx.Instance.Operation(MsgCtrlEx.MsgCode.MicrophoneManagement, pf, GLobalRecord.Rect, !MsgCtrlEx.Instance.GetFrmMsgExInstance(MsgCtrlEx.MsgCode.MicrophoneManagement, true).Visible);
        }

        /// <summary>
        /// 麦克风插拔
        /// Microphone plug
        /// </summary>
        private void MicrophoneConnectChange(object sender)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.MicrophoneConnectChange(sender);
                    }));
                    return;
                }
                // Needs VideoRecorderHelper from StartServer; with no recorder operation the
                // change is ignored.
                if (this.VideoRecorderHelper.RecorderOperation == null) return;
                // The sender is cast to int; a value of another type throws, and the catch prints
                // it. Code 0: mic closed and marked as unplugged, and a running recording is
                // forced to pause. Code 1: mic closed and offline, no pause. Code 2: mic opened
                // and its re-insertion polled. Code 3: mic opened only. Other numbers are ignored.
                switch ((int)sender)
                {
                    case 0:
                        {
                            MicrophoneHelper.Instance.Close();
                            BtnMicrophone.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOff;
                            BtnMicrophone.Enabled = false;
                            RecordCtrl.recordModal.drawModal.IsMicOnline = false;
                            RecordCom.IsMicOut = true;
                            // The pause text on the button means a recording is running. Setting
                            // isStart true makes BtnRecording_Click go to PauseRecording, which
                            // shows the overlay if isStopOREnd is true.
                            if (this.BtnRecording.Text.Equals(SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_PauseRecording", NormalConfig.Current.UILanguage), StringComparison.InvariantCulture))
                            {
                                this.isStart = true;
                                this.BtnRecording_Click(1, null);//暂停
                            }
                            break;
                        }
                    case 1:
                        {
                            MicrophoneHelper.Instance.Close();
                            BtnMicrophone.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnMicrophoneOff;
                            BtnMicrophone.Enabled = false;
                            RecordCtrl.recordModal.drawModal.IsMicOnline = false;
                            break;
                        }
                    case 2:
                        MicrophoneHelper.Instance.Open();
                        if (VideoRecorderHelper.RecorderOperation != null)
                        {
                            // A single FormTimerHander is kept. An existing one is stopped before
                            // restarting, so only one poll of InsertMic runs, with the arguments
                            // 250 and 15.
                            if (formTimerHandermic == null)
                                formTimerHandermic = new FormTimerHander();
                            else formTimerHandermic.Stop();
                            formTimerHandermic.StartHandler(InsertMic, 250, 15);
                        }
                        // Clears the unplugged mark, so ChangeMic no longer re-inserts the
                        // microphone.
                        RecordCom.IsMicOut = false;
                        break;
                    case 3:
                        MicrophoneHelper.Instance.Open();
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 插入语音模块
        /// </summary>
        private void InsertMic(object sender, EventArgs e)
        {
            // Polled until the recorder accepts the microphone. Then polling stops, the message
            // box closes, and, with isStart false, BtnRecording_Click resumes a paused recording,
            // or starts one if the button is still in its start state.
            if (VideoRecorderHelper.RecorderOperation.InsertMicrophone())
            {
                formTimerHandermic.Stop();
                this.isStart = false;
                MsgCtrl.Current.Close();//关闭UI框
                this.BtnRecording_Click(1, null);
            }
        }

        /// <summary>
        /// 断电、插拔，恢复暂停
        /// </summary>
        private void ChangeMic(object sender, EventArgs e)
        {
            // Acts only after an unplug (code 0) and before the next plug-in (code 2) clears the
            // mark.
            if (RecordCom.IsMicOut)
            {
                VideoRecorderHelper.RecorderOperation.InsertMicrophone();
            }
        }

        // 由录制组件触发语音识别
        private void Recorder_E_ReciveHandler(object obj)
        {
            // Audio reaches speech recognition only when recognition is permitted and subtitles
            // are on. Each frame is queued with the current timeStatus. Once the first frame has
            // been queued with 0, later frames carry 1, until a pause sets 2 or a resume sets 0
            // again.
            PrepertyModal drawModal = RecordCtrl.recordModal.drawModal;

            if (GLobalRecord.IsPermissionVoiceRecognition)
            {
                if (drawModal.IsShowSubtitle)
                {
                    AudioFramePack audioFramePack = obj as AudioFramePack;

                    if (ASRHelper == null)
                    {
                        // Created on demand when a frame arrives before any instance exists.
                        // ASRInitial runs through delegate BeginInvoke, so frames may be queued
                        // before initialization has finished.
                        ASRHelper = new ASRHelper();
                        ASRHelper.RecgResEvent += SpeechRecgHelper_RecgResEvent;
                        new Action(() =>
                           {
                               ASRHelper.ASRInitial(GetLanguage(), CmbLanguage.SimpleText, RecordCtrl.recordModal.drawModal.IsShowSubtitle, 16000, 1);
                           }).BeginInvoke(null, null);
                    }
                    ASRHelper.VoiceEnqueue(audioFramePack, timeStatus);

                    if (timeStatus == 0)
                    {
                        Interlocked.Exchange(ref this.timeStatus, 1);
                    }
                }
            }
        }

        /// <summary>
        /// 录制缓冲方法
        /// </summary>
        /// <param name="action">控件操作事件</param>
        /// <param name="StopEnd">是否结束标志</param>
        private void Current_E_MicActionHandler(ERCResult action, int StopEnd)
        {
            // Only the stop flag is used; the action result is ignored.
            this.McCallBack(StopEnd);
        }

        /// <summary>
        /// 需要使用自定义控件的方法
        /// 调用Msg后返回的参数控制开始录制以及继续暂停等一些操作
        /// 录制转码开启线程
        /// </summary>
        /// <param name="stop">是否继续录制标志位，主要指录制，暂停，或者继续录制等</param>
        private void McCallBack(int stop = 1)
        {
            // Handles the end dialog's result. OK with stop 0 closes the box, reopens the end form
            // and returns early. Other OK results store the shown time and end with saving. Retry
            // also ends with saving. Abort ends without saving. Cancel resumes the paused
            // recording, because the stop flow left isStart false.
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { this.McCallBack(stop); }));
            else
            {
                switch (MsgCtrl.Current.DialogResult)
                {
                    case DialogResult.OK:
                        {
                            if (stop == 0)
                            {
                                MsgCtrl.Current.Close();
                                ShowEndForm(null);
                                return;
                            }
                            ProjectConfig.Instance.ShowTime = lTime.Text;
                            EndRecord();
                            break;
                        }
                    case DialogResult.Retry:
                        EndRecord();//重录
                        break;
                    case DialogResult.Abort:
                        EndRecord(false);//退出
                        break;
                    case DialogResult.Cancel:
                        if (RecordCtrl.Current.Type == RecordType.DrawingPaletteRecording)
                            CenterCtrl.Instance.FrmMain.BringToFront();
                        // Waits 50 ms on the UI thread before resuming.
                        System.Threading.Thread.Sleep(50);
                        this.BtnRecording_Click(1, null);//继续录制
                        break;
                }
                MsgCtrl.Current.Close();
                // Each path except the early return registers this control again as the receiver
                // of mic and pen commands after the dialog closes.
                CenterCtrl.Instance.FormMicAction = this;
                CoreHelper.HardwareHelper.SmartPenHelper.Instance.FormPenAction = this;
            }//目前在调用窗体一致的情况下只有此方法可以关闭窗口，进行控件操作 (在功能性界面中）
        }

        /// <summary>
        /// 录制完成 1.是否保存相关库文件（最终文件） 2.关闭相关状态 3.线程是否终止
        /// </summary>
        /// <param name="isSaveMicroCourse">是否存储微课留作判断（在关闭录制进入视频监控页面时操作）</param>
        private void EndRecord(bool isSaveMicroCourse = true)
        {
            // Resets the recording flag, enables the subtitle toggle and moves focus to a label.
            // It then stops the timer and resets the UI through DataInitialize, ends speech
            // recognition in the background and stops the recorder. isSaveMicroCourse controls
            // saving; isDirOutPPTOrScrn, set only by QuitRecord, selects the views to return to.
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { this.EndRecord(isSaveMicroCourse); }));
            else
            {
                RecordCom.IsRecording = false;
                CdsSubtitle.Enabled = true;
                lblLanguage.Focus();
                try
                {
                    // Setting 2 first means any audio frame still in flight is queued as paused.
                    Interlocked.Exchange(ref this.timeStatus, 2);//解决由麦克风关闭时导致的录音问题
                    //停止计时器
                    timer.Stop();

                    DataInitialize();

                    new Action(() =>
                    {
                        ASRHelper?.ASRTerminate();
                    }).BeginInvoke(null, null);

                    //停止录制并保存视频文件
                    VideoRecorderHelper?.EndRecording(isSaveMicroCourse);

                    //不保存录制
                    if (!isSaveMicroCourse && isDirOutPPTOrScrn)
                    {
                        CenterCtrl.Instance.FrmMain.PicTitle.Visible = true;
                        CenterCtrl.Instance.FrmMain.PicTitle.Height = GLobalRecord.HeadHeight;
                    }
                }
                catch (Exception ex)
                {
                    ObleFen.Logger.ErrorLog("UcRecordHead.EndRecord:" + ex.Message);
                }

                // The view switch runs even when the steps above threw. Quitting PowerPoint or
                // screen recording without saving returns to the drawing-palette start view and
                // sets Type to palette. A saved screen recording moves to its end-record sub-view.
                // In palette mode the view is reset only after a quit.
                switch (RecordCtrl.Current.Type)
                {
                    case RecordType.PowerPointRecording:
                        if (!isSaveMicroCourse && isDirOutPPTOrScrn)
                        {
                            this.Visible = false;

                            //恢复PPT文件
                            SetWindow.SetActivateWindow(GLobalRecord.PowerPointHandle);

                            //关闭之前的试图页面
                            CenterCtrl.Instance.SoftwareCmd.Close();
                            CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);
                            RecordCtrl.Current.Type = RecordType.DrawingPaletteRecording;
                        }
                        break;
                    case RecordType.ScreenRecording:
                        if (!isSaveMicroCourse && isDirOutPPTOrScrn)
                        {
                            CenterCtrl.Instance.FrmMain.PicTitle.Height = GLobalRecord.HeadHeight;
                            CenterCtrl.Instance.FrmMain.PicTitle.Visible = true;

                            CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);
                            RecordCtrl.Current.Type = RecordType.DrawingPaletteRecording;

                        }
                        else CenterCtrl.Instance.RecordSubViewController(SubViewModel_Operation.SubView_Screen_EndRecord);
                        break;
                    case RecordType.DrawingPaletteRecording:
                        if (isDirOutPPTOrScrn)
                            CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);
                        break;
                }
                // Listeners are told the recording ended only after the view change, and the
                // language combo is enabled again.
                this.EndLukeHandler?.Invoke(null, null);

                CmbLanguage.Enabled = true;
            }
        }
        #endregion

        #region 智能笔鼠标
        /// <summary>
        /// 别的软件开智能笔
        /// </summary>
        private void BtnSmartPen_Click(object sender, EventArgs e)
        {
            // Same placement and show/hide toggle as BtnMicrophone_Click, for the pen popup.
            Point pf = BtnSmartPen.PointToScreen(new Point());
            pf.Y += this.Height - BtnSmartPen.Top;
            pf.X += BtnSmartPen.Width;

            MsgCtrlEx.Instance.Operation(MsgCtrlEx.MsgCode.PenManagement, pf, GLobalRecord.Rect, !MsgCtrlEx.Instance.GetFrmMsgExInstance(MsgCtrlEx.MsgCode.PenManagement, true).Visible);
        }

        /// <summary>
        /// 智能笔插拔
        /// </summary>
        public void SmartPenConnectChange(bool obj)
        {
            // obj is the pen's connected flag. It enables the button, swaps its image and sets
            // GLobalRecord.IsPenOpen. On connect: in screen recording the palette is opened, a
            // non-pen tool is replaced, and E_PenOpenHandler is raised. On disconnect: the palette
            // case raises E_PenOpenHandler(false) and screen recording hides the palette.
            // Exceptions are swallowed.
            try
            {
                if (BtnSmartPen.InvokeRequired)
                    BtnSmartPen.Invoke(new Action(() => { this.SmartPenConnectChange(obj); }));
                else
                {
                    Console.WriteLine($"{DateTime.Now} UcRecordHead.SmartPenConnectChange(): Get Command");

                    BtnSmartPen.Enabled = obj;
                    BtnSmartPen.BackgroundImage = obj ? ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnSmartPenOn : ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnSmartPenOff;
                    Application.DoEvents();
                    GLobalRecord.IsPenOpen = obj;

                    // PowerPoint with Office switches the slide pen only after CursorToPen was
                    // cleared, that is, after SmartPenCommand has already switched it once.
                    if (RecordCom.Type == RecordType.PowerPointRecording && GLobalRecord.IsMicrosoftOffice && !this.CursorToPen)
                        CenterCtrl.Instance.SoftwareCmd.SwitchPen(obj);

                    if (GLobalRecord.IsPenOpen)
                    {
                        if (RecordCom.Type == RecordType.ScreenRecording)
                        {
                            this.EleBtnOpenPalettle.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_ClosePalettle", NormalConfig.Current.UILanguage);
                            this.SendCmdCodeToView?.Invoke(CmdCode.VisibleFrmDrawingPalette);
                        }
                        if (InsertImg.DrawType != DrawPointerType.DrawPen)
                            this.E_PenChsHandler?.Invoke(null);
                        this.E_PenOpenHandler?.Invoke(obj);
                    }
                    else
                    {
                        if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                            this.E_PenOpenHandler?.Invoke(obj);

                        else if (RecordCom.Type == RecordType.ScreenRecording)
                        {
                            this.EleBtnOpenPalettle.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_OpenPalettle", NormalConfig.Current.UILanguage);
                            this.SendCmdCodeToView?.Invoke(CmdCode.HiddenFrmDrawingPalette);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// MCH-PenData
        /// 智能笔指令处理
        /// </summary>
        public void SmartPenCommand(VeldaVo.SmartPenHelper.DotData DotData)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.SmartPenCommand(DotData);
                    }));
                    return;
                }

                Console.WriteLine($"{DateTime.Now:yyyy/MM/dd h:mm:ss.ffff} UcRecordHead.RecieveHandlerPen(): Get DotDat");
                // Any dot data marks the pen as open and shows the "on" image, even if no connect
                // event came first; the button's Enabled state is left as it is.
                if (!GLobalRecord.IsPenOpen)
                {
                    GLobalRecord.IsPenOpen = true;
                    this.BtnSmartPen.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnSmartPenOn;
                }

                // When the current tool is text, picture insert, background change, Other or
                // eraser, E_PenChsHandler(null) is raised before the dot is handled.
                if (InsertImg.DrawType != DrawPointerType.DrawPen && (InsertImg.DrawType == DrawPointerType.DrawText || InsertImg.DrawType == DrawPointerType.InsertPic
                    || InsertImg.DrawType == DrawPointerType.ModifyBackground || InsertImg.DrawType == DrawPointerType.Other
                    || InsertImg.DrawType == DrawPointerType.DrawEraser || (InsertImg.DrawType == DrawPointerType.DrawPen && DotData.Data.TouchType == TouchAction.Up && DotData.MouseAction == DotAction.Drawing)))
                    this.E_PenChsHandler?.Invoke(null);

                // The first dot in PowerPoint recording with Office and the pen tool switches the
                // slide pen on once; clearing CursorToPen keeps it from repeating.
                if (GLobalRecord.IsMicrosoftOffice && RecordCom.Type == RecordType.PowerPointRecording && InsertImg.DrawType == DrawPointerType.DrawPen && this.CursorToPen == true)
                {
                    CenterCtrl.Instance.SoftwareCmd.SwitchPen(true);
                    this.CursorToPen = false;
                }
                // A null DotData gives null here and matches no case.
                switch (DotData?.PenAction)
                {
                    case E_PEN_ACTION.DrawColor_1:
                    case E_PEN_ACTION.DrawColor_2:
                    case E_PEN_ACTION.DrawColor_3:
                    case E_PEN_ACTION.DrawColor_4:
                    case E_PEN_ACTION.DrawColor_5:
                    case E_PEN_ACTION.DrawColor_6:
                    case E_PEN_ACTION.DrawSize_1:
                    case E_PEN_ACTION.DrawSize_2:
                    case E_PEN_ACTION.PenRed://VeldaVo's pen actions beside the names above
                    case E_PEN_ACTION.PenYellow:
                        {
                            // Color and size buttons go to PenPropertySet, which decides by
                            // MouseAction and recording type.
                            PenPropertySet(DotData);
                            break;
                        }
                    case E_PEN_ACTION.StartUp:
                    case E_PEN_ACTION.Start:
                        {
                            // Every control command below acts only on DrawingOver. Start begins a
                            // new recording from the start state, or resumes when paused. Pause
                            // acts only while recording runs. End and Stop end with sender 2; Save
                            // and SaveUpload end with sender 3, which picks the ChangeStatus
                            // variant of the end dialog.
                            if (DotData.MouseAction == DotAction.DrawingOver)
                            {
                                if (this.BtnRecording.Text.Equals(TxtStartRecording, StringComparison.InvariantCulture))
                                    this.BtnRecording_Click(2, null);//开始
                                else
                                {
                                    if (!this.isStart) this.BtnRecording_Click(2, null);//继续
                                }
                            }
                            break;
                        }
                    case E_PEN_ACTION.StartPause:
                    case E_PEN_ACTION.Pause:
                        {
                            if (DotData.MouseAction == DotAction.DrawingOver)
                            {
                                if (!this.BtnRecording.Text.Equals(TxtStartRecording, StringComparison.InvariantCulture))
                                    if (this.isStart) this.BtnRecording_Click(2, null);//暂停
                            }
                            break;
                        }
                    case E_PEN_ACTION.End:
                    case E_PEN_ACTION.Stop:
                        {
                            if (DotData.MouseAction == DotAction.DrawingOver)
                            {
                                if (!this.BtnRecording.Text.Equals(TxtStartRecording, StringComparison.InvariantCulture))
                                    this.BtnStopRecording_Click(2, null);//结束
                            }
                            break;
                        }
                    case E_PEN_ACTION.Save:
                    case E_PEN_ACTION.SaveUpload:
                        {
                            if (DotData.MouseAction == DotAction.DrawingOver)
                            {
                                if (!this.BtnRecording.Text.Equals(TxtStartRecording, StringComparison.InvariantCulture))
                                    this.BtnStopRecording_Click(3, null);//结束
                            }
                            break;
                        }
                    case E_PEN_ACTION.GoBack:
                        {
                            if (DotData.MouseAction == DotAction.DrawingOver)
                            {
                                this.Bback_Click(2, null);
                            }
                            break;
                        }
                    case E_PEN_ACTION.PageDown://智能笔页面操作：ppt下一页，截屏录制，绘图录制
                    case E_PEN_ACTION.PageUp:
                    {
                            // On the drawing palette, page dots go to E_PenPageHandler. In
                            // PowerPoint they are forwarded on DrawingOver, and the PowerPoint
                            // window is brought forward for every page dot while its handle is
                            // set. Screen recording ignores them.
                            switch (RecordCom.Type)
                            {
                                case RecordType.DrawingPaletteRecording:
                                    if (DotData.MouseAction == DotAction.DrawingOver)
                                        E_PenPageHandler?.Invoke(DotData);
                                    break;
                                case RecordType.PowerPointRecording:
                                    if (DotData.MouseAction == DotAction.DrawingOver)
                                        CenterCtrl.Instance.SoftwareCmd.MchAction(DotData);
                                    if (GLobalRecord.PowerPointHandle != IntPtr.Zero)
                                    {
                                        SetWindow.SetActivateWindow(GLobalRecord.PowerPointHandle);
                                    }
                                    break;
                            }
                            break;
                    }
                    case E_PEN_ACTION.Hid:
                    case E_PEN_ACTION.Pointer:
                        {
                            if (DotData.MouseAction == DotAction.DrawingOver)
                            {
                                // Pointer and Hid go to PowerPoint only with Office in PowerPoint
                                // recording; otherwise they change the tool through
                                // E_PenChsHandler with the dot.
                                if (GLobalRecord.IsMicrosoftOffice && RecordCom.Type == RecordType.PowerPointRecording)
                                    CenterCtrl.Instance.SoftwareCmd.MchAction(DotData);
                                else
                                {
                                    this.E_PenChsHandler?.Invoke(DotData);
                                }
                            }
                            break;
                        }
                    case E_PEN_ACTION.Draw://智能笔绘画数据
                        {
                            // Drawing dots are passed on with any MouseAction.
                            this.RecievePenDrawDotData?.Invoke(DotData);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Errors from any command go to the console and the error log; the pen callback
                // itself does not see them.
                Console.WriteLine(ex.Message);
                ObleFen.Logger.ErrorLog("UcRecordHead.RecieveHandlerPen(): " + ex.Message);
            }
        }

        /// <summary>
        /// 智能笔颜色属性信息操作
        /// </summary>
        private void PenPropertySet(VeldaVo.SmartPenHelper.DotData action)
        {
            // On DrawingOver the property is only forwarded to PowerPoint with Office. Otherwise,
            // in screen or palette recording, a non-drawing tool is first replaced and then the
            // color or size is applied. PowerPoint recording ignores non-DrawingOver dots.
            if (action.MouseAction == DotAction.DrawingOver)
            {
                if (GLobalRecord.IsMicrosoftOffice && RecordCom.Type == RecordType.PowerPointRecording)
                    CenterCtrl.Instance.SoftwareCmd.MchAction(action);
            }
            else
            {
                //判断画笔状态
                if (RecordCom.Type == RecordType.ScreenRecording)
                {
                    // Touch counts as a drawing tool here but not in the palette branch below, so
                    // on the palette a touch tool is replaced before the color is applied.
                    if (InsertImg.DrawType != DrawPointerType.DrawPen && InsertImg.DrawType != DrawPointerType.DrawTouch
                    && InsertImg.DrawType != DrawPointerType.DrawEllipse && InsertImg.DrawType != DrawPointerType.DrawMarker
                    && InsertImg.DrawType != DrawPointerType.DrawRectangle && InsertImg.DrawType != DrawPointerType.DrawStrightLine)
                        this.E_PenChsHandler?.Invoke(null);

                    // The marker accepts only colors 1–3, sizes 1–2, red and yellow; colors 4–6
                    // are ignored while it is active.
                    if (InsertImg.DrawType != DrawPointerType.DrawMarker)
                    {
                        E_PenChsColorHandler?.Invoke(action);
                    }
                    else
                    {
                        if (action.PenAction == E_PEN_ACTION.DrawColor_1 || action.PenAction == E_PEN_ACTION.DrawColor_2 ||
                            action.PenAction == E_PEN_ACTION.DrawSize_1 || action.PenAction == E_PEN_ACTION.DrawSize_2 ||
                          action.PenAction == E_PEN_ACTION.DrawColor_3 || action.PenAction == E_PEN_ACTION.PenRed || action.PenAction == E_PEN_ACTION.PenYellow)
                        {
                            E_PenChsColorHandler?.Invoke(action);
                        }
                    }

                }
                else if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                {
                    if (InsertImg.DrawType != DrawPointerType.DrawPen && InsertImg.DrawType != DrawPointerType.DrawEllipse
                    && InsertImg.DrawType != DrawPointerType.DrawMarker
                    && InsertImg.DrawType != DrawPointerType.DrawRectangle && InsertImg.DrawType != DrawPointerType.DrawStrightLine)
                        this.E_PenChsHandler?.Invoke(null);

                    E_PenChsColorHandler?.Invoke(action);
                }
            }

        }
        #endregion

        #region 使用录制镜头
        /// <summary>
        /// 控制打开Video插件
        /// 点击摄像头时获取摄像头是否能使用，能使用时启动摄像头功能
        /// 当关闭了摄像头后还能再次打开
        /// </summary>
        private void BtnVideo_Click(object sender, EventArgs e)
        {
            // The button is disabled while the camera is switched and enabled again afterwards.
            BtnVideo.Enabled = false;
            this.SwitchVideo();
            BtnVideo.Enabled = true;
        }

        private void SwitchVideo()
        {
            Point pf = new Point(0, 0);
            bool isOpen = true;
            // The tag holds the camera state: the designer sets "OFF" and SwitchVideo sets "ON" or
            // "OFF". Opening places the camera window below the toolbar, lower by
            // GLobalRecord.Control's Y position on the palette. Closing sends point (0,0) with
            // isOpen false.
            if (BtnVideo.Tag == "OFF")
            {
                pf = BtnVideo.PointToScreen(new Point());
                pf.Y = pf.Y + (this.Height - BtnVideo.Top);
                switch (RecordCtrl.Current.Type)
                {
                    case RecordType.PowerPointRecording:
                        break;
                    case RecordType.ScreenRecording:
                        break;
                    case RecordType.DrawingPaletteRecording:
                        pf.Y = pf.Y + GLobalRecord.Control.Location.Y;
                        break;
                }
                BtnVideo.Tag = "ON";
                BtnVideo.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnVideoOn;
            }
            else
            {
                isOpen = false;
                BtnVideo.Tag = "OFF";
                BtnVideo.BackgroundImage = ThemeHelper.Instance.CurTheme.RecordViewThem.BitHeadBtnVideoOff;
            }
            #region 摄像头
            MsgCtrlEx.Instance.Operation(MsgCtrlEx.MsgCode.VideoManagent, pf, GLobalRecord.Rect, isOpen);
            #endregion
        }
        #endregion

        #region 语音识别后操作
        /// <summary>
        /// 翻译后处理 包括推送等 二次处理
        /// </summary>
        /// <param name="sender">完整文本</param>
        /// <param name="e"></param>
        private void TransHandler(object sender, EventArgs e)
        {
            // Only finished sentences (IsSentenceEnd) update the recording's subtitles, at the
            // index the translation carries.
            if (sender != null)
            {
                AliTransRes aliTrans = sender as AliTransRes;

                if (this.VideoRecorderHelper.RecorderOperation != null)
                {
                    if (aliTrans.IsSentenceEnd)
                        this.VideoRecorderHelper.RecorderOperation.UpdateSubtitle(aliTrans.Index, aliTrans.TransRes);
                }
            }
        }

        /// <summary>
        /// 语音识别后返回值处理——显示字幕
        /// 当翻译完成后，显示句子结束标识
        /// </summary>
        private void SpeechRecgHelper_RecgResEvent(object sender, EventArgs e)
        {
            // Only complete sentences become subtitle lines, but every result is raised to
            // listeners. A sender that is not a SubtitleModel gives null, the exception from
            // reading it is swallowed, and the event still fires with null.
            SubtitleModel msg = sender as SubtitleModel;
            try
            {
                if (msg.IsSentence)
                    VideoRecorderHelper.RecorderOperation.CreateSubtitleLine(msg);
            }
            catch
            {
            }
            this.E_ShowWordLukeHandler?.Invoke(msg, null);
        }
        #endregion

        #region 语言
        /// <summary>
        /// 切换实时字幕控件点击事件
        /// </summary>
        private void CdsSubtitleClick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.CdsSubtitleClick(sender, e); }));
            }
            else
            {
                // When recognition is not permitted and nothing is recording, a message is shown
                // instead: 1 if the speech service has expired, otherwise 0.
                if (!RecordCom.IsRecording && !GLobalRecord.IsPermissionVoiceRecognition)
                {
                    MsgCtrl.Current.Show(new UcAsrMessage(GLobalRecord.IsAliExpires ? 1 : 0, false), CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                }
            }
        }

        /// <summary>
        /// 切换翻译显示字幕控件点击事件
        /// </summary>
        private void CdsTranslateClick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.CdsTranslateClick(sender, e); }));
            }
            else
            {
                // Only while nothing is recording. Without translation rights a message is shown,
                // 1 when the rights expired and 0 otherwise. With rights, the combo is resynced
                // and the subtitle window restyled.
                if (!RecordCom.IsRecording)
                {
                    if (!GLobalRecord.IsCanAliTrans)
                    {
                        int outPermiss = GLobalRecord.IsAliTransOutTime ? 1 : 0;//outPermiss 操作权限(0用于不允许翻译消息提示，1用于对可用但已过期消息提示）
                        UcAsrMessage msgEx = new UcAsrMessage(outPermiss, true);
                        MsgCtrl.Current.Show(msgEx, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                    }
                    else
                    {
                        CmbLanguage.CheckedbyStr(RecordCtrl.recordModal.drawModal.LanguageType);
                        FrmSubtitle.Instance.SetStyle();
                    }
                }
            }
        }
        /// <summary>
        /// 切换识别语言
        /// </summary>
        private void CLan_SelectItemChgHandler(string obj)
        {
            //点击切换按钮切换相应的语言
            RecordCtrl.recordModal.drawModal.LanguageType = obj;
            // The choice is stored in both the draw model, which GetLanguage reads, and the
            // config.
            RecordConfig.Current.language = obj;
        }

        /// <summary>
        /// 选择另外一种语言类型
        /// </summary>
        private void E_lanChHandler(object sender, EventArgs e)
        {
            // The opposite direction: the config's language is copied into the model and the
            // combo. It runs on config changes and from DataInitialize.
            RecordCtrl.recordModal.drawModal.LanguageType = RecordConfig.Current.Language;
            CmbLanguage.CheckedbyStr(RecordCtrl.recordModal.drawModal.LanguageType);
        }
        #endregion

        #region 其它
        private void ShowEndForm(object obj)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { this.ShowEndForm(obj); }));
            else
            {
                // obj.Equals(3) is true only for a boxed int 3, the pen Save command. Null, the
                // timer, a button or the 2 from other pen commands all get the plain pen-end
                // dialog.
                Bitmap b = EvdaVo.Properties.Resources.Msg_Top0;
                if (obj != null && obj.Equals(3))
                {
                    UcRecordPenEnd recordPenEnd = new UcRecordPenEnd();
                    recordPenEnd.ChangeStatus();             
                    MsgCtrl.Current.Show(recordPenEnd, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds, b, 5);
                }
                else
                {
                    MsgCtrl.Current.Show(new UcRecordPenEnd(), CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds, b, 5);
                }
            }
        }

        /// <summary>
        /// 用于录制结束后（在不关闭录制界面的基础上进行录制）
        /// 即用于设置菜单栏的显示内容的可见性（从自建设备操作回来）
        /// </summary>
        private static void ShowFrmMain()
        {
            // Only screen recording changes the main window: it becomes visible and stops being
            // topmost.
            if (RecordCom.Type == RecordType.ScreenRecording)
            {
                CenterCtrl.Instance.FrmMain.Visible = true;
                CenterCtrl.Instance.FrmMain.TopMost = false;//退出录制时将TopMost设为false
            }
        }

        //退出录制
        private void BtnQuitRecord(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.BtnQuitRecord(sender, e); }));
                return;
            }
            // The quit path is blocked while a start is in progress. On the palette, a running
            // recording goes through QuitRecord; otherwise the palette view is reset. Elsewhere
            // the overlay is cleared first; a running recording is quit, and an idle one closes
            // PowerPoint when needed, hides the toolbar and returns to the palette.
            if (!this.isCanClickSt) return;
            if (this.CurPageType == SubViewModel_Record.DrawingPaletteRecording)
            {
                if (RecordCom.IsRecording)
                    QuitRecord();
                else
                {
                    lblLanguage.Focus();
                    CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);
                }
            }
            else
            {
                FullScrnContForm_E_ScreanHandler(null, null);
                if (RecordCom.IsRecording)
                {
                    if (RecordCtrl.Current.Type != RecordType.DrawingPaletteRecording)
                        QuitRecord();
                }
                else
                {
                    if (RecordCtrl.Current.Type == RecordType.PowerPointRecording)
                    {
                        CenterCtrl.Instance.SoftwareCmd.Close();
                    }
                    this.Visible = false;
                    CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);
                    RecordCtrl.Current.Type = RecordType.DrawingPaletteRecording;
                }
            }
        }

        private void FullScrnContFormLocationChanged(object sender, EventArgs e)
        {
            // Keeps the overlay 300 px left of the main window's right edge and 100 px above its
            // bottom. Example: a window at (0,0) sized 1920×1080 gives (1620, 980).
            if (this.FrmPause != null)
                this.FrmPause.Location = new Point(CenterCtrl.Instance.FrmMain.Location.X + CenterCtrl.Instance.FrmMain.Width - 300, CenterCtrl.Instance.FrmMain.Location.Y + CenterCtrl.Instance.FrmMain.Height - 100);
        }


        /// <summary>
        /// 实时字幕按钮
        /// 点击实时字幕开启、关闭语音识别
        /// </summary>
        private void CdsSubtitle_Click(object sender, EventArgs e)
        {
            // The translation toggle is usable only while subtitles are open.
            CdsTranslate.Enabled = CdsSubtitle.IsOpen;
        }

        /// <summary>
        /// 隐藏HEAD
        /// </summary>
        private void HideHead()
        {
            // Collapses the parent in steps 30, 25, 20, 15, 8 and 0, with a 10 ms sleep after
            // each, so the UI thread is blocked for about 60 ms. It acts only when the parent is
            // taller than 30.
            if (this.Parent != null)
            {
                if (this.Parent.Height > 30)
                {
                    this.Parent.Height = 30;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 25;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 20;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 15;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 8;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 0;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
        }
        /// <summary>
        /// 显示HEAD
        /// </summary>
        internal void ShowHead()
        {
            // Expands the parent from 8 through 30 to GLobalRecord.RecdHeadHeight, repainting each
            // step. With the final 500 ms sleep the UI thread waits about 550 ms. It acts only
            // when the parent is under 45.
            if (this.Parent != null)
            {
                if (this.Parent.Height < 45)
                {
                    this.Parent.Height = 8;
                    this.Parent.Refresh();

                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 15;
                    this.Parent.Refresh();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 20;
                    this.Parent.Refresh();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 25;
                    this.Parent.Refresh();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = 30;
                    this.Parent.Refresh();
                    System.Threading.Thread.Sleep(10);
                    this.Parent.Height = GLobalRecord.RecdHeadHeight; ;
                    this.Parent.Refresh();
                    System.Threading.Thread.Sleep(500);
                }
            }

        }

        private void EleBtnOpenPalettle_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows the palette label in white; leaving restores the gray it was given in
            // the designer.
            this.EleBtnOpenPalettle.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
        }

        private void EleBtnOpenPalettle_MouseLeave(object sender, EventArgs e)
        {
            this.EleBtnOpenPalettle.ForeColor = ColorTranslator.FromHtml("#AAAAAA");
        }
        #endregion

        /// <summary>
        /// Prepares a new recording. It clears the saved name and the upload and time-limit marks,
        /// closes the click guard, creates speech recognition when permitted, and warms up the
        /// subtitle window. In screen recording it switches the sub-view and collapses the toolbar.
        /// The running-state UI (pause button, timer, visible time) is set by StartRecord, not
        /// here.
        /// </summary>
        private void StartRecording()
        {
            SytaRo.ProjectConfig.Instance.DalbeDexName = string.Empty;
            GLobalRecord.IsSaveUpload = false;
            GLobalRecord.IsOutRecordTm = false;
            this.isCanClickSt = false;
            this.isDirOutPPTOrScrn = false;

            minute = 0;
            // PowerPoint recording needs a slide window handle. Without one the click guard and
            // recording flag are released and nothing else in this method runs.
            if (RecordCtrl.Current.Type == RecordType.PowerPointRecording)
            {
                if (GLobalRecord.PowerPointSlideHandle == IntPtr.Zero)
                {
                    RecordCom.IsRecording = false;
                    CdsSubtitle.Enabled = true;
                    this.isCanClickSt = true;
                    return;
                }
            }
            try
            {
                if (GLobalRecord.IsPermissionVoiceRecognition)
                {
                    ASRHelper = new ASRHelper();
                    ASRHelper.RecgResEvent += SpeechRecgHelper_RecgResEvent;
                    new Action(() =>
                    {
                        ASRHelper.ASRInitial(GetLanguage(), CmbLanguage.SimpleText, RecordCtrl.recordModal.drawModal.IsShowSubtitle, 16000, 1);
                    }).BeginInvoke(null, null);
                }

                #region 预加载照片存储字幕占用时间过长
                FrmSubtitle.Instance.PreHeat();
                #endregion
            }
            catch { }
            if (RecordCom.Type == RecordType.ScreenRecording)
            {
                CenterCtrl.Instance.RecordSubViewController(SubViewModel_Operation.SubView_Screen_BeginRecord);
                this.HideHead();
            }

            // Listeners get false as the sender when recording starts.
            this.E_ShowDrawSethandler?.Invoke(false, null);//视频开始录制抬手

            // isStart is false after DataInitialize; only in that case is the recorder's time
            // reset and StartLukeHandler raised.
            if (!this.isStart)
            {
                //录制时间每次开始都是0
                VideoRecorderHelper.RecorderOperation.RecordedTime = TimeSpan.Zero;
                this.StartLukeHandler?.Invoke(null, null);
            }
            this.isStopOREnd = true;
        }

        /// <summary>
        /// Switches the button to the continue state, stops the timer and the recorder, and runs
        /// GC.Collect. In screen recording it collapses the toolbar. timeStatus 2 marks the pause
        /// for speech recognition. The overlay appears only when isStopOREnd is true, which the
        /// stop flows clear beforehand.
        /// </summary>
        private void PauseRecording()
        {
            BtnRecording.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_ContinueRecording", NormalConfig.Current.UILanguage);
            this.BtnRecording.Width = 50;
            this.BtnRecording.BackgroundImage = Properties.Resources.M_gon;
            this.isStart = false;
            timer.Stop();

            //暂停录制
            VideoRecorderHelper.PauseRecording();

            GC.Collect();

            if (RecordCom.Type == RecordType.ScreenRecording)
                this.HideHead();
            Interlocked.Exchange(ref this.timeStatus, 2);
            if (isStopOREnd)
            {
                //暂停录制时调用
                if (CenterCtrl.Instance.FrmMain != null)
                {
                    ShowFrmPause();
                }
            }
        }

        /// <summary>
        /// Switches the button to the pause state, expands the toolbar in screen recording, then
        /// restarts the timer and the recorder; timeStatus 0 makes the next audio frame count as a
        /// new start.
        /// </summary>
        private void ContinueRecording()
        {
            BtnRecording.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordHead_PauseRecording", NormalConfig.Current.UILanguage);
            this.BtnRecording.Width = 50;
            this.BtnRecording.BackgroundImage = Properties.Resources.M_stp;
            if (RecordCom.Type == RecordType.ScreenRecording)
                this.ShowHead();
            this.isStart = true;

            timer.Start();
            VideoRecorderHelper.ContinueRecording();
            Interlocked.Exchange(ref this.timeStatus, 0);
        }
        private void CloseFrmPause()
        {
            if (this.FrmPause != null)
            {
                FrmPause.Hide();
                // The overlay is blanked, closed and released, so the next ShowFrmPause builds a
                // new one and hooks its E_ScreanHandler again.
                FrmPause.SetBits(new Bitmap(FrmPause.Width, FrmPause.Height), 0);
                FrmPause.Close();
                FrmPause = null;
            }
        }
        private void ShowFrmPause()
        {
            // Created once and reused until CloseFrmPause. On the palette it is placed 250 px in
            // from the main window's right edge and 100 px above its bottom; elsewhere relative to
            // the current screen. Example: a 1920×1080 screen gives (1670, 920).
            if (this.FrmPause == null)
            {
                Bitmap frmHeadimg = MibeRa.CoreHelper.UIHelper.ResourcesHelper.Instance.GetResources("UcRecordHead_FullScrnContForm_Pause", NormalConfig.Current.UILanguage);
                FrmPause = new FullScrnContForm(frmHeadimg);
                FrmPause.E_ScreanHandler += FullScrnContForm_E_ScreanHandler;
            }
            FrmPause.Owner = CenterCtrl.Instance.FrmMain;
            FrmPause.Show();
            FrmPause.Location = RecordCom.Type == RecordType.DrawingPaletteRecording ?
                new Point(CenterCtrl.Instance.FrmMain.Location.X + CenterCtrl.Instance.FrmMain.Width - 250, CenterCtrl.Instance.FrmMain.Location.Y + CenterCtrl.Instance.FrmMain.Height - 100)
                : new Point(ProjectVariables.CurrentScreen.Bounds.Right - 250, ProjectVariables.CurrentScreen.Bounds.Bottom - 160);
        }
        /// <summary>
        /// Pauses the recorder without changing the button, and sets isDirOutPPTOrScrn so that
        /// EndRecord, after Abort, returns to the palette start view. It then opens the end dialog.
        /// </summary>
        private void QuitRecord()
        {
            ShowFrmMain();
            this.isStart = false;
            this.isDirOutPPTOrScrn = true;
            timer.Stop();

            //暂停录制
            VideoRecorderHelper.PauseRecording();
            ShowEndForm(null);
        }

        /// <summary>
        /// 获取录制时间
        /// 有麦克风时取录制组件的录制时长，否则按计数换算
        /// 通过录制的时间换算时分秒
        /// </summary>
        /// <returns></returns>
        private string GetRecordTime()
        {
            // A registered microphone machine means the recorder's own RecordedTime is shown. If
            // reading it throws, for example with no recorder helper, the tick count is used as in
            // the else branch.
            Microphone machine = (Microphone)CenterCtrl.Instance[MachineType.Microphone];
            int sec, hour;
            try
            {
                if (machine != null)
                {
                    TimeSpan ts = VideoRecorderHelper.RecorderOperation.RecordedTime;
                    sec = ts.Seconds;
                    this.minute = ts.Minutes;
                    hour = ts.Hours;
                }
                else
                {
                    // count rises once a timer tick (300 ms), so it is turned into seconds first.
                    // Example: count 12417 is 3725 s, which gives sec 5, minute 2, hour 1, shown as
                    // "01:02:05". Minutes wrap at 60 and hours at 24, so the text never exceeds "23:59:59".
                    int total = (int)(count * timer.Interval / 1000);
                    sec = total % 60;
                    this.minute = total / 60 % 60;
                    hour = total / 60 / 60 % 24;
                }
            }
            catch
            {
                int total = (int)(count * timer.Interval / 1000);
                sec = total % 60;
                this.minute = total / 60 % 60;
                hour = total / 60 / 60 % 24;
            }
            return $"{hour:00}:{minute:00}:{sec:00}";
        }

        /// <summary>
        /// 获取语言值
        /// </summary>
        /// <returns></returns>
        private ELANG GetLanguage()
        {
            // The match is case-sensitive: "En" gives English, "Ch" gives Chinese, and any other
            // value, including null, gives LangEnd.
            ELANG eLang;
            switch (RecordCtrl.recordModal.drawModal.LanguageType)
            {
                case "En":
                    {
                        eLang = ELANG.English;
                        break;
                    }
                case "Ch":
                    {
                        eLang = ELANG.Chinese;
                        break;
                    }
                default:
                    {
                        eLang = ELANG.LangEnd;
                        break;
                    }
            }
            return eLang;
        }

        /// <summary>
        /// 关闭当前PPT进度对话框
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void CloseProDiag()
        {
            // Called by MicCommand in PowerPoint recording before the main window is activated.
            FindWindow.CloseProDiag();
        }
    }
}
