/*
 * Shows a low-disk-space notice with one acknowledge button, and takes its text and picture from
 * per-language lookups. Clicking the button stores Cancel in MsgCtrl.Current.DialogResult and then
 * disposes the control.
 */
using EvdaVo.Contrlers;
using EvdaVo.Properties;
using System;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using MibeRa.CoreHelper.UIHelper;
using SytaRo;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// 磁盘空间不足
    /// </summary>
    public partial class UcDiskNoSpace : MsgBase
    {
        public UcDiskNoSpace()
        {
            InitializeComponent();
            picTop.Visible = false;
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcDiskNoSpace_Info", NormalConfig.Current.UILanguage);
            btnOK.Text = DatabaseHelper.Instance.GetUILanguage("UcDiskNoSpace_OK", NormalConfig.Current.UILanguage);
            // The looked-up resource is cast to Image, so a resource of any other type throws
            // here.
            picImage.BackgroundImage = (System.Drawing.Image)ResourcesHelper.Instance.GetResources("UcDiskNoSpace_PicImage", NormalConfig.Current.UILanguage);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centering waits for OnLoad, when Width is settled. With a width of 240 and a label
            // width of 236, x = (240 - 236) / 2 = 2.
            lblInfo.Location = new System.Drawing.Point((Width - lblInfo.Width) / 2, lblInfo.Location.Y);
        }

        private void BtnReCord_Click(object sender, EventArgs e)
        {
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
