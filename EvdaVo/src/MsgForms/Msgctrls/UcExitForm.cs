/*
 * A UcExit variant that hides the top picture and sets its own button images in OnLoad, after the
 * base load. GetResult is overridden to report the choice through MsgCtrl.Current and then
 * dispose.
 */
using EvdaVo.Contrlers;
using System;
using System.Windows.Forms;
using EvdaVo.Properties;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// 关闭提示(放弃当前录制内容)
    /// </summary>
    public partial class UcExitForm : Msgctrls.UcExit
    {
        public UcExitForm()
        {
            InitializeComponent();
            picTop.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblCancel.BackgroundImage = Resources.Msg_S0;
            lblOK.BackgroundImage = Resources.Msg_S3;
        }
         
        protected override void GetResult(DialogResult dialog)
        {
            MsgCtrl.Current.DialogResult = dialog;
            Dispose();
        }
    }
}
