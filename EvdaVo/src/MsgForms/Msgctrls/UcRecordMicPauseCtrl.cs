/*
 * A pause dialog offering a choice between continuing and ending the recording. The two labels,
 * the microphone and the pen can all make the choice, and each path goes through CloseHandler:
 * continue becomes Cancel and end becomes OK. CloseHandler runs its work on the main form's
 * thread, stores the result on MsgCtrl.Current, forwards it to RecordCtrl.Current and reactivates
 * the main form. It does not dispose this control.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Interface.LukeHelper;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using System;
using VeldaVo.SmartPenHelper;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class UcRecordMicPause : MsgBase, IFormMicAction,IFormPenAction
    {
        /// <summary>
        /// Raised only by a click on the continue label, not by microphone or pen commands. Being
        /// static, it is shared by all instances.
        /// </summary>
        public static EventHandler UserConnenct; //用户 继续录制 触发的事件 

        public UcRecordMicPause()
        {
            InitializeComponent();

            this.ulcContinue.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicPause_Continue", NormalConfig.Current.UILanguage);
            this.ulcEnd.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicPause_End", NormalConfig.Current.UILanguage);

            this.picTop.Visible = false;
            // Both labels use blue as their select colour.
            this.ulcContinue.SelectColor = Color.Blue;
            this.ulcEnd.SelectColor = Color.Blue;
        }
        #region IFormMicAction 成员
        public void MicCommand(MchAction action)
        {
            switch (action?.in_type)
            {
                case "08":
                    CloseHandler(DialogResult.Cancel);
                    break;
                case "09":
                    CloseHandler(DialogResult.OK);
                    break;
            }
        }
        #endregion

        #region IFormPenAction 成员
        /// <summary>
        /// There is no load check or pen-up filter here, so every dot carrying a matching action
        /// calls CloseHandler. Actions not listed, including the cloud-save ones, are ignored.
        /// </summary>
        public void SmartPenCommand(VeldaVo.SmartPenHelper.DotData action)
        {
            switch (action?.PenAction)
            {
                case E_PEN_ACTION.RECORD_CONTINUE:
                case E_PEN_ACTION.Start://VeldaVo's pen actions beside the dialog's names
                    CloseHandler(DialogResult.Cancel);
                    break;
                case E_PEN_ACTION.STORE_LOCAL_CANCEL:
                    CloseHandler(DialogResult.Cancel);
                    break;
                case E_PEN_ACTION.STORE_LOCAL_OK:
                case E_PEN_ACTION.Stop:
                    CloseHandler(DialogResult.OK);
                    break;
            }
        }

        public void SmartPenConnectChange(bool obj)
        {
            
        }
        #endregion

        /// <summary>
        /// Registers this dialog as the receiver of microphone and pen commands, then brings the
        /// main form to the front.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CenterCtrl.Instance.FormMicAction = this;
            EvdaVo.CoreHelper.HardwareHelper.SmartPenHelper.Instance.FormPenAction = this;
            CenterCtrl.Instance.FrmMain.Activate();
        }

        //继续录制
        private void CLbGoon_Click(object sender, EventArgs e)
        {
            UserConnenct?.Invoke(null, null);
            CloseHandler(DialogResult.Cancel);
        }

        //结束录制
        private void CLbEnd_Click(object sender, EventArgs e)
        {
            CloseHandler(DialogResult.OK);
        }

        //关闭处理
        private void CloseHandler(DialogResult dialogResult)
        {
            // Invoke runs the block on the main form's UI thread, whatever thread the command came
            // from, and waits until the block finishes. The result is sent with 0 as the second
            // argument.
            CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
            {
                MsgCtrl.Current.DialogResult = dialogResult;
                RecordCtrl.Current.SendMsg((ERCResult)dialogResult, 0); //发送消息
                CenterCtrl.Instance.FrmMain.Activate();
            }));
        }
    }
}
