/*
 * Tells the user that no microphone was found and offers a single confirm label, with texts from
 * the language table. Clicking it reports Cancel through MsgCtrl.Current.DialogResult and then
 * disposes the control.
 */
using System;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.Properties;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class UcMic : MsgBase
    {
        public UcMic()
        {
            InitializeComponent();
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcMic_Info", NormalConfig.Current.UILanguage);
            lblOK.Text = DatabaseHelper.Instance.GetUILanguage("UcMic_OK", NormalConfig.Current.UILanguage);
            picTop.Visible = false;
        }

        /// <summary>
        /// 继续录制
        /// </summary>
        protected virtual void BtnReCordClick(object sender, EventArgs e)
        {
            // The confirm label yields Cancel, not OK. The handler and GetResult are virtual, so a
            // subclass can override them.
            GetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        protected virtual void GetResult(DialogResult dialog)
        {
            MsgCtrl.Current.DialogResult = dialog;
            Dispose();
        }
    }
}
