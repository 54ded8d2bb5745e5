/*
 * A borderless, maximized login window hosts whichever login page LoginCtrl.Current supplies,
 * inside its right panel. The constructor registers the form with LoginCtrl, subscribes to its
 * receive event and shows the page indexed by E_LOGIN.LOGPW. Later pages arrive through
 * Current_RecieveHandler, which moves onto the UI thread before swapping the panel content. On
 * load, the buttons are anchored from the right edge and the two panels are centered as a pair.
 * Size and state changes schedule delayed repaints.
 */
using EvreDor;
using EvreDor.commandStruct;
using DalbedexCommon.comandModels;
using DalbedexCommon.dataModels;
using DalbedexCommon.resultModels;
using DalbedexCommon.sklls;
using EvdaVo.Cotrols.LogCtrls;
using EvdaVo.Cotrols.LogPage;
using EvdaVo.Global;
using EvdaVo.Infos;
using EvdaVo.UItool;
using QRCoder;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using EvdaVo.Contrlers;

namespace EvdaVo
{
    public class FLogin : Form
    {
        private delegate void DelegateVoid();
        /// <summary>
        /// Last window state handled by refreshAction; it starts at Normal, so the first call with
        /// any other state triggers a repaint.
        /// </summary>
        private FormWindowState lastStatus = FormWindowState.Normal;

        public FLogin()
        {
            this.WindowState = FormWindowState.Maximized;

            InitializeComponent();

            this.DoubleBuffered = true;//设置本窗体
            SetStyle(ControlStyles.UserPaint, true);  //自行绘制
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲
            SetStyle(ControlStyles.ResizeRedraw, true);//调整比例后绘图 
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//防止出现闪烁

            LoginCtrl.Current.fLogin = this;
            //旧版逻辑
            LoginCtrl.Current.RecieveHandler += new Del_Recieve(Current_RecieveHandler);
            // Shows the first page synchronously on the constructor's thread, passing an empty
            // name to InitialPara.
            recieveHander(LoginCtrl.Current[E_LOGIN.LOGPW], String.Empty);
            this.Load += FLogin_Load;
            this.SizeChanged += FLogin_SizeChanged;
        }

        #region 窗体加载完成后的操作

        private void FLogin_Load(object sender, EventArgs e)
        {
            // X is measured back from the current width, so the buttons follow the maximized right
            // edge rather than the designer coordinates.
            bClose.Location = new Point(Width - GLobalLogin.Pclose.X, GLobalLogin.Pclose.Y);
            bMin.Location = new Point(Width - GLobalLogin.Pmin.X, GLobalLogin.Pmin.Y);

            var tuple = Screen.GetWorkingArea(this);
            // Example: a 1440x800 working area and 382x536 panels give pLeft at (338, 132) and
            // pRight at (720, 132), so the pair meets at the horizontal center.
            this.pLeft.Location = new Point(tuple.Width / 2 - this.pLeft.Width, tuple.Height / 2 - this.pLeft.Height / 2);
            this.pRight.Location = new Point(this.pLeft.Location.X + this.pLeft.Width, tuple.Height / 2 - this.pLeft.Height / 2);

            TopMost = true;
        }
        private void bClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
            Environment.Exit(0);
        }

        private void bMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// Invoke runs the swap on the UI thread and blocks the raising thread until it completes.
        /// </summary>
        private void Current_RecieveHandler(LogPageBase logPageBase, String name)
        {
            this.Invoke(new Action(() =>
            {
                recieveHander(logPageBase, name);
            }));
        }

        private void recieveHander(LogPageBase logPageBase, String name)
        {
            // Clearing first keeps exactly one page hosted; WinForms Controls.Clear removes the
            // old pages without disposing them.
            this.pRight.Controls.Clear();
            this.pRight.Controls.Add(logPageBase);
            // InitialPara runs after the page is parented, but before it is docked to fill the
            // panel.
            logPageBase.InitialPara(name);
            logPageBase.Dock = DockStyle.Fill;
        }

        #endregion 窗体加载完成后的操作

        #region 窗体优化操作

