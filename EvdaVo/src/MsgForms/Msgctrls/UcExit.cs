/*
 * A quit-confirmation panel built on MsgBase that shows localized text and turns each button click
 * into a dialog result. GetResult stores the result on MsgCtrl.Current and forwards it to
 * RecordCtrl.Current.SendMsg. On Abort it also clears TopMost on the main form, and it always
 * disposes the panel last.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Interface.LukeHelper;
using EvdaVo.CoreHelper;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class UcExit : MsgBase
    {
        public UcExit()
        {
            InitializeComponent();

            lblOK.BackgroundImage = Properties.Resources.Msg_S3;
            lblCancel.BackgroundImage = Properties.Resources.Msg_S0;

            this.picTop.Visible = false;

            ControlsStyle.SetSubControlsFont(this);

            // Each caption is looked up by key in the current UI language and replaces the
            // designer's default text.
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcExit_Info", NormalConfig.Current.UILanguage);
            lblCancel.Text = DatabaseHelper.Instance.GetUILanguage("UcExit_Cancel", NormalConfig.Current.UILanguage);
            lblOK.Text = DatabaseHelper.Instance.GetUILanguage("UcExit_OK", NormalConfig.Current.UILanguage);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// The designer wires lblCancel here.
        /// </summary>
        protected virtual void cReCord_Click(object sender, EventArgs e)
        {
            this.GetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// The designer wires lblOK here, so the OK label yields Abort rather than OK.
        /// </summary>
        protected virtual void cSave_Click(object sender, EventArgs e)
        {
            this.GetResult(DialogResult.Abort);
        }

        //获取录制结果
        protected virtual void GetResult(DialogResult dialog)
        {
            MsgCtrl.Current.DialogResult = dialog;

            // The DialogResult is passed by its numeric value as an ERCResult, with 2 as the
            // second argument.
            RecordCtrl.Current.SendMsg((ERCResult)dialog, 2); //发送消息

            // Only Abort, the OK label's result, takes TopMost off the main form.
            if (dialog == System.Windows.Forms.DialogResult.Abort)
            {
                CenterCtrl.Instance.FrmMain.TopMost = false;
            }

            // Disposal comes after the result has been stored and sent.
            this.Dispose();
        }
    }
}
