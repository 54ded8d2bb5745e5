/*
 * Shows an activation prompt with skip and activate labels, and fills their texts from the
 * language table for the current UI language. Clicking either label reports Cancel or OK through
 * PermissionsCtrl.Current.DialogResult and then disposes the control. Initial may be called after
 * construction to swap the info text for another key and recenter it.
 */
using EvdaVo.Contrlers;
using System;
using System.Windows.Forms;
using EvdaVo.Properties;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class UcActivate : MsgBase
    {
        public UcActivate()
        {
            InitializeComponent();
            lblActivate.BackgroundImage = Resources.Msg_S3;
            lblSkip.BackgroundImage = Resources.Msg_S0;
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcActivate_Info", NormalConfig.Current.UILanguage);
            lblContact.Text = DatabaseHelper.Instance.GetUILanguage("UcActivate_Contact", NormalConfig.Current.UILanguage);
            lblSkip.Text = DatabaseHelper.Instance.GetUILanguage("UcActivate_Skip", NormalConfig.Current.UILanguage);
            lblActivate.Text = DatabaseHelper.Instance.GetUILanguage("UcActivate_Activate", NormalConfig.Current.UILanguage);
        }

        public void Initial(string msg = "Program_Activate")
        {
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage(msg, NormalConfig.Current.UILanguage);
            // Centers the label horizontally. With the designed width of 440 and a label width of
            // 440, x = (440 - 440) / 2 = 0, so a narrower label moves right by half the
            // difference.
            lblInfo.Location = new System.Drawing.Point((Width - lblInfo.Width) / 2, lblInfo.Location.Y);
        }

        /// <summary>
        /// 跳过
        /// </summary>
        protected void cReCord_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// 去激活
        /// </summary>
        protected void cSave_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.OK); 
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        protected void GetResult(DialogResult dialog)
        {
            PermissionsCtrl.Current.DialogResult = dialog;
            // The result is stored before Dispose, so it is already set when the control goes
            // away.
            Dispose();
        }
    }
}