        /// <summary>
        /// 禁用窗体重绘对象
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;//开启双缓冲
                return cp;
            }
        }

        /// <summary>
        /// 禁用系统消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0014) // 禁掉清除背景消息
                return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// 窗体大小修改监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FLogin_SizeChanged(object sender, EventArgs e)
        {
            // Every resize creates a new FormTimerHander, which is given RefreshForm with 150 and
            // 1; RefreshForm repaints and brings the window to the foreground.
            FormTimerHander timer = new FormTimerHander();
            timer.StartHandler(RefreshForm, 150, 1);
        }

        private void RefreshForm(Object sender,EventArgs e)
        {
            this.Refresh();
            WindowAPI.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// Acts only on a change; for example, Normal to Minimized schedules a repaint after 300 ms
        /// and records Minimized, so a second Minimized call does nothing.
        /// </summary>
        public void refreshAction(FormWindowState st)
        {
            if(lastStatus != st)
            {
                Console.WriteLine("检测 ====================== 登录情况");
                // Binds to the parameterless overload below as the Action.
                DelayDo(300, refreshAction);
                lastStatus = st;
            }
        }

        private void refreshAction()
        {
            this.Refresh();
        }

        /// <summary>
        /// 过一段时间后执行某动作
        /// </summary>
        /// <param name="delayms"></param>
        /// <param name="action"></param>
        public void DelayDo(int delayms,Action action)
        {
            
            // The worker sleeps off the UI thread, then queues the action with BeginInvoke so that
            // it runs on the form's thread.
            Thread thrWork = new Thread(() =>
            {
                Thread.Sleep(delayms);
                this.BeginInvoke(new DelegateVoid(action.Invoke));
                Thread.CurrentThread.Join();
                Thread.CurrentThread.Abort();
            });
            thrWork.Start();
            thrWork.IsBackground = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Any exception thrown by the base disposal is swallowed.
            try
            {
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLogin));
            this.pRight = new System.Windows.Forms.Panel();
            this.pLeft = new System.Windows.Forms.PictureBox();
            this.bMin = new EvdaVo.Cotrols.LogCtrls.Cbutton();
            this.bClose = new EvdaVo.Cotrols.LogCtrls.Cbutton();
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // pRight
            // 
            this.pRight.BackColor = System.Drawing.Color.Transparent;
            this.pRight.BackgroundImage = global::EvdaVo.Properties.Resources.LogRt;
            this.pRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pRight.Location = new System.Drawing.Point(532, 148);
            this.pRight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(382, 536);
            this.pRight.TabIndex = 13;
            // 
            // pLeft
            // 
            this.pLeft.BackColor = System.Drawing.Color.Transparent;
            this.pLeft.BackgroundImage = global::EvdaVo.Properties.Resources.LogLt;
            this.pLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pLeft.Location = new System.Drawing.Point(151, 147);
            this.pLeft.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(382, 536);
            this.pLeft.TabIndex = 14;
            this.pLeft.TabStop = false;
            // 
            // bMin
            // 
            this.bMin.BackColor = System.Drawing.Color.Transparent;
            this.bMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bMin.Image = global::EvdaVo.Properties.Resources.min;
            this.bMin.Location = new System.Drawing.Point(1311, 35);
            this.bMin.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bMin.Name = "bMin";
            this.bMin.Size = new System.Drawing.Size(41, 44);
            this.bMin.TabIndex = 1;
            this.bMin.UseVisualStyleBackColor = false;
            this.bMin.Click += new System.EventHandler(this.bMin_Click);
            // 
            // bClose
            // 
            this.bClose.BackColor = System.Drawing.Color.Transparent;
            this.bClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClose.Image = global::EvdaVo.Properties.Resources.close;
            this.bClose.Location = new System.Drawing.Point(1364, 35);
            this.bClose.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(41, 44);
            this.bClose.TabIndex = 0;
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // FLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.login;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1440, 831);
            this.Controls.Add(this.pLeft);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.bMin);
            this.Controls.Add(this.bClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FLogin";
            this.Text = "jaldenia";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pRight;

        private Cbutton bClose;

        private Cbutton bMin;
        private PictureBox pLeft;
        /// <summary>
        /// Never assigned by InitializeComponent, so the check in Dispose skips it while it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
