/*
 * Main borderless window that hosts one view at a time in its centre panel and lets a central
 * controller drive it. The constructor records screen scale and area in shared globals, adds three
 * hidden side panels, starts a background download, registers itself with CenterCtrl and asks it
 * for the recording view. Callers then use intial to store the mode and prepare a view, start to
 * place it in pDlCenter, and ChangeFormSytle to show or hide the header. WndProc reads the stored
 * mode to decide how minimize, restore and microphone messages behave. The user menu opens web
 * pages or logs out by restarting the executable.
 */
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealPage;
using EvdaVo.Cotrols.MainFCtrls;
using EvdaVo.Global;
using EvdaVo.LukeHelper;
using EvdaVo.Protocol;
using EvdaVo.UItool;
using SytaRo;
using EvvoZa;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvdaVo
{
    /// <summary>
    /// 源程序的主窗口
    /// </summary>
    public partial class FMain : Form
    {
        /// <summary>
        /// Raised from WndProc with null sender and args when a minimize or restore arrives while a
        /// COMPUTE recording in LUKERECORDMSG mode is running, in place of letting the window
        /// minimize.
        /// </summary>
        public event EventHandler ScreenICONClick;
        /// <summary>
        /// Raised from WndProc with an integer in the sender slot: 0 or 2 when the microphone goes
        /// off, 3 and later 1 when it comes back on.
        /// </summary>
        public event EventHandler MicReINHander;
        /// <summary>
        /// Mode last passed to intial; WndProc reads it, and before the first intial call it holds
        /// the enum's default value.
        /// </summary>
        private EvdaVo.Contrlers.E_LUKE e_LUKE;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        /// <summary>
        /// Compared against WParam in WndProc the same way as SC_MINIMIZE.
        /// </summary>
        private const int SC_NOMAL = 0xF120;
        /// <summary>
        /// Plain panels created in code rather than in the designer; all three start hidden and
        /// intial hides them again each time a view is prepared.
        /// </summary>
        public Panel botPanel;
        public Panel LeftPanel;
        public Panel RightPanel;
        
        /// <summary>
        /// 窗口创建消息
        /// </summary>
        public FMain()
        {
            InitializeComponent();
            // Screen area is stored as bounds times scale, e.g. a 1536 x 864 bounds with scaleX
            // 1.25 gives 1920 x 1080; Left and Top stay 0.
            Global.Global.scaleX = PrimaryScreen.ScaleX;
            Global.Global.CurrentScreen = Screen.FromControl(this);
            Global.Global.ScArea = new RECT()
            {
                Width = (int)(Global.Global.CurrentScreen.Bounds.Width * Global.Global.scaleX),
                Height = (int)(Global.Global.CurrentScreen.Bounds.Height * Global.Global.scaleX),
                Left = 0,
                Top = 0
            };
            PrimaryScreen.GetRecordLayout(Global.Global.CurrentScreen);
            this.Width = 1200;
            this.Height = 750;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The colour given here is rendered transparent; intial clears it again by assigning
            // an empty Color.
            this.TransparencyKey = EvdaVo.Global.Global.FromTranColor;
            this.botPanel = new Panel();
            this.Controls.Add(this.botPanel);
            this.botPanel.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            // Sent behind the other controls, while LeftPanel and RightPanel are brought to the
            // front.
            this.botPanel.SendToBack();
            this.botPanel.Visible = false;
            this.LeftPanel = new Panel();
            this.LeftPanel.Location = new System.Drawing.Point(0, 40);
            this.LeftPanel.Width = 70;
            this.LeftPanel.Height = 1000;
            this.Controls.Add(this.LeftPanel);
            this.LeftPanel.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Black);
            this.LeftPanel.BringToFront();
            this.LeftPanel.Visible = false;
            this.RightPanel = new Panel();
            this.LeftPanel.Location = new System.Drawing.Point(0, 40);
            this.LeftPanel.Width = 70;
            this.LeftPanel.Height = 1000;
            this.Controls.Add(this.RightPanel);
            this.RightPanel.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Black);
            this.RightPanel.BringToFront();
            this.RightPanel.Visible = false;

            Action action = () =>
            {
                EvdaVo.LukeHelper.LukeBaseinfosDown.DownloadBaseInfos();
            };
            // BeginInvoke runs the download on a thread-pool thread, so the constructor does not
            // wait for it and any exception it throws is never observed here.
            action.BeginInvoke(null, null);


            // The form reference is handed to the controller before initial() and SendMsgIn are
            // called.
            CenterCtrl.Current._fmain = this;
            CenterCtrl.Current.initial();
           
            CenterCtrl.Current.SendMsgIn(E_LUKE.LUKERECORD, FormStyle.NORM);

            // The header height comes from GLobalRecord here, while ChangeFormSytle later sets a
            // fixed 66 for the normal styles.
            pHeader.Height = GLobalRecord.HeadHeight;
            // Continuous makes the system and display flags stay in force after this call, so the
            // machine does not sleep or blank the screen while the app runs.
            WindowAPI.SetThreadExecutionState(ExecutionFlag.System | ExecutionFlag.Display | ExecutionFlag.Continuous); //阻止系统进入睡眠状态
        }
        /// <summary>
        /// 启动窗口前的加载过程
        /// </summary>
        /// <param name="lukeBaseView"></param>
        /// <param name="e_luke"></param>
        public void intial(LukeBaseView lukeBaseView, E_LUKE e_luke)
        {
            botPanel.Visible=false;
            LeftPanel.Visible = false;
            RightPanel.Visible = false;
            // Collects only generation 0 before the new view is set up.
            GC.Collect(0);
            e_LUKE = e_luke;
            // A default Color is Color.Empty, which removes the transparency key set in the
            // constructor.
            this.TransparencyKey = new System.Drawing.Color();

            pDlCenter.BackColor =System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            
            // LUKERECORD, MYLUKE and LUKESYNC show the taskbar, show other windows and activate
            // this form before initialising the view; LUKERECORDMSG only initialises the view, and
            // any other value leaves the view untouched.
            switch (e_luke)
            {
                case E_LUKE.LUKERECORD:        //录课
                    WindowAPI.ShowTask();
                    FindWindow.ShowSomeForm();
                    Activate();
                    // Recording views are initialised with the work picture path, while MYLUKE and
                    // LUKESYNC below use the MyLuke directory.
                    lukeBaseView.intial(Global.GLobalRecord.WorkPicPath);
                    break;
                case E_LUKE.LUKERECORDMSG:     //录课消息
                    lukeBaseView.intial(Global.GLobalRecord.WorkPicPath);
                    break;
                case E_LUKE.MYLUKE:
                    WindowAPI.ShowTask();
                    FindWindow.ShowSomeForm();
                    Activate();
                    lukeBaseView.intial(Global.GlobalMyLuke.MyLukeDir);
                    break;
                case E_LUKE.LUKESYNC:
                    WindowAPI.ShowTask();
                    FindWindow.ShowSomeForm();
                    Activate();
                    lukeBaseView.intial(Global.GlobalMyLuke.MyLukeDir);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 开始动作
        /// </summary>
        /// <param name="lukeBaseView"></param>
        /// <param name="obj"></param>
        public void start(LukeBaseView lukeBaseView, object obj = null)
        {
            fRecordHead1.pluke.Focus();

            // Clearing removes any previously shown view so pDlCenter holds exactly this one view,
            // filled to the panel before its start runs.
            pDlCenter.Controls.Clear();
            pDlCenter.Controls.Add(lukeBaseView);
            lukeBaseView.Dock = DockStyle.Fill;
            lukeBaseView.start(obj);
        }

        /// <summary>
        /// 改变窗口的风格
        /// </summary>
        /// <param name="formstyle"></param>
        public void ChangeFormSytle(FormStyle formstyle)
        {
            // Invoke runs the change on the UI thread and blocks the caller until it finishes, so
            // this can be called from worker threads once the window handle exists.
            this.Invoke(new Action(() =>
            {
                switch (formstyle)
                {
                    case FormStyle.FULLPPTSCREEN:

                        WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        // Both full-screen styles maximize the window and collapse the header to 1
                        // pixel and hide it; the two normal styles restore a 66-pixel visible
                        // header without changing WindowState.
                        pHeader.Height = 1;
                        pHeader.Visible = false;
                        break;

                    case FormStyle.FULLSCREEN:
                        WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        pHeader.Height = 1;
                        pHeader.Visible = false;
                        break;

                    case FormStyle.NORMSCREEN:
                        pHeader.Height = 66;
                        pHeader.Visible = true;
                        break;
                    case FormStyle.NORM:
                        pHeader.Height = 66;
                        pHeader.Visible = true;
                        break;
                    default:
                        break;
                }
            }));

        }

        #region 窗体样式,绘图

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children with double buffering to
                // reduce flicker.
                cp.ExStyle |= 0x02000000;
                // WS_MINIMIZEBOX lets the borderless form be minimized, for example from the
                // taskbar.
                cp.Style = cp.Style | 0x00020000;
                return cp;
            }
        }
        /// <summary>
        /// 实现窗体监听
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
           #region lukeMin消息处理
            // WM_ACTIVATE with WParam 0 means the window is being deactivated; the sync view, if
            // still referenced, is stopped and reloaded and any exception is ignored.
            if (m.Msg == 6 && m.WParam == (IntPtr)0)
            {
                SingleObject st = SingleObject.obj;
                if (st.syncView != null)
                {
                    // Target is checked for null because the referenced sync view may no longer be
                    // available.
                    var syncView = (CLukeSyncView)st.syncView.Target;
                    if (syncView != null)
                    {
                        try
                        {
                            syncView.Stop();
                            syncView.reload();
                        }
                        catch
                        {
                        }
                    }
                }

            }
         #endregion

           #region 麦克风处理


            // Only messages whose WParam prints as five decimal digits are checked for the two
            // microphone values; this block never returns, so the message still reaches the checks
            // below and base.WndProc.
            if (5 == m.WParam.ToString().Length)
            {
                try
                {
                    if (m.WParam == (IntPtr)32772) //静音
                    {

                        EvdaVo.Contrlers.DealContrls.RecordCtrl.recordModal.drawModal.IsMicOn = false;
                        if (MicReINHander != null)
                        {

                            // While recording the handler gets 0 if the mic is configured for use
                            // and 2 if not; when not recording it gets 2 only in LUKERECORDMSG
                            // mode.
                            if (RecordCom.IsRecordIng)
                            {
                                if (SytaRo.Config.Current.IsUseMic)
                                {
                                    MicReINHander(0, null);
                                }
                                else
                                {
                                    MicReINHander(2, null);
                                }

                            }
                            else
                            {
                                if (this.e_LUKE == E_LUKE.LUKERECORDMSG)

                                    MicReINHander(2, null);
                            }

                        }

                    }
                    else if (m.WParam == (IntPtr)32768) //开启麦克风
                    {
                        EvdaVo.Contrlers.DealContrls.RecordCtrl.recordModal.drawModal.IsMicOn = true;
                        // In LUKERECORDMSG mode the handler gets 3 at once, before the posted
                        // refresh below runs.
                        if (this.e_LUKE == E_LUKE.LUKERECORDMSG && MicReINHander != null) MicReINHander(3, null);
                        //重新看看麦克风
                        this.BeginInvoke(new Action(() =>
                        {
                            //没办法的方法，只有重新实例化添加声音
                            var micro = (VeldaVo.Microphone)CenterCtrl.Current[VeldaVo.E_MCHTYPE.MACROPHONE];
                            // The microphone is refreshed later through BeginInvoke; afterwards
                            // the handler gets 1 only while recording with the mic configured for
                            // use.
                            micro.refresh();
                            if (MicReINHander != null)
                            {
                                if (RecordCom.IsRecordIng)
                                {
                                    if (SytaRo.Config.Current.IsUseMic)
                                        MicReINHander(1, null);
                                }
                                
                            }
                        }));

                    }
                }
                catch
                {
                }
            }
            #endregion

           #region 最小化按钮窗口监听
            int msg = (int)m.Msg;
            // This message brings a minimized window back to maximized, repaints it and sets
            // TopLevel.
            if (msg == 0x2BE2)
            {

                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Maximized;
                this.Refresh();
                this.TopLevel = true;
            }
                //报屏蔽
            else if(msg==0x14)             
            { 
                // WM_ERASEBKGND returns without calling base, so the background is never erased
                // before painting, which avoids flicker.
                return;
            
            }
            //按win+D触发的消息
            else if (msg == 0x0018)
            {
                // WM_SHOWWINDOW only forces a repaint before normal handling.
                this.Refresh();
            }
            else if (m.WParam.ToInt64() == SC_MINIMIZE)
            {
                // In LUKERECORDMSG mode with a COMPUTE recorder the message is swallowed: during
                // recording ScreenICONClick is raised, otherwise the form just repaints, and the
                // window does not minimize.
                if (this.e_LUKE == E_LUKE.LUKERECORDMSG)
                {
                    if (RecordCtrl.Current.type == EvdaVo.Cotrols.DealCtrls.LukeRecorder.RecordType.COMPUTE)
                    {
                        if (RecordCom.IsRecordIng)
                        {
                            if (ScreenICONClick != null)
                                ScreenICONClick(null, null);
                        }
                        else
                        {
                            this.Refresh();

                        }
                        return;
                    }


                }
            }
            else if (m.WParam.ToInt64() == SC_NOMAL)
            {
                // Restore is handled the same way as minimize: swallowed in LUKERECORDMSG mode
                // with a COMPUTE recorder.
                if (this.e_LUKE == E_LUKE.LUKERECORDMSG)
                {
                    if (RecordCtrl.Current.type == EvdaVo.Cotrols.DealCtrls.LukeRecorder.RecordType.COMPUTE)
                    {
                        if (RecordCom.IsRecordIng)
                        {
                            if (ScreenICONClick != null)
                                ScreenICONClick(null, null);
                        }
                        else
                        {
                            this.Refresh();
                        }
                        return;
                    }
                }
            }
            else if (m.Msg == 0x001C)
            {
                // WM_ACTIVATEAPP maximizes a minimized window only when the recorder type is
                // COMPUTE, then repaints and passes the message on.
                if (this.WindowState == FormWindowState.Minimized && RecordCom.Type == EvdaVo.Cotrols.DealCtrls.LukeRecorder.RecordType.COMPUTE)
                    this.WindowState = FormWindowState.Maximized;
                this.Refresh();
            }
            #endregion

            base.WndProc(ref m);
        }
        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void userinfomenu_Click(object sender, EventArgs e)
        {
            string token = Config.Current.Token;
            string loginid = Config.Current.LoginID;
            string tourl = "";
            // The page URL is the teacherWeb server base plus a query carrying the current login
            // id and token; the shell opens it with the default handler and the form then
            // minimizes.
            tourl = SeverGlobal.Current["teacherWeb"] + @"userInfo?activeIndex=userInfo&loginid=" + loginid + "&token=" + token;
            ProcessStartInfo Info = new ProcessStartInfo(tourl);
            Process newProcess = System.Diagnostics.Process.Start(Info);
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void passwordmenu_Click(object sender, EventArgs e)
        {
            string token = Config.Current.Token;
            string loginid = Config.Current.LoginID;
            string tourl = "";
            // Same as userinfomenu_Click but selects the changePassword page.
            tourl = SeverGlobal.Current["teacherWeb"] + @"userInfo?activeIndex=changePassword&loginid=" + loginid + "&token=" + token;
            ProcessStartInfo Info = new ProcessStartInfo(tourl);
            Process newProcess = System.Diagnostics.Process.Start(Info);
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }



        private void logoutmenu_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\webtoken.txt"))
            {
                string[] liness = System.IO.File.ReadAllLines(Application.StartupPath + "\\webtoken.txt");
                string path = Application.StartupPath + "\\webtoken.txt";
                // Opening the StreamWriter truncates the file, so only what is written below
                // remains.
                TextWriter tw2 = new StreamWriter(path);
                if (!(liness.Length < 1))
                {
                    // A first line of 20 or more characters is cut to its first 20, e.g. a
                    // 32-character line keeps characters 0 to 19; shorter lines are rewritten
                    // unchanged.
                    if (liness[0].Length > 19)
                    {
                        tw2.WriteLine(liness[0].Substring(0, 20));
                    }
                    else
                    {
                        tw2.WriteLine(liness[0]);
                    }
                    tw2.Flush();
                    tw2.Close();
                    tw2 = null;
                }
            }
            this.Close();
            Application.Exit();
            // After closing, a new copy of EvdaVo.exe from the startup folder is launched
            // maximized, and this process is then killed so the restart is not blocked by the old
            // instance.
            string file = System.IO.Path.Combine(Application.StartupPath, "EvdaVo.exe");
            ProcessStartInfo info = new ProcessStartInfo()
            {
                FileName = file,
                WindowStyle = ProcessWindowStyle.Maximized
            };
            Process.Start(info);
            Process.GetCurrentProcess().Kill();
            Environment.Exit(0);
        }
        public void HideUserInf()
        {
            // Hides the user menu drop-down holding the info, password and logout labels.
            userinfopanel.Visible = false;
        }

    }
}
