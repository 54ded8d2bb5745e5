/*
 * Shows one message panel at a time inside a MsgFormBase window and turns the panel's result into
 * closing that window, hiding the main form or exiting the program. Each show method stores the
 * panel in msgBase and a new window in msgf. Setting DialogResult then branches on the stored
 * panel's type. Show(msgBase, owner, rect) and ShowClose also keep the window over its owner by
 * moving it whenever the owner moves or resizes, which goes through Current.
 */
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EvdaVo.Contrlers
{
    class MsgCtrl
    {
        public MsgFormBase msgf = new MsgFormBase();
        private MsgBase msgBase;
        private DialogResult dialogresult;
        /// <summary>
        /// Cleared by every Show and ShowDialog call but left alone by ShowClose, so it still holds
        /// true after CenterCtrl's microphone exit path sets it.
        /// </summary>
        public bool IsMicRecClose = false;
       
        public DialogResult DialogResult
        {
            // Any exception thrown while acting on the result is swallowed by the catch below,
            // after the value is stored.
            get=> dialogresult; set {
                dialogresult = value;
                try
                {
                    // With no panel shown, only the value is stored.
                    if (msgBase == null)
                        return;
                    if (msgBase is UcExitForm)//退出选项
                    {
                        if (dialogresult == DialogResult.Cancel)
                        {
                            // Cancel closes the window on the main form's thread and drops the
                            // reference.
                            CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
                            {
                                msgf.Close(); msgf = null;
                            }));
                        }
                        else
                        {
                            // Any result other than Cancel on an exit panel quits the program.
                            msgf.Close();
                            //先关闭PPT录课 再关程序 不然影响下一次开启ppt
                            if (DealContrls.RecordCtrl.Current.Type == RecordType.PowerPointRecording)
                            {
                                WindowAPI.ShowTask();

                                
                                CenterCtrl.Instance.SoftwareCmd.Close();
                            }
                            // Inside the UcExitForm branch, so it is true only for
                            // UcExitAppliction instances that are also UcExitForm. The main form
                            // is hidden for 500 ms before it closes.
                            if (msgBase is UcExitAppliction)
                            {
                                CenterCtrl.Instance.FrmMain.Visible = false;
                                System.Threading.Thread.Sleep(500);
                                CenterCtrl.Instance.FrmMain.Close();
                                WindowAPI.ApplictionExit();
                            }
                            else
                            {
                                CenterCtrl.Instance.FrmMain.Close();//关闭主窗体
                                
                                WindowAPI.ApplictionExit();//退出应用程序
                            }


                        }
                    }
                    else if (msgBase is UcRecordMicEnd)
                    {
                        // For the mic end panel, Cancel closes the message and Abort quits. Any
                        // other result closes the message and hides the main form while the
                        // program keeps running.
                        if (dialogresult == DialogResult.Cancel)
                        {
                            CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
                            {
                                msgf.Close(); msgf = null;
                            }));
                        }
                        else if (dialogresult == DialogResult.Abort)
                        {
                            msgf.Close();
                            CenterCtrl.Instance.FrmMain.Close();//关闭主窗体
                        
                            WindowAPI.ApplictionExit();//退出应用程序
                        }
                        else
                        {
                            //关闭消息
                            if (msgf != null)
                                msgf.Close();
                            //隐藏主窗体
                            CenterCtrl.Instance.FrmMain.Visible = false;
                            return;
                        }
                    }
                    else
                    {
                        // The main form is activated before and after the close so focus lands
                        // back on it.
                        CenterCtrl.Instance.FrmMain.Activate();
                        msgf.Close();
                        msgf = null;
                        CenterCtrl.Instance.FrmMain.Activate();
                    }
                }
                catch { }
            }
        }

        public static MsgCtrl Current
        {
            get
            {
                if (msgCtrl == null)
                {
                    msgCtrl = new MsgCtrl();
                }
                return msgCtrl;
            }
        }


        private static MsgCtrl msgCtrl =new MsgCtrl();
        
      
        /// <summary>
        /// 显示消息窗体 （系统托盘切换会出现在 父窗体上）
        /// </summary>
        /// <param name="msgBase">消息内容对象</param>
        /// <param name="owner">控制消息窗体的父窗体</param>
        /// <param name="rect">消息窗体位置</param>
        public void Show(MsgBase msgBase, Form owner, Rectangle rect, Bitmap img,int dis=10)
        {
            // The window is placed by its native handle, shown while invisible, refreshed, and
            // only then made visible. It appears already painted.
            IsMicRecClose = false;
            this.msgBase = msgBase;
            msgf = new MsgFormBase() { Owner = owner, Size = rect.Size };
            msgf.Intial(msgBase, img, dis);
            msgf.Location = rect.Location;
            // Reading Handle creates the native window if needed. A flags value of 0 applies both
            // the position and the size.
            WindowAPI.SetWindowPos(msgf.Handle, IntPtr.Zero, rect.X, rect.Y, rect.Width, rect.Height, 0);
            msgBase.SetMform(msgf);
            msgf.BringToFront();
            msgf.TopMost = true;
            msgf.Visible = false;
            msgf.Show();        
            msgf.Refresh();
            msgBase.Refresh();
            msgBase.BringToFront();
            msgf.Visible = true;
        }
        public void ShowDialog(MsgBase msgBase, Form owner, Rectangle rect, Bitmap img,int dis=10)
        {
            IsMicRecClose = false;
            this.msgBase = msgBase;
            msgf = new MsgFormBase() { Owner = owner, Size = rect.Size };
            msgf.Intial(msgBase, img, dis);
            msgf.Location = rect.Location;
            WindowAPI.SetWindowPos(msgf.Handle, IntPtr.Zero, rect.X, rect.Y, rect.Width, rect.Height, 0);
            msgBase.SetMform(msgf);
            msgf.BringToFront();
            msgf.TopMost = true;
            // Same setup as Show with an image, but this call blocks until the dialog closes.
            msgf.ShowDialog();
        }

        public void  Show(MsgBase msgBase, Form owner, Rectangle rect)
        {
            // An open window is closed first, so only one message window exists after this call.
            if (msgf != null){
                msgf.Close();
                msgf = null;
            }
            IsMicRecClose = false;
            this.msgBase = msgBase;
            msgf = new MsgFormBase() { Owner = owner};
            // The resize handlers are taken off before they are added, so repeated calls keep
            // one copy of them.
            owner.SizeChanged -= Form_SizeChanged;
            owner.LocationChanged -= Form_SizeChanged;
            owner.SizeChanged += Form_SizeChanged;//父窗体修改时同步修改
            owner.LocationChanged += Form_SizeChanged;//父窗体修改时同步修改
            msgf.Intial(msgBase);
            msgf.Location = rect.Location;
            msgBase.SetMform(msgf);
           

            // The native window first takes the owner's bounds, then Size is set back to
            // rect.Size.
            WindowAPI.SetWindowPos(msgf.Handle, IntPtr.Zero, owner.Location.X, owner.Location.Y, owner.Width, owner.Height, 0);
            msgf.Size = rect.Size;
            msgf.Show();
            msgf.BringToFront();

        }
        public void ShowNoTop(MsgBase msgBase, Form owner, Rectangle rect)
        {
            Show(msgBase, owner, rect);
            // Turns only the inner msgCenter off topmost. The window itself is configured as in
            // Show.
            msgf.msgCenter.TopMost = false;
            msgf.msgCenter.BringToFront();
        }

        public void ShowClose(MsgBase msgBase, Form owner, Rectangle rect)
        {
            if (msgf != null)
            {
                // While the exit-application panel is open, every further ShowClose request is
                // ignored, so repeated microphone triggers give a single prompt.
                if (this.msgBase is UcExitAppliction)
                {
                    return;
                }
                msgf.Close(); msgf = null;
            }
            GC.Collect();
            this.msgBase = msgBase;
            msgf = new MsgFormBase() { Owner = owner };
            owner.SizeChanged -= Form_SizeChanged;
            owner.LocationChanged -= Form_SizeChanged;
            owner.SizeChanged += Form_SizeChanged;//父窗体修改时同步修改
            owner.LocationChanged += Form_SizeChanged;//父窗体修改时同步修改
            
            // Uses the transparent initialisation rather than Intial.
            msgf.IntialTransport(msgBase);
            msgf.Location = rect.Location;
            msgBase.SetMform(msgf);
          

            WindowAPI.SetWindowPos(msgf.Handle, IntPtr.Zero, owner.Location.X, owner.Location.Y, owner.Width, owner.Height, 0);
            msgf.Size = rect.Size;
            msgf.Show();
            msgBase.Refresh();
            msgf.Refresh();
            msgf.RefreshWf();
        }

        /// <summary>
        /// 切换消息内类
        /// 跳转UI框
        ///  item=0 使用类   item=1 常见问题类   item=2 意见反馈类   item=3 版本类
        /// </summary>
        /// <param name="item"></param>
        public void Change(int item)
        {
            // Throws if no window is open, since msgf is used without a check.
            msgf.ChangeItem(item);
        }

        /// <summary>
        /// 修改窗体尺寸
        /// </summary>
        /// <param name="rect"></param>
        public void SetLocation(Rectangle rect)
        {
            // Calls made while no window is open are ignored.
            if (msgf != null)
            {
                msgf.Location = rect.Location;
                msgf.Size = rect.Size;
            }
        }

        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            // Reads the product version of EvdaVo.exe in the startup folder and prefixes it with
            // "V ".
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, "EvdaVo.exe"));
            return "V " + ver.ProductVersion;
        }

        /// <summary>
        /// 关闭消息窗体
        /// </summary>
        public void Close()
        {
            CenterCtrl.Instance.FrmMain.Activate();
            if (msgf != null)
            { msgf.Close(); msgf = null; }
            CenterCtrl.Instance.FrmMain.Activate();
        }
        /// <summary>
        /// 同步修改父窗体及提示窗体尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_SizeChanged(object sender, EventArgs e)
        {
            // After any owner move or resize, the window takes the owner's full Bounds, not the
            // rect first given to Show.
            Form f = sender as Form;
            Current.SetLocation(f.Bounds);
        }
        private void Show(object sender,EventArgs e)
        {
            // Matches the EventHandler signature; it makes the current window visible.
            msgf.Visible = true;    
        }
    }
}
