/*
 * Shows activation and permission dialogs over the main form and records the outcome in
 * GLobalRecord. GetRigth and GetRight send requests to DalbedexUserAPI. The reply handlers set
 * IsCanRecord and IsOutTime from the expiry field and may open a MsgProShow through ShowRegister.
 * Setting DialogResult applies the user's choice and closes the single dialog kept in msgf.
 */
using SytaRo;
using DalvaRel;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa;
using EvdaVo.Global;
using EvdaVo.Server;
using EvdaVo.UItool;
using Foundation;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using DalbedexCommon;
using DalbedexUtility;

namespace EvdaVo.Contrlers
{
    class MsgRightCtrl
    {
        /// <summary>
        /// Created when the class is first used; Current builds a new one only if this is null.
        /// </summary>
        static private MsgRightCtrl msgCtrl = new MsgRightCtrl();
        /// <summary>
        /// The one open dialog form; ShowRegister and closeForm set it to null after closing it.
        /// </summary>
        MsgFormBase msgf;
        private MsgBase msgBase;
        private Action<bool> action;
        private DialogResult dialogresult;
        /// <summary>
        /// Acts only while a message is set. For MsgProShow, Cancel turns recording off, OK opens
        /// the web page, and other results change nothing. For MsgClRegister, Cancel turns
        /// recording off and any other result turns it on. The form is closed in each of these
        /// cases.
        /// </summary>
        public DialogResult DialogResult
        {
            get { return dialogresult; }
            set
            {
                dialogresult = value;
                if (msgBase !=null)
                {
                    if (msgBase is MsgProShow)
                    {
                        if (dialogresult==DialogResult.Cancel)
                        {
                            GLobalRecord.IsCanRecord = false;
                        }
                        else if (dialogresult==DialogResult.OK)
                        {
                            webRegPro();
                        }
                    }
                    else if (msgBase is MsgClRegister)
                    {
                        if (dialogresult==DialogResult.Cancel)
                        {
                            GLobalRecord.IsCanRecord = false;
                        }
                        else
                        {
                            GLobalRecord.IsCanRecord = true;
                        }
                    }
                    closeForm();
                }
                
            }
        }

        public static MsgRightCtrl Current
        {
            get
            {
                if (msgCtrl == null)
                {
                    msgCtrl = new MsgRightCtrl();
                }
                return msgCtrl;
            }
        }
        public void ShowRegister(MsgBase msgBase,Form owner, Rectangle rect)
        {
            // An open MsgIsCloseForm blocks any new dialog; any other open dialog is closed and
            // replaced.
            if (msgf!=null)
            {
                if (this.msgBase is MsgIsCloseForm)
                {
                    return;
                }
                msgf.Close();
                msgf = null;
            }
            GC.Collect();
            this.msgBase = msgBase;
            msgf = new MsgFormBase();
            msgf.Owner = owner;
            // Moving or resizing the owner copies the owner's bounds onto msgf through
            // Form_SizeChanged.
            owner.SizeChanged += Form_SizeChanged;
            owner.LocationChanged += Form_SizeChanged;
            msgf.IntialTransport(msgBase);
            msgf.Location = rect.Location;
            msgBase.SetMform(msgf);
            // Places the native window at the owner's location and size; the Size assigned next
            // then replaces that size with rect's.
            WindowAPI.SetWindowPos(msgf.Handle, IntPtr.Zero, owner.Location.X, owner.Location.Y, owner.Width, owner.Height, 0);
            msgf.Size = rect.Size;
            msgf.Show();
            msgBase.Refresh();
            msgf.Refresh();
            msgf.RefreshWf();
        }
        /// <summary>
        /// Requests the ACTIVE right, then keeps action for HandlerProReg, which calls it with true
        /// or false on a serial activation reply.
        /// </summary>
        public void JudgeRegisterSuc(Action<bool> action,string serialNum="")
        {
            GetRigth(ERIGHTTYPE.ACTIVE, serialNum);
            this.action = action;
        }
        public void GetRigth(ERIGHTTYPE type,string serialNum="")
        {
            USSerialNumActive_InParam inParam;
            USGetAuthByType_InParam param;
            // REGISTER activates the serial number. LOOKLESSON and ACTIVE both request the right
            // of that type, sent as its enum number in two digits, so a value of 3 becomes "03".
            // Other types send nothing.
            switch (type)
            {
                case ERIGHTTYPE.REGISTER:
                    inParam = new USSerialNumActive_InParam();
                    inParam.loginid = Config.Current.LoginID;
                    inParam.serialNum = serialNum;
                    DalbedexUserAPI.serialNumActive(inParam,HandlerProReg<USSerialNumActive_OutParam>);
                    break;
                case ERIGHTTYPE.LOOKLESSON:
                    param = new USGetAuthByType_InParam();
                    param.loginid = Config.Current.LoginID;
                    param.type = ((int)type).ToString("00");
                    DalbedexUserAPI.getAuthByType(param, HandlerProUse<USGetAuthByType_OutParam>);
                    break;
                case ERIGHTTYPE.ACTIVE:
                    param = new USGetAuthByType_InParam();
                    param.loginid = Config.Current.LoginID;
                    param.type = ((int)type).ToString("00");
                    DalbedexUserAPI.getAuthByType(param, HandlerProUse<USGetAuthByType_OutParam>);
                    break;
                default:
                    break;
            }            
        }
        /// <summary>
        /// Unlike GetRigth, the reply goes to HandlerProUse2, which also opens a MsgProShow on the
        /// main form when recording is not allowed.
        /// </summary>
        public void GetRight(ERIGHTTYPE type=ERIGHTTYPE.LOOKLESSON)
        {
            USGetAuthByType_InParam param = new USGetAuthByType_InParam();
            param.loginid =Config.Current.LoginID;
            param.type = ((int)type).ToString("00");
            DalbedexUserAPI.getAuthByType(param, HandlerProUse2<USGetAuthByType_OutParam>);
        }
        void Form_SizeChanged(object sender, EventArgs e)
        {
            Form form = sender as Form;
            SetLocation(form.Bounds);
        }

