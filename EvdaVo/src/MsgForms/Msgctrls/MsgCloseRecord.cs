/*
 * A confirmation prompt shown during recording. Its confirm label reports Abort and its cancel
 * label reports Cancel. Each choice is stored on MsgCtrl.Current, forwarded to RecordCtrl.Current
 * tagged 2, and then the control disposes itself.
 */
using SytaRo;
using System;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvvoZa;
using EvdaVo.Contrlers.DealContrls;
namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class MsgCloseRecord : MsgBase
    {
        public MsgCloseRecord()
        {
            InitializeComponent();
            picTop.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected virtual void cReCord_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Cancel);
        }

        protected virtual void cSave_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Abort);
        }

        protected virtual void GetResult(DialogResult dialog)
        {
            MsgCtrl.Current.DialogResult = dialog;
            // The DialogResult is cast straight to ERCResult, so the meaning relies on the two
            // enums sharing numeric values.
            RecordCtrl.Current.SendMsg((ERCResult)dialog, 2);
            Dispose();
        }


      
    }
}
