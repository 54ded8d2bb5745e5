/*
 * A pause prompt offering to continue or end recording. The choice comes from either label or from
 * microphone commands, where "08" means continue (Cancel) and "09" means end (OK). Every path goes
 * through closeHandler, which stores the result on MsgCtrl.Current and forwards it to
 * RecordCtrl.Current tagged 0.
 */
using SytaRo;
using VeldaVo;
using EvvoZa;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Protocol;
using DalbedexUtility;
using System;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class MsgStopRecord : MsgBase, Core.Interface.LukeHelper.IFormMicAction
    {
        public MsgStopRecord()
        {
            InitializeComponent();
            picTop.Visible = false;
            cLbGoon.SelectColor = System.Drawing.Color.Blue;
            cLbEnd.SelectColor = System.Drawing.Color.Blue;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CenterCtrl.Instance.FormMicAction = this;
        }

        void cLbGoon_Click(object sender, EventArgs e)
        {
            closeHandler(DialogResult.Cancel);
        }

        void cLbEnd_Click(object sender, EventArgs e)
        {
            closeHandler(DialogResult.OK);
        }

        public void MicCommand(MchAction action)
        {
            if ("08".Equals(action.in_type))
            {
                closeHandler(DialogResult.Cancel);
            }
            else if ("09".Equals(action.in_type))
            {
                closeHandler(DialogResult.OK);
            }
        }

       /// <summary>
       /// closeHandler does not dispose this control, so each further click or mic command sends
       /// another result.
       /// </summary>
       void closeHandler(DialogResult dialogResult)
        {
            MsgCtrl.Current.DialogResult = dialogResult;
            RecordCtrl.Current.SendMsg((ERCResult)dialogResult, 0);
        }
    }
}