        private void HandlerProUse2<T>(T result, Error error) where T : USGetAuthByType_OutParam
        {
            if (result != null)
            {
                // dqsj is read as a whole number; if it does not parse, limit stays 0 and the
                // right counts as expired. For example, "30" allows recording, while "0" or "abc"
                // marks it expired.
                if (result.data != null && result.data.dqsj!="")
                {
                    int limit = 0;
                    Int32.TryParse(result.data.dqsj, out limit);
                    if (limit <= 0)
                    {
                        GLobalRecord.IsCanRecord = false;
                        GLobalRecord.IsOutTime = true;
                        // BeginInvoke queues the dialog onto the main form's thread without
                        // waiting for it.
                        CenterCtrl.Current._fmain.BeginInvoke(new Action(() => {
                            MsgProShow msgpro = new MsgProShow();
                            msgpro.Initial("激活码已到期，请重新激活产品！");
                            ShowRegister(msgpro, CenterCtrl.Current._fmain, CenterCtrl.Current._fmain.Bounds);
                        }));
                    }
                    else
                    {
                        GLobalRecord.IsCanRecord = true;
                    }
                }
                else
                {
                    // Missing data or an empty dqsj turns recording off without marking it
                    // expired, and the activation prompt is shown.
                    GLobalRecord.IsCanRecord = false;
                    GLobalRecord.IsOutTime = false;
                    CenterCtrl.Current._fmain.BeginInvoke(new Action(() => {
                        MsgProShow msgpro = new MsgProShow();
                        msgpro.Initial("激活产品可进行微课录制～");
                        ShowRegister(msgpro, CenterCtrl.Current._fmain, CenterCtrl.Current._fmain.Bounds);
                    }));
                }
            }
            else
            {
                // A null result is handled as a possible network loss.
                OffLine();
            }
        }

        private void HandlerProUse<T>(T result, Error error) where T : USGetAuthByType_OutParam
        {
            // Applies the same rules as HandlerProUse2 but opens no dialog; here a positive limit
            // also clears IsOutTime.
            if (result!=null)
            {
                if (result.data != null && result.data.dqsj!="" )
                {
                    int limit = 0;
                    Int32.TryParse(result.data.dqsj, out limit);
                    if (limit <= 0)
                    {
                        GLobalRecord.IsCanRecord = false;
                        GLobalRecord.IsOutTime = true;
                    }
                    else
                    {
                        GLobalRecord.IsCanRecord = true;
                        GLobalRecord.IsOutTime = false;
                    }
                }
                else
                {
                    GLobalRecord.IsCanRecord = false;
                    GLobalRecord.IsOutTime = false;
                }
            }
            else
            {
                OffLine();
            }
        }
        private void HandlerAliUse<T>(T result, Error error) where T : USGetAuthByType_OutParam
        {

        }
        private void HandlerProReg<T>(T result, Error error) where T : USSerialNumActive_OutParam
        {
            if (result!=null)
            {
                if (action!=null)
                {
                    // A null isSuccess, or one that is not "true" in any letter case, passes
                    // false; with no stored action the reply is ignored.
                    if (result.isSuccess!=null && result.isSuccess.ToLower()=="true")
                        action(true);
                    else
                        action(false);
                }
            }
            else
            {
                OffLine();
            }
        }

        private void closeForm()
        {
            // Invoke waits until the main form's thread has closed the dialog, so msgf is null by
            // the time the setter returns.
            CenterCtrl.Current._fmain.Invoke(new Action(() =>
            {
                if (msgf!=null)
                {
                    msgf.Close();
                    msgf = null;
                }
                
            }));
            
        }
        private void OffLine()
        {
            // When the ping check returns true, no network message is shown.
            if (WaitTimerHander.PingBaidu())
            {
                return;
            }
            CenterCtrl.Current._fmain.BeginInvoke(new Action(() =>
            {
                NetOffForm msgf = new NetOffForm("网络已断开，请检查您的网络！");
                msgf.Owner = (Form)CenterCtrl.Current._fmain;
                Point point = CenterCtrl.Current._fmain.Location;
                msgf.Show();
                // Centres the message on the main form. For an 800-wide form at x 100 and a
                // 300-wide message, x is 100 + (800 - 300) / 2 = 350.
                msgf.Location = new Point(point.X + (CenterCtrl.Current._fmain.Width - msgf.Width) / 2,
                    point.Y + (CenterCtrl.Current._fmain.Height - msgf.Height) / 2);
            }));
        }
        private void SetLocation(Rectangle rect)
        {
            if (msgf!=null)
            {
                msgf.Location = rect.Location;
                msgf.Size = rect.Size;
            }
        }
        private void webRegPro()
        {
            string token = SytaRo.Config.Current.Token;
            string loginid = SytaRo.Config.Current.LoginID;
            // Builds the URL from the configured teacherWeb base plus the user page, with the
            // login id and token as query values; the main form is minimised after Process.Start.
            string url = EvvoZa.SeverGlobal.Current["teacherWeb"] +"userInfo?activeIndex=active&loginid="+ loginid +"&token="+token;
            ProcessStartInfo psInfo = new ProcessStartInfo(url);
            Process pro = Process.Start(psInfo);
            CenterCtrl.Current._fmain.WindowState = FormWindowState.Minimized;
        }
    }
}
