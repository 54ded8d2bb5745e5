/*
 * An end-of-recording dialog that proposes a file name and counts down toward an automatic local
 * save. It takes input from its labels, the microphone device and the smart pen. Every path ends
 * in GetResult, which marks the dialog ended, stops the timer and publishes the result to MsgCtrl
 * and RecordCtrl. GetResult then reactivates the main form and disposes the control. Editing or
 * clicking the name box stops the countdown, and after that only an explicit choice closes the
 * dialog.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Interface.LukeHelper;
using EvdaVo.Global;
using System;
using VeldaVo.SmartPenHelper;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Protocol;
using System.Drawing.Drawing2D;
//微课录制结束
namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class UcRecordEnd : MsgBase, Core.Interface.LukeHelper.IFormMicAction, IFormPenAction
    {
        /// <summary>
        /// Set by GetResult. MicCommand returns early once this is true, so a late device command
        /// cannot deliver a second result.
        /// </summary>
        private bool IsEnd { get; set; } = false;
        /// <summary>
        /// Set by the Load handler. Pen commands that arrive before the control has loaded are
        /// dropped.
        /// </summary>
        private bool IsLoadFinish { get; set; } = false;
        protected System.Windows.Forms.Timer CountDownTimer { get; set; } = null;
        /// <summary>
        /// The number of seconds left. TimerTick decrements it once per 1000 ms tick, so starting
        /// from 30 the automatic save fires on the 30th tick after OnLoad starts the timer.
        /// </summary>
        protected int CountDown { get; set; } = 30;
        /// <summary>
        /// Holds the localized caption without a counter, so TimerTick can append "(n)" and
        /// TInput_TextChanged can restore the plain text.
        /// </summary>
        protected string SaveLocationText { get; set; } = "保存本地";
        protected bool IsRetrunMain { get; set; } = false;
        public UcRecordEnd()
        {
            InitializeComponent();

            lblRecordEnd.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordEnd_RecordEnd", NormalConfig.Current.UILanguage);
            lblCancel.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordEnd_Cancel", NormalConfig.Current.UILanguage);
            lblContinueRecord.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordEnd_ContinueRecord", NormalConfig.Current.UILanguage);
            lblSaveLocation.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordEnd_SaveLocation", NormalConfig.Current.UILanguage);
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordEnd_Info", NormalConfig.Current.UILanguage);

            SaveLocationText = lblSaveLocation.Text;

            // If the naming rule yields null or empty, the fallback is RecordConfig.Current.LKKm
            // followed by today's date as eight yyyyMMdd digits.
            var name = LOOKNameRule.GetStringFromFormate(string.Empty, RecordConfig.Current);
            if (string.IsNullOrEmpty(name))
                name = $"{RecordConfig.Current.LKKm}{DateTime.Now:yyyyMMdd}";

            this.TInput.Text = name;

            // A click in the name box counts as an edit and stops the countdown.
            this.TInput.MouseClick += TInput_MouseClick;

            // A WinForms timer raises Tick on the UI thread. It is created here but started only
            // in OnLoad.
            CountDownTimer = new System.Windows.Forms.Timer
            {
                Interval = 1000
            };
            CountDownTimer.Tick += TimerTick;

            // When GLobalRecord.IsOutRecordTm is set, the continue choice is disabled, leaving
            // only save or abort.
            if (GLobalRecord.IsOutRecordTm)
                this.lblContinueRecord.Enabled = false;
        }

        private void UcRecordEnd_Load(object sender, EventArgs e)
        {
            IsLoadFinish = true;
        }

        #region IFormMicAction 成员
        /// <summary>
        /// The ?. makes a null action fall through the switch. Codes other than "08" and "09" are
        /// ignored.
        /// </summary>
        public void MicCommand(MchAction action)
        {
            if (IsEnd)
                return;

            switch (action?.in_type)
            {
                case "08":  //表示：取消 
                    this.GetResult(DialogResult.Cancel);
                    break;
                case "09":  //表示：保存到本地
                    CenterCtrl.Instance.Timesps = DateTime.Now; //保存微课的时间提示
                    // The name is taken from the box as it stands before the OK result.
                    ProjectConfig.Instance.DalbeDexName = this.TInput.Text;
                    this.GetResult(DialogResult.OK);
                    break;
            }

        }
        #endregion

        #region IFormPenAction 成员
        /// <summary>
        /// Pen input is ignored until the control has loaded. Each group of case labels maps the
        /// dialog's own action names and VeldaVo's onto the same outcome.
        /// </summary>
        public void SmartPenCommand(VeldaVo.SmartPenHelper.DotData DotData)
        {
            if (DotData == null || !IsLoadFinish)
                return;

            // Only pen-up dots pass, so one stroke produces one command rather than one per dot.
            if (DotData.MouseAction != VeldaVo.SmartPenHelper.DotAction.Up)
                return;

            switch (DotData?.PenAction)
            {
                case E_PEN_ACTION.RECORD_CONTINUE:
                case E_PEN_ACTION.Start://VeldaVo's pen actions beside the dialog's names
                    GetResult(DialogResult.Cancel);
                    break;
                case E_PEN_ACTION.STORE_LOCAL_CANCEL:
                    GetResult(DialogResult.Cancel);
                    break;
                case E_PEN_ACTION.STORE_LOCAL_OK:
                case E_PEN_ACTION.Stop:
                    CenterCtrl.Instance.Timesps = DateTime.Now; //保存微课的时间提示
                    ProjectConfig.Instance.DalbeDexName = this.TInput.Text;
                    GetResult(DialogResult.OK);
                    break;
                case E_PEN_ACTION.STORE_CLOUD_OK:
                case E_PEN_ACTION.SaveUpload:
                    CenterCtrl.Instance.Timesps = DateTime.Now; //保存微课的时间提示
                    ProjectConfig.Instance.DalbeDexName = this.TInput.Text;
                    // This is the same as a local save, except that GLobalRecord.IsSaveUpload is
                    // set before the OK result.
                    GLobalRecord.IsSaveUpload = true;
                    GetResult(DialogResult.OK);
                    break;
            }

        }
        public void SmartPenConnectChange(bool obj)
        {

        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registers this dialog as the receiver of microphone and pen commands while it is
            // shown.
            CenterCtrl.Instance.FormMicAction = this;
            EvdaVo.CoreHelper.HardwareHelper.SmartPenHelper.Instance.FormPenAction = this;
            // TextChanged is subscribed here, after the constructor has filled in the proposed
            // name, so that assignment does not stop the countdown.
            this.TInput.TextChanged += TInput_TextChanged;
            this.CountDownTimer.Start();
            CenterCtrl.Instance.FormMicAction = this;
            // Centres the info label horizontally. For example, a width of 532 and a label width
            // of 416 give x = (532 - 416) / 2 = 58.
            lblInfo.Location = new Point((this.Width - lblInfo.Width) / 2, lblInfo.Location.Y);
        }

        protected void GetResult(DialogResult dialog)
        {
            // Device commands may arrive on another thread. Invoke re-enters this method on the UI
            // thread before any control is touched.
            if (this.InvokeRequired)
                this.Invoke(new Action(() =>
                {
                    GetResult(dialog);
                }));
            else
            {
                IsEnd = true;
                CountDownTimer.Stop();
                MsgCtrl.Current.DialogResult = dialog;
                // The DialogResult is passed by its numeric value as an ERCResult, with 1 as the
                // second argument.
                RecordCtrl.Current.SendMsg((ERCResult)dialog, 1);
                CenterCtrl.Instance.FrmMain.Activate();
                // Disposal comes last, after the result has been published and the main form
                // reactivated.
                this.Dispose();
            }
        }

        private void TInput_TextChanged(object sender, EventArgs e)
        {
            // The timer is not restarted anywhere here, so any edit cancels the automatic save and
            // restores the plain caption.
            CountDownTimer.Stop();
            lblSaveLocation.Invoke(new Action(() =>
            {
                lblSaveLocation.Text = SaveLocationText;
            }));
        }

        private void TInput_MouseClick(object sender, MouseEventArgs e)
        {
            TInput_TextChanged(null, null);
        }

        private void CSave_Click(object sender, EventArgs e)
        {
            // An empty name makes the save click do nothing.
            if (!string.IsNullOrEmpty(this.TInput.Text))
            {
                ProjectConfig.Instance.DalbeDexName = this.TInput.Text; ;
                this.GetResult(DialogResult.OK);
            }
        }

        private void CReCord_Click(object sender, EventArgs e)
        {
            this.GetResult(DialogResult.Cancel);
        }

        private void CEdit_Click(object sender, EventArgs e)
        {
            this.GetResult(DialogResult.Retry);
        }
        /// <summary>
        /// The designer wires lblCancel here, and it yields Abort.
        /// </summary>
        private void LCancel_Click(object sender, EventArgs e)
        {
            this.GetResult(DialogResult.Abort);
        }

        //倒计时
        protected virtual void TimerTick(object sender, EventArgs e)
        {
            // For example, the count goes from 30 to 29 and the caption shows "(29)". When it
            // reaches 0, the current name is saved with an OK result.
            CountDown--;
            if (CountDown == 0)
            {
                CountDownTimer.Stop();
                ProjectConfig.Instance.DalbeDexName = this.TInput.Text;
                this.GetResult(DialogResult.OK);
            }
            else
            {
                lblSaveLocation.Invoke(new Action(() =>
                {
                    lblSaveLocation.Text = $"{SaveLocationText}({CountDown})";
                }));
            }
        }
    }
}
