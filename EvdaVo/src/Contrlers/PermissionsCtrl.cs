/*
 * Requests licence rights from the server through DalbedexUserAPI. The callbacks turn the reply's
 * dqsj value into GLobalRecord flags for recording, voice recognition and translation, plus their
 * expiry flags. It also shows an activation or registration prompt in a MsgFormBase that tracks
 * the owner's bounds. Setting DialogResult applies the prompt's outcome and closes the form. When
 * a callback receives no result, OffLine checks connectivity and may show a network notice.
 */
using SytaRo;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using DalvaRel;
using System;
using EvdaVo.UItool;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace EvdaVo.Contrlers
{
    internal class PermissionsCtrl
    {
        private static readonly object syncObj = new object();
        private static PermissionsCtrl _instance { get; set; }

        /// <summary>
        /// The content shown in the host form. Its type decides what the DialogResult setter does.
        /// </summary>
        private MsgForms.Msgctrls.MsgBase FrmMsgBase { get; set; }

        private MsgForms.MsgFormBase FrmMsgFormBase { get; set; }

        /// <summary>
        /// Stored by ProductActivation and invoked by HandlerProReg. A later ProductActivation call
        /// replaces an earlier callback that has not fired yet.
        /// </summary>
        private Action<bool> ActivateResults { get; set; }

        private DialogResult _dialogResult { get; set; }

        /// <summary>
        /// For UcActivate, Cancel turns recording off and OK opens the web registration page. For
        /// UcRegister, any result except Cancel turns recording on. The form closes for every
        /// result, as long as content is present.
        /// </summary>
        public DialogResult DialogResult
        {
            get => _dialogResult; set
            {
                _dialogResult = value;
                if (FrmMsgBase != null)
                {
                    if (FrmMsgBase is UcActivate)
                    {
                        if (_dialogResult == DialogResult.Cancel)
                        {
                            GLobalRecord.IsCanRecord = false;
                        }
                        else if (_dialogResult == DialogResult.OK)
                        {
                            WebRegPro(); //ProductRegistration
                        }
                    }
                    else if (FrmMsgBase is UcRegister)
                    {
                        GLobalRecord.IsCanRecord = _dialogResult == DialogResult.Cancel ? false : true;
                    }
                    CloseForm();
                }
            }
        }

        public static PermissionsCtrl Current
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new PermissionsCtrl();
                    }
                }
                return _instance;
            }
        }

        public void ShowRegister(MsgForms.Msgctrls.MsgBase msgBase, System.Windows.Forms.Form owner, Rectangle rect)
        {
            // A pending exit prompt is never replaced, so the new request is dropped. Any other
            // open prompt is closed before the new one is built.
            if (FrmMsgFormBase != null)
            {
                if (FrmMsgBase is UcExitAppliction)
                {
                    return;
                }
                FrmMsgFormBase.Close();
                FrmMsgFormBase = null;
            }
            GC.Collect();
            FrmMsgBase = msgBase;
            FrmMsgFormBase = new MsgFormBase() { Owner = owner };

            // Both owner events go to the same handler, which keeps the prompt matched to the
            // owner's bounds. Each call adds them again.
            owner.SizeChanged += Form_SizeChanged;
            owner.LocationChanged += Form_SizeChanged;
            FrmMsgFormBase.IntialTransport(msgBase);
            FrmMsgFormBase.Location = rect.Location;
            msgBase.SetMform(FrmMsgFormBase);
            // The first placement covers the owner's bounds with a zero insert-after handle, which
            // puts the window at the top of the z-order. The following lines then set the final
            // size from rect.
            WindowAPI.SetWindowPos(FrmMsgFormBase.Handle, new IntPtr(), owner.Location.X, owner.Location.Y, owner.Width, owner.Height, 0);
            FrmMsgFormBase.Size = rect.Size;
            FrmMsgFormBase.Show();
            msgBase.Refresh();
            FrmMsgFormBase.Refresh();
            FrmMsgFormBase.RefreshWf();
        }

        /// <summary>
        /// Stores the callback first so that HandlerProReg can report the outcome of the serial
        /// activation request.
        /// </summary>
        public void ProductActivation(Action<bool> action, string serialNum = "")
        {
            ActivateResults = action;
            GetRigth(ERIGHTTYPE.PRO_ACTIVE, serialNum);
        }

        /// <summary>
        /// Picks the request and callback by right type. Non-activation types send the enum value
        /// as two digits, so a value of 3 becomes "03". Only PRO_ACTIVE uses serialNum, and an
        /// unlisted type sends nothing.
        /// </summary>
        public void GetRigth(ERIGHTTYPE type, string serialNum = "")
        {
            switch (type)
            {
                case ERIGHTTYPE.PRO_ACTIVE:
                    var serialParam = new USSerialNumActive_InParam()
                    {
                        loginid = ProjectConfig.Instance.LoginID,
                        serialNum = serialNum,
                    };
                    DalvaRel.DalbedexUserAPI.serialNumActive(serialParam, HandlerProReg);
                    break;

                case ERIGHTTYPE.PRO_USE:
                    var prosserialParam = new USGetAuthByType_InParam() { loginid = ProjectConfig.Instance.LoginID, type = ((int)type).ToString("00") };
                    DalvaRel.DalbedexUserAPI.getAuthByType(prosserialParam, HandlerProUse);
                    break;
                case ERIGHTTYPE.ALISPEEKREG:
                    var certSerialParam = new USGetAuthByType_InParam() { loginid = ProjectConfig.Instance.LoginID, type = ((int)type).ToString("00") };
                    DalvaRel.DalbedexUserAPI.getAuthByType(certSerialParam, HandlerAliUse);
                    break;
                case ERIGHTTYPE.ALITRANS:
                    var certSerialParam2 = new USGetAuthByType_InParam() { loginid = ProjectConfig.Instance.LoginID, type = ((int)type).ToString("00") };
                    DalvaRel.DalbedexUserAPI.getAuthByType(certSerialParam2, HandlerAliTransUse);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Same request as the PRO_USE case, except HandlerProUse2 also opens the activation or
        /// expiry prompt.
        /// </summary>
        public void GetRight(ERIGHTTYPE type = ERIGHTTYPE.PRO_USE)
        {
            var prosserialParam = new USGetAuthByType_InParam() { loginid = ProjectConfig.Instance.LoginID, type = ((int)type).ToString("00") };
            DalvaRel.DalbedexUserAPI.getAuthByType(prosserialParam, HandlerProUse2);
        }

        private void Form_SizeChanged(object sender, EventArgs e)
        {
            Form form = sender as Form;
            SetLocation(form.Bounds);
        }

        /// <summary>
        /// dqsj is parsed as an integer, and text that fails to parse counts as 0. A value of 0 or
        /// less means expired, so recording is disabled and "Program_Expire" is shown. A missing or
        /// empty dqsj means not activated, so "Program_Activate" is shown. The prompt is posted to
        /// the main form's UI thread.
        /// </summary>
        private void HandlerProUse2<T>(T result, Foundation.Error error) where T : USGetAuthByType_OutParam
        {
            if (result != null)
            {
                if (result.data != null && result.data.dqsj != "")
                {
                    int time;
                    int.TryParse(result.data.dqsj, out time);
                    if (time <= 0)
                    {
                        GLobalRecord.IsCanRecord = false;
                        GLobalRecord.IsOutTime = true;
                        CenterCtrl.Instance.FrmMain.BeginInvoke(new Action(() =>
                        {
                            var msgBase = new UcActivate();
                            msgBase.Initial("Program_Expire");
                            ShowRegister(msgBase, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                        }));
                    }
                    else
                    {
                        GLobalRecord.IsCanRecord = true;
                    }
                }
                else
                {
                    GLobalRecord.IsCanRecord = false;
                    GLobalRecord.IsOutTime = false;
                    CenterCtrl.Instance.FrmMain.BeginInvoke(new Action(() =>
                    {
                        var msgBase = new UcActivate();
                        msgBase.Initial("Program_Activate");
                        ShowRegister(msgBase, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                    }));
                }
            }
            else
            {
                // Only a null result counts as failure. The error argument is never read.
                OffLine();
            }
        }

        /// <summary>
        /// Sets the same recording flags as HandlerProUse2 but shows no prompt.
        /// </summary>
        private void HandlerProUse<T>(T result, Foundation.Error error) where T : USGetAuthByType_OutParam
        {
            if (result != null)
            {
                if (result.data != null && result.data.dqsj != "")
                {
                    int time;
                    int.TryParse(result.data.dqsj, out time);
                    if (time <= 0)
                    {
                        GLobalRecord.IsCanRecord = false;
                        GLobalRecord.IsOutTime = true;
                    }
                    else
                    {
                        GLobalRecord.IsCanRecord = true;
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

        /// <summary>
        /// Applies the same dqsj rules to the translation flags.
        /// </summary>
        private void HandlerAliTransUse<T>(T result, Foundation.Error error) where T : USGetAuthByType_OutParam
        {
            if (result != null)
            {
                if (result.data != null && result.data.dqsj != "")
                {
                    int.TryParse(result.data.dqsj, out int time);
                    if (time <= 0)
                    {
                        GLobalRecord.IsCanAliTrans = false;
                        GLobalRecord.IsAliTransOutTime = true;
                    }
                    else
                    {
                        GLobalRecord.IsCanAliTrans = true;
                    }
                }
                else
                {
                    GLobalRecord.IsCanAliTrans = false;
                    GLobalRecord.IsAliTransOutTime = false;
                }
            }
            else OffLine();
        }

        /// <summary>
        /// Applies the same dqsj rules to the voice recognition flags.
        /// </summary>
        private void HandlerAliUse<T>(T result, Foundation.Error error) where T : USGetAuthByType_OutParam
        {
            if (result != null)
            {
                if (result.data != null && result.data.dqsj != "")
                {
                    int.TryParse(result.data.dqsj, out int time);
                    if (time <= 0)
                    {
                        GLobalRecord.IsPermissionVoiceRecognition = false;
                        GLobalRecord.IsAliExpires = true;
                    }
                    else
                    {
                        GLobalRecord.IsPermissionVoiceRecognition = true;
                    }
                }
                else
                {
                    GLobalRecord.IsPermissionVoiceRecognition = false;
                    GLobalRecord.IsAliExpires = false;
                }
            }
            else OffLine();
        }

        private void HandlerProReg<T>(T result, Foundation.Error error) where T : USSerialNumActive_OutParam
        {
            if (result != null)
            {
                // isSuccess is compared to "true" ignoring case, so "True" reports true, and null
                // or any other text reports false.
                ActivateResults?.Invoke(result.isSuccess != null && result.isSuccess.ToLower() == "true" ? true : false);
            }
            else OffLine();
        }

        /// <summary>
        /// No notice is shown when the ping succeeds or when the main form is minimized. Otherwise
        /// the disconnection form is opened on the UI thread, centred on the main form.
        /// </summary>
        private void OffLine()
        {
            if (WaitTimerHander.PingBaidu()) //如果百度在线
            {
            }
            else
            {
                if (CenterCtrl.Instance.FrmMain.WindowState != FormWindowState.Minimized)
                {
                    CenterCtrl.Instance.FrmMain.BeginInvoke(new Action(() =>
                    {
                        var frm = FrmNetworkTag.Instance;
                        frm.Owner = CenterCtrl.Instance.FrmMain;
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.Inital("FrmNetwork_Disconnection");
                        frm.Show();
                    }));
                }
            }
        }

        /// <summary>
        /// Makes the prompt cover the given bounds. Nothing happens when no prompt is open.
        /// </summary>
        private void SetLocation(System.Drawing.Rectangle rect)
        {
            if (FrmMsgFormBase != null)
            {
                FrmMsgFormBase.Location = rect.Location;
                FrmMsgFormBase.Size = rect.Size;
            }
        }

        /// <summary>
        /// Builds the page address from the server's "teacherWeb" base, adding the login ID, token,
        /// region and UI language as query parameters. It opens the address in a new process and
        /// then minimizes the main form.
        /// </summary>
        private void WebRegPro()
        {
            var token = ProjectConfig.Instance.Token;
            var web = ProjectConfig.Instance.LoginID;
            var url = EvvoZa.SeverGlobal.Current["teacherWeb"] + "userInfo?activeIndex=active&loginid=" + web + "&token=" + token
                 + "&region=" + NormalConfig.Current.BusinessDistrict + "&language=" + NormalConfig.Current.UILanguage;
            var start = new ProcessStartInfo(url);
            var proc = Process.Start(start);//网页跳转
            CenterCtrl.Instance.FrmMain.WindowState = FormWindowState.Minimized;
        }

        private void CloseForm()
        {
            // Invoke waits until the close has run on the main form's thread. Clearing the field
            // tells ShowRegister that no prompt is open.
            CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
            {
                if (FrmMsgFormBase != null)
                {
                    FrmMsgFormBase.Close();
                    FrmMsgFormBase = null;
                }
            }));
        }
    }
}
