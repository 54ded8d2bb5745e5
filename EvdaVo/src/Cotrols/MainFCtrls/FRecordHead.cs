/*
 * Runs the main window's header bar: three tab labels that switch pages through CenterCtrl, a user
 * button that pops up a panel, and settings, minimise, maximise/restore and close buttons, plus a
 * tray icon used when the window is hidden. The control reaches its host form as Parent.Parent and
 * finds the user panel by the name "userinfopanel", so it must sit exactly two levels below that
 * form. Most button handlers first bring the window back from the tray when the icon is visible.
 * The tab, user and settings actions do nothing while a recording is running. A selected tab shows
 * as its text colour plus a coloured strip in the second layout row.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using EvdaVo;
using EvdaVo.Contrlers;

namespace EvdaVo.Cotrols.MainFCtrls
{
    public partial class FRecordHead : UserControl
    {
        /// <summary>
        /// X holds the selected tab label's left edge and Y holds that label's width, not a
        /// vertical position; both are replaced together when a tab is picked, starting from the
        /// first tab.
        /// </summary>
        private Point drawPtSel = new Point();
        /// <summary>
        /// Stays false until FRecordHead_Load has run, so the lMid_Click call made during load only
        /// focuses and refreshes and leaves the window state alone.
        /// </summary>
        private bool isOpen = false;
        private DalvaRel.USGetUserInfo_Data userinfo = new DalvaRel.USGetUserInfo_Data();

        public FRecordHead()
        {
            InitializeComponent();
            this.DoubleBuffered = true; //设置本窗体

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // 双缓冲
            SetStyle(ControlStyles.ResizeRedraw, true);          // 缩放时重绘
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);  // 禁止擦除背景.
            this.drawPtSel.X = this.LMenu0.Location.X;
            this.drawPtSel.Y = this.LMenu0.Width;
            Load += new EventHandler(FRecordHead_Load);
            notifyIcon.MouseUp += NotifyIcon_MouseUp;
        }

        /// <summary>
        /// Loads the user's avatar into lUser from the cached user info; when that info is null
        /// nothing changes. A picture of "" or "defaultPic.svg" maps to "defaultPic.png", and any
        /// other name is used as given, e.g. "a.jpg" stays "a.jpg". The download goes to tmp.png in
        /// the start-up folder, and a null image falls back to the built-in user resource.
        /// </summary>
        public void getPicture()
        {
            userinfo = DalbedexHelper.DalbedexBaseinfosDown.UserInfo;
            if (userinfo != null)
            {
                string imgtmp ="defaultPic.png";
                if (userinfo.picture != "" && userinfo.picture != "defaultPic.svg")
                {
                    imgtmp = userinfo.picture;
                }
                EvvoZa.alivideo.AliFIleUpLoadHelper adl = new EvvoZa.alivideo.AliFIleUpLoadHelper();
                lUser.BackgroundImage = adl.DownloadImg(EvvoZa.alivideo.AliData.GetDownload(imgtmp, Path.Combine(Application.StartupPath, "tmp.png")));

                if (lUser.BackgroundImage == null) {
                    lUser.BackgroundImage = Properties.Resources.user;
                }
                lUser.Refresh();
            }
        }


        protected override void OnLoad(EventArgs  e)
        {
            // base.OnLoad raises Load, so FRecordHead_Load, hooked in the constructor, runs before
            // the lines below.
            base.OnLoad(e);
            // Column 14 holds the hidden help button; setting its 27-pixel width to 0 hands that
            // space to the percent-sized column 9 instead of leaving a gap.
            tblaout.ColumnStyles[14].Width = 0;
            this.getPicture();
            // Only hooked when the main form already exists; otherwise the maximise icon is not
            // resynced when that form is shown again.
            if (CenterCtrl.Current._fmain != null)    CenterCtrl.Current._fmain.VisibleChanged += _fmain_VisibleChanged;
            tblaout.Click += Tblaout_Click; ;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams par = base.CreateParams;
                par.ExStyle |= 0x2000000; // WS_E_COMPOSITED 消除闪烁                  
                return par;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_ERASEBKGND 的值为0x14, 该消息表示控件的底色。
            // WM_PAINT (0x000F) goes on to base.WndProc, which validates the region.
            if (m.Msg == 0x14)
            {
                // Dropping the message means the background is never erased before painting, which
                // together with AllPaintingInWmPaint avoids a blank flash between erase and paint.
                return;
            }
            base.WndProc(ref m);
        }

        private void FRecordHead_Load(object sender, EventArgs e)
        {
            UItool.TopMouseMove opar = new UItool.TopMouseMove(tblaout);
            this.lMid_Click(null, null);
            this.isOpen = true;
            // The cast throws if the grandparent is not a Form; the SizeChanged hook lets the
            // header reposition the user panel on every resize.
            Form fm = (Form)Parent.Parent;
            fm.SizeChanged += FMain_MinimumSizeChanged;
        }

        private void _fmain_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the icon in step with lMid_Click: mid2 while the window is Normal, mid
            // otherwise. Nothing changes when the form is being hidden.
            if (EvdaVo.Contrlers.CenterCtrl.Current._fmain.Visible) {
                if (EvdaVo.Contrlers.CenterCtrl.Current._fmain.WindowState == FormWindowState.Normal) {
                    lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid2;
                } else {
                    lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid;
                }
            }
        }


        /// <summary>
        /// Clicking empty header space closes the user info popup.
        /// </summary>
        private void Tblaout_Click(object sender, EventArgs e)
        {
            EvdaVo.Contrlers.CenterCtrl.Current._fmain.HideUserInf();
        }

        /// <summary>
        /// Shared by all three tab labels; sender must be a Label, since lb is used without a null
        /// check.
        /// </summary>
        private void LMenu0_Click(object sender, EventArgs e)
        {
            // Restoring from the tray comes first, so a tab click on a hidden window shows it even
            // when recording blocks the switch.
            if (notifyIcon.Visible)  this.notifyIcon_MouseDoubleClick(null, null);
            if (!Protocol.RecordCom.IsRecordIng) {
                // All three labels go back to the normal colour before the clicked one is
                // highlighted, so only one tab is coloured at a time.
                this.colorClear();
                Label lb = sender as Label;
                lb.ForeColor = Global.GLobalRecord.SelectColor;
                this.drawPtSel.X = lb.Location.X;
                this.drawPtSel.Y = lb.Width;
                this.tblaout.Invalidate();
                // The Tag strings "0", "1" and "2" select the underline and are cast to E_DALBEDEX,
                // so each tag must match the enum value of its tab. Any tag other than 0 or 1
                // underlines the third tab.
                int type = Convert.ToInt32(lb.Tag);
                if (type == 0)
                {
                    pictureBox1.BackColor = Global.GLobalRecord.SelectColor;
                    pictureBox2.BackColor = Color.Transparent;
                    pictureBox3.BackColor = Color.Transparent;
                }
                else if (type == 1)
                {
                    pictureBox1.BackColor = Color.Transparent;
                    pictureBox2.BackColor = Global.GLobalRecord.SelectColor;
                    pictureBox3.BackColor = Color.Transparent;
                }
                else
                {
                    pictureBox1.BackColor = Color.Transparent;
                    pictureBox2.BackColor = Color.Transparent;
                    pictureBox3.BackColor = Global.GLobalRecord.SelectColor;
                }
                if (type == 1) CenterCtrl.Current.SendMsgIn((E_DALBEDEX)Convert.ToInt32(lb.Tag), FormStyle.NORM);
                else {  
                    CenterCtrl.Current.SendMsgIn((E_DALBEDEX)Convert.ToInt32(lb.Tag), FormStyle.NORM); 
                }
                lb.Focus();
                EvdaVo.Contrlers.CenterCtrl.Current._fmain.HideUserInf();
                EvdaVo.Contrlers.CenterCtrl.Current._fmain.Refresh();
            }
        }

        private void lUser_Click(object sender, EventArgs e)
        {
            if (notifyIcon.Visible) this.notifyIcon_MouseDoubleClick(null, null);
            if (!Protocol.RecordCom.IsRecordIng) {
                Form fm = (Form)Parent.Parent;
                // The panel is looked up by name in the form's own Controls and cast to Panel, so
                // it must be a direct child of the form.
                Panel p = (Panel)fm.Controls["userinfopanel"];
                p.Visible = true;
                // Places the panel 42 pixels left of the button; with the designer position of 615
                // that gives X 573.
                p.Location = new Point(lUser.Location.X - 42, p.Location.Y);
                pluke.Focus();

                // Each click starts its own timer, so an earlier timer can hide the panel sooner
                // than three seconds after a later click.
                this.SetTimeout(3 * 1000, () =>
                {
                    // Elapsed runs on a thread-pool thread, so the hide is posted to the panel's
                    // UI thread with BeginInvoke.
                    p.BeginInvoke(new Action(() => { p.Visible = false; }));
                });
            }
        }

        /// <summary>
        /// Runs action once after interval milliseconds: the handler disables the timer before
        /// calling it, so Elapsed does not repeat.
        /// </summary>
        private void SetTimeout(double interval, Action action)
        {
            System.Timers.Timer timer = new System.Timers.Timer(interval);
            timer.Elapsed += (object sender, System.Timers.ElapsedEventArgs e) =>
            {
                timer.Enabled = false;
                action();
            };

            timer.Enabled = true;
        }

        private void lMin_Click(object sender, EventArgs e)
        {
            if (notifyIcon.Visible) this.notifyIcon_MouseDoubleClick(null, null);

            if (Parent != null && Parent.Parent != null)
            {
                Form Form = Parent.Parent as Form;
                Form.Invoke(new Action(() =>
                {  
                    // The client area is saved to GLobalMsg before minimising, while it still has
                    // its normal size; the drawing settings panel is hidden along with the window.
                    Global.GLobalMsg.clientRect = Form.ClientRectangle;
                    Form.WindowState = FormWindowState.Minimized;
                    EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CGraphicTool.cPicDrawSet1.Visible = false;
                }));
                pluke.Focus();
            }
        }

        private void lMid_Click(object sender, EventArgs e)
        {
            if (notifyIcon.Visible) this.notifyIcon_MouseDoubleClick(null, null);
            if (Parent != null && Parent.Parent != null)
            {
                this.Invoke(new Action(() =>
                {
                    if (Parent.Parent is Form)
                    {
                        // Normal goes to Maximized with the mid icon; any other state goes back to
                        // Normal with mid2.
                        if (this.isOpen)
                        {
                            Form fm = Parent.Parent as Form;
                            if (fm.WindowState == FormWindowState.Normal)
                            {
                                lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid;
                                fm.WindowState = FormWindowState.Maximized;
                            }
                            else
                            {
                                lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid2;
                                fm.WindowState = FormWindowState.Normal;
                                // In SOFTWARE recording mode the restored window is also reset to
                                // 1200 by 750.
                                if (Contrlers.DealContrls.RecordCtrl.Current.type == EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.RecordType.SOFTWARE)
                                {
                                    fm.Width = 1200;
                                    fm.Height = 750;
                                }
                            }
                        }
                        pluke.Focus();
                    }
                }));
                if (CenterCtrl.Current._fmain != null)   CenterCtrl.Current._fmain.HideUserInf();
                this.Refresh();
            }
        }

        private void lCls_Click(object sender, EventArgs e)
        {
            if (Parent != null && Parent.Parent != null)
            {
                this.Invoke(new Action(() =>
                {
                     // While recording, closing only opens MsgCloseForm and the window stays up.
                     if (Protocol.RecordCom.IsRecordIng){
                        MsgForms.Msgctrls.MsgCloseForm sfm = new MsgForms.Msgctrls.MsgCloseForm();
                        MsgCtrl.Current.Show(sfm, CenterCtrl.Current._fmain, CenterCtrl.Current._fmain.Bounds);
                    }
                    else
                    {
                        Form fm = Parent.Parent as Form;
                        EvdaVo.Contrlers.CenterCtrl.Current._fmain.HideUserInf();
                        // With minimise-to-tray on, the form is hidden and the tray icon shown;
                        // the word form is hidden too when the recorder message page is current,
                        // and 打开ToolStripMenuItem_Click shows it again.
                        if (SytaRo.NormalConfig.Current.IsMinimizeToNotify)
                        {
                            Global.Global.IsNotify = true;
                            this.notifyIcon.Visible = true;
                            fm.Visible = false;
                            if (CenterCtrl.Current.crtE == E_DALBEDEX.LUKERECORDMSG) {
                                Cotrols.DealPage.CRecorderView.wordForm.Visible = false;
                            }
                        }
                        else
                        {
                            //程序完全退出后，不显示notifyicon图标
                            this.notifyIcon.Visible = false;
                            // With the confirmation setting on, closing is left to MsgIsCloseForm
                            // and IsMicRecClose is cleared first; otherwise the tray icon is
                            // disposed before the form closes.
                            if (SytaRo.NormalConfig.Current.IsExitShowBox)   //提示关闭框
                            {
                                MsgForms.Msgctrls.MsgIsCloseForm sfm = new MsgForms.Msgctrls.MsgIsCloseForm();
                                EvdaVo.Contrlers.MsgCtrl.Current.IsMicRecClose = false;
                                EvdaVo.Contrlers.MsgCtrl.Current.ShowClose(sfm, CenterCtrl.Current._fmain, CenterCtrl.Current._fmain.Bounds);
                            }
                            else
                            {
                                this.notifyIcon.Dispose();
                                fm.Close();
                                UItool.WindowAPI.GCCollect();
                            }
                        }
                     }                       
                }));
            }
        }

        private void lSet_Click(object sender, EventArgs e)
        {
            if (notifyIcon.Visible) this.notifyIcon_MouseDoubleClick(null, null);
            if (notifyIcon.Visible) this.notifyIcon_MouseDoubleClick(null, null);
            if (!Protocol.RecordCom.IsRecordIng)
            {
                if (Parent != null && Parent.Parent != null)
                {
                    CenterCtrl.Current._fmain.HideUserInf();
                    Form fm = Parent.Parent as Form;
                    MsgCtrl.Current.Show(new MsgForms.Msgctrls.MsgConfig(), fm, fm.Bounds);
                    pluke.Focus();
                }
            }
        }

        /// <summary>
        /// Runs on every resize of the host form. A visible user panel is moved to 255 pixels left
        /// of the form's right edge, e.g. X 945 for a width of 1200.
        /// </summary>
        private void FMain_MinimumSizeChanged(object sender, EventArgs e)
        {
            if (notifyIcon.Visible) this.notifyIcon_MouseDoubleClick(null, null);
            if (Parent != null && Parent.Parent != null) {
                Form fm = (Form)Parent.Parent;
                Panel p = (Panel)fm.Controls["userinfopanel"];
                if (p.Visible) {
                    p.Location = new Point(fm.Width - 255, p.Location.Y);
                }
                this.Refresh();
                fm.Refresh();
                pluke.Focus();
            }
        }

        /// <summary>
        /// Brings the window back from the tray: hides the icon, shows the form and hands refreshg
        /// with the form to FormTimerHander. Invoke keeps the work on the UI thread when other
        /// handlers call it.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
            this.Invoke(new Action(() => { 
                this.notifyIcon.Visible = false;
                if (Parent != null && Parent.Parent != null)
                {
                    Form fm = Parent.Parent as Form;
                    fm.Visible = true;
                    UItool.FormTimerHander ft = new UItool.FormTimerHander();
                    ft.StartHandler(refreshg, fm,1);
                }
            }));
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CenterCtrl.Current.crtE == E_DALBEDEX.LUKERECORDMSG) {
                Cotrols.DealPage.CRecorderView.wordForm.Visible = true;
            }
            this.notifyIcon_MouseDoubleClick(sender, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Parent != null && Parent.Parent != null)
            {
                Form fm = Parent.Parent as Form;
                // Disposing the icon before closing removes it from the tray at once.
                this.notifyIcon.Dispose();
                fm.Close();
                UItool.WindowAPI.GCCollect();
            }
        }

        /// <summary>
        /// Callback given to FormTimerHander together with the form; sender is cast to Form and
        /// repainted.
        /// </summary>
        private void refreshg(object sender, System.EventArgs e)
        {
            Form fm = sender as Form;
            fm.Refresh();
        }

        private void colorClear()
        {
            LMenu0.ForeColor = EvdaVo.Global.GLobalRecord.NormalColor;
            LMenu1.ForeColor = EvdaVo.Global.GLobalRecord.NormalColor;
            LMenu2.ForeColor = EvdaVo.Global.GLobalRecord.NormalColor;
        }

        private void lHelp_Click(object sender, EventArgs e)
        {
        }    

        private void NotifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            // A single left click restores like a double click; right clicks are left to the
            // context menu set on the icon.
            if (e.Button == MouseButtons.Left)
            {
                this.notifyIcon_MouseDoubleClick(sender,null);
                UItool.TaskBarUtil.RefreshNotification();
            }
        }
    }
}
