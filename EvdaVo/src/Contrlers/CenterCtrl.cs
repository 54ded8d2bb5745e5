/*
 * Coordinates the main window. Initial loads the settings, makes the work folders, reads the wave
 * header and builds the page list and the device list, and later calls index both lists by enum
 * value. ViewController swaps the page shown in FrmMain, stopping and starting pages as it goes.
 * It also moves the microphone subscription between the command-forwarding handler, used in the
 * record sub view, and the exit-prompt handler, used everywhere else. Escape, arriving through the
 * form's KeyDown or through the global keyboard hook, returns from the record sub view to the
 * record main view when nothing is recording. FrmMain must be assigned before Initial runs, and
 * Initial must run before the form raises Load or SizeChanged.
 */
using SytaRo;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using EvdaVo.Cotrols.DealPage;
using VeldaVo;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Core.Interface;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.Global;
using EvdaVo.Properties;
using EvdaVo.Protocol;

namespace EvdaVo.Contrlers
{
    class CenterCtrl
    {
        /// <summary>
        /// Created by the static initializer, so Instance normally returns this object without
        /// taking the lock.
        /// </summary>
        private static CenterCtrl _instance { get; set; } = new CenterCtrl();
        private CenterCtrl()
        {
        }
        /// <summary>
        /// Lock for the double-checked creation in Instance. It is used only if _instance has
        /// become null.
        /// </summary>
        private static readonly object syncObj = new object();
        public static CenterCtrl Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new CenterCtrl();
                    }
                }
                return _instance;
            }
        }

        private FrmMain frmMain;
        /// <summary>
        /// Pages indexed by the int value of ViewBusinessModel, so their order must match the enum.
        /// Fmain_Load also reaches slots 1 and 2 directly.
        /// </summary>
        private List<UcBaseView> BaseViews { get; set; }
        internal UcBaseView CurView { get; set; }

        /// <summary>
        /// Starts at None, so the first ViewController call with any other value always goes
        /// through.
        /// </summary>
        internal ViewBusinessModel CurBusiness { get; set; } = ViewBusinessModel.None;
        private CoreHelper.UIHelper.KeyBoardHook KeyBoardHook { get; set; }
        /// <summary>
        /// While set, Microphone_RecieveHandlerG drops actions until more than 0.1 s has passed
        /// since this time, then clears it.
        /// </summary>
        public DateTime? Timesps { get; set; }
        public Core.Interface.LukeHelper.IFormMicAction FormMicAction { get; set; }
        internal ISoftwartCommand SoftwareCmd { get; set; }
        /// <summary>
        /// Each assignment subscribes KeyDown, Load and SizeChanged on the new form without
        /// removing earlier subscriptions. Load and SizeChanged share one handler.
        /// </summary>
        public FrmMain FrmMain
        {
            get => frmMain;
            set
            {
                frmMain = value;
                ProjectConfig.Instance.mainf = value;
                value.KeyDown += Fmain_KeyDown;
                value.Load += Fmain_Load;
                value.SizeChanged += Fmain_Load;
            }
        }

        /// <summary>
        /// 设备初始化
        /// </summary>
        private List<MachineBase> Machines { get; set; }
        /// <summary>
        /// Maps a MachineType to a slot by its int value. Only two slots exist, SmartPen then
        /// Microphone. Get returns null before Initial builds the list, while set throws then.
        /// </summary>
        public MachineBase this[MachineType type]
        {
            get => Machines?[(int)type];
            set => Machines[(int)type] = value;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial()
        {
            // Order matters: the workspace path is set before config loading, and LoadConfig fills
            // MyDalbedexDir, which CreateDirections then uses.
            InitializeProject();
            // Starts a background load and does not wait, so the queue may still be loading while
            // the rest of Initial runs.
            LoadTaskQueue();
            LoadConfig();
            CreateDirections();
            WriterBaseFile();
            // Reads the title through FrmMain, which is why the form must be assigned first.
            this.FrmMain.FrmMainTitle.LoadUILanguage();
            // Order must follow ViewBusinessModel values, because every later access is
            // BaseViews[(int)business].
            BaseViews = new List<UcBaseView>()
            {
                new UcRecordMainView(),//空白主页面
                new UcMicroCoursePage(),//微课页面
                new UcSyncView(),//同步云中心
                new UcRecordSubView()//右键录制
            };
            Machines = new List<MachineBase>
            {
                new SmartPen(), new Microphone()
            };//硬件控制

            // The hook is only created here. RecordSubViewController starts it for the pen-mouse
            // mode and stops it otherwise.
            KeyBoardHook = new CoreHelper.UIHelper.KeyBoardHook();
            KeyBoardHook.KeyEventHandler += KeyBoardHook_keyEventHandler;
            // SoftwareCmd is the PowerPoint helper, which is closed when Escape leaves a
            // PowerPoint recording.
            SoftwareCmd = CoreHelper.PowerPointHelper.Instance;
            MicrophoneHelper.Instance.Open();
        }

        /// <summary>
        /// 控制程序视图
        /// </summary>
        /// <param name="business">程序视图的视图</param>
        /// <param name="subViewOpt">录制视图的操作类型（为录制主页面使用）</param>
        public void ViewController(ViewBusinessModel business,
            SubViewModel_Operation subViewOpt = SubViewModel_Operation.SubView_DrawingPalette_Initial)
        {
            // Asking for the view already shown does nothing, so a page is never restarted by a
            // repeated request.
            if (business == CurBusiness)
                return;
            CurBusiness = business;

            if (CurBusiness == ViewBusinessModel.RecordSubView)
            {
                // Entering the record sub view stops the old instance and replaces it, so every
                // visit starts from a new control.
                BaseViews[(int)CurBusiness].Stop();
                BaseViews[(int)CurBusiness] = new UcRecordSubView();
            }
            else
            {
                // Any other target leaves sub-view mode: it shows the taskbar, stops the keyboard
                // hook and restores the title bar. It then stops the target page and the sub view
                // before the restart below.
                RecordSubViewController(SubViewModel_Operation.SubView_Terminal);
                frmMain.PicTitle.Height = GLobalRecord.HeadHeight;
                frmMain.PicTitle.Visible = true;
                if (CurBusiness != ViewBusinessModel.None)
                    BaseViews[(int)CurBusiness].Stop();
                BaseViews[(int)ViewBusinessModel.RecordSubView].Stop();
            }
            CurView = BaseViews[(int)CurBusiness];
            this.FrmMain.Intial(BaseViews[(int)CurBusiness], CurBusiness);
            if (CurBusiness == ViewBusinessModel.RecordSubView)
            {
        
                // This cannot be added twice, because the early return blocks two sub-view entries
                // in a row and every other view removes the subscription.
                Microphone.RecieveHandlerG += Microphone_RecieveHandlerG;
                Microphone.RecieveHandlerG -= Microphone_RecieveHandlerOut;
                this.FrmMain.Start(BaseViews[(int)CurBusiness], subViewOpt);
            }
            else
            {
                this.FrmMain.Start(BaseViews[(int)CurBusiness]);
                // Removing both handlers before adding one leaves exactly one exit-prompt
                // subscription, however often views are switched.
                Microphone.RecieveHandlerG -= Microphone_RecieveHandlerG;
                Microphone.RecieveHandlerG -= Microphone_RecieveHandlerOut;
                Microphone.RecieveHandlerG += Microphone_RecieveHandlerOut;
            }

        }

        /// <summary>
        /// Only SubView_PenMouse_Initial starts the keyboard hook. Every other operation, including
        /// SubView_Terminal, shows the taskbar and stops the hook before the form style changes.
        /// </summary>
        public void RecordSubViewController(SubViewModel_Operation subViewOpt)
        {
            switch (subViewOpt)
            {
                case SubViewModel_Operation.SubView_PenMouse_Initial:
                    KeyBoardHook.Start();
                    break;
                default:
                    CoreHelper.UIHelper.WindowAPI.ShowTask();
                    KeyBoardHook.Stop();
                    break;
            }

            this.FrmMain.ChangeFormSytle(subViewOpt);
        }
        public void TitleController(ViewBusinessModel business)
            => this.FrmMain.FrmMainTitle.LoadStyle(business);

        #region 主窗体事件
        /// <summary>
        /// Runs on Load and on every SizeChanged, and keeps pages 1 and 2 as wide as the content
        /// area; page 2 also gets its height. BaseViews must already exist.
        /// </summary>
        private void Fmain_Load(object sender, EventArgs e)
        {
            BaseViews[1].Width = this.FrmMain.FrmMainContent.Width;
            BaseViews[2].Width = this.FrmMain.FrmMainContent.Width;
            BaseViews[2].Height = this.FrmMain.FrmMainContent.Height;
        }
        private void Fmain_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender != null)
            {
                // Escape while recording falls to the else branch like any other key.
                if (e.KeyCode == Keys.Escape && !RecordCom.IsRecording)
                {
                    switch (CurBusiness)
                    {
                        case ViewBusinessModel.RecordSubView:
                            if (CurView is UcRecordSubView)
                                EvdaVo.Controllers.SubContrls.RecordHeadCtrl.Instance.LooperStop();
        
                            ViewController(ViewBusinessModel.RecordMainView);

                            break;
                    }
                }
                else
                {
                    // Any other key, or Escape during a recording, brings the PowerPoint window
                    // forward when a PowerPoint recording has a known window handle.
                    if (EvdaVo.Contrlers.DealContrls.RecordCtrl.Current.Type == Cotrols.DealCtrls.DalbedexRecorder.RecordType.PowerPointRecording)
                    {
                        if (GLobalRecord.PowerPointHandle != IntPtr.Zero)
                            CoreHelper.UIHelper.WindowAPI.SetForegroundWindow(GLobalRecord.PowerPointHandle);
                    }
                }
            }
        }
        #endregion
  
        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="keyState">按键对象</param>
        private void KeyBoardHook_keyEventHandler(CoreHelper.UIHelper.KeyState keyState)
        {
            // Raised only while the hook runs, which means pen-mouse mode. Clearing TopMost first
            // lets other windows come back over the form.
            if (keyState.VkCode == Keys.Escape && !RecordCom.IsRecording)
            {
                FrmMain.TopMost = false;
                switch (CurBusiness)
                {
                    case ViewBusinessModel.RecordSubView:
                        if (EvdaVo.Contrlers.DealContrls.RecordCtrl.Current.Type == Cotrols.DealCtrls.DalbedexRecorder.RecordType.PowerPointRecording)
                        {
                            SoftwareCmd.Close();
                        }
                        // The sub view restores its page state for an Escape exit before the
                        // switch below stops it.
                        BaseViews[(int)ViewBusinessModel.RecordSubView].RecoveryChgPage(PageStyle.EscKey);


                        ViewController(ViewBusinessModel.RecordMainView);

                        break;
                }
            }
        }

        #region 配置文件相关
        /// <summary>
        /// 配置文件修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Current_E_WkPathChHandler(object sender, EventArgs e)
        {
            // Subscribed in LoadConfig. It updates the work folder and, unless no view is shown,
            // starts the current page again so that it uses the new path.
            GlobalMicroCourseVideo.MyDalbedexDir = RecordConfig.Current.WkPath;
            if (CurBusiness != ViewBusinessModel.None)
            {
                this.FrmMain.Intial(BaseViews[(int)CurBusiness], CurBusiness);
                this.FrmMain.Start(BaseViews[(int)CurBusiness]);
            }
        }
        #endregion

        #region 私有静态方法
        /// <summary>
        /// 程序初始化
        /// </summary>
        private static void InitializeProject()
        {
            SytaRo.ProjectConfig.Instance.CurWorkspace = Application.StartupPath;
            // The local is not used after this line; the Instance getter is read only for what
            // that access does.
            EvdaVo.Controllers.MicroCourseListCtrl listCtrl = EvdaVo.Controllers.MicroCourseListCtrl.Instance;
        }

        private void Microphone_RecieveHandlerG(MchAction action)
        {
            // Each action waits 10 ms on the raising thread before it is checked.
            System.Threading.Thread.Sleep(10);
            if (this.Timesps != null)
            {
                // Example: Timesps set at t, an action at t+0.05 s is dropped and Timesps stays
                // set; an action at t+0.2 s is forwarded and clears Timesps, so later actions pass
                // straight through.
                if ((DateTime.Now- this.Timesps.Value).TotalSeconds > 0.1)
                {
                    this.Timesps = null;
                    FormMicAction?.MicCommand(action);
                }
            }
            else
            {
                FormMicAction?.MicCommand(action);
            }
       

        }
        private void Microphone_RecieveHandlerOut(MchAction action)
        {

            // An action with in_type "98", when the exit-on-microphone-off setting is on and
            // nothing is recording, queues the exit prompt on the main form's thread. BeginInvoke
            // returns without waiting.
            if (action.in_type == "98" && NormalConfig.Current.IsTurnOffMicrophoneExitAppliction)
            {
                if (!RecordCom.IsRecording)
                {
                    this.FrmMain.BeginInvoke(new Action(() =>
                    {
                        EvdaVo.MsgForms.Msgctrls.UcExitAppliction msg = new MsgForms.Msgctrls.UcExitAppliction();
                        // Set before ShowClose, which unlike the Show variants does not reset this
                        // flag.
                        MsgCtrl.Current.IsMicRecClose = true;
                        MsgCtrl.Current.ShowClose(msg, this.FrmMain, this.FrmMain.Bounds);
                    }));
                }

            }
        }

      
        /// <summary>
        /// 加载任务队列
        /// </summary>
        private static void LoadTaskQueue()
        {
            // The task is started with no await or handle, so failures inside it are not seen
            // here.
            new System.Threading.Tasks.Task(new Action(() =>
            {
                MibeRa.Business.MicroCourse.MicroCourseOperation.Instance.LoadQueue();
            })).Start();
        }
        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfig()
        {
            if (!MibeRa.CoreHelper.ConfigHelper.Instance.LoadNormalConfig(ProjectConfig.Instance.LoginPhone))
                MibeRa.CoreHelper.ConfigHelper.Instance.SaveNormalConfig(ProjectConfig.Instance.LoginPhone);
          
            RecordConfig.Current.Load();
            UserRightConfig.Current.Load();
            ProjectVariables.LoadCursors();
            //配置文件加载
            RecordConfig.Current.E_WkPathChHandler += Current_E_WkPathChHandler;
            GlobalMicroCourseVideo.MyDalbedexDir = RecordConfig.Current.WkPath;
            // With no configured work path, the work folder falls back to a Work folder beside the
            // executable.
            if (string.IsNullOrEmpty(GlobalMicroCourseVideo.MyDalbedexDir))
                GlobalMicroCourseVideo.MyDalbedexDir = Application.StartupPath + "\\Work";
        }

        private static  void CreateDirections()
        {
            // Runs after LoadConfig has filled MyDalbedexDir. CreateDirectory also creates any
            // missing parent folders.
            if (!System.IO.Directory.Exists(GlobalMicroCourseVideo.MyDalbedexDir))
                System.IO.Directory.CreateDirectory(GlobalMicroCourseVideo.MyDalbedexDir);
            if (!System.IO.Directory.Exists(GlobalMicroCourseVideo.MicroCourseVideoPreviewCover))
                System.IO.Directory.CreateDirectory(GlobalMicroCourseVideo.MicroCourseVideoPreviewCover);
        }
        private static void WriterBaseFile()
        {
            // A missing temp wave file is first created by opening and closing an empty writer.
            if (!System.IO.File.Exists(GLobalRecord.WaveTmpPathFile))
            {
                EvreDor.RecorderOperation.AudioWriterHelper wr = new EvreDor.RecorderOperation.AudioWriterHelper(16000, 1);
                wr.Open(GLobalRecord.WaveTmpPathFile);
                wr.Close();
            }

            //////复制文件头////////////
            System.IO.Stream ssr = System.IO.File.Open(GLobalRecord.WaveTmpPathFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The whole file is copied into SoundHeader, and its length is cast to int.
            int i = (int)ssr.Length;
            GLobalRecord.SoundHeader = new byte[i];
            ssr.Read(GLobalRecord.SoundHeader, 0, i);
            ssr.Close();
        }
        #endregion
    }
}
