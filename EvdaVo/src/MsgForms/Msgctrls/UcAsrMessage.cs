using EvdaVo.Contrlers;
using System;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// 'UcAsrMessage' tells that the subtitle service is not available or has expired.
    /// </summary>
    public partial class UcAsrMessage : MsgBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UcAsrMessage"/> class.
        /// </summary>
        /// <param name="msg">The message.
        /// Message=0:UcAsrMessage_Info_Subtitle_Void
        /// Message=1:UcAsrMessage_Info_Subtitle_Expired
        /// </param>
        /// <param name="isTrans">Whether the two-way subtitle texts are used.</param>
        public UcAsrMessage(int msg = 0, bool isTrans = false)
        {
            InitializeComponent();
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
            // msg indexes this two-entry array: 0 gives the "Void" text and 1 the "Expired" text.
            // Any other value throws IndexOutOfRangeException. isTrans switches to the two-way
            // subtitle keys.
            string[] list = isTrans ? new string[] { "UcAsrMessage_Info_TwoWaySubtitle_Void", "UcAsrMessage_Info_TwoWaySubtitle_Expired" } : new string[] { "UcAsrMessage_Info_Subtitle_Void", "UcAsrMessage_Info_Subtitle_Expired" };
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage(list[msg], NormalConfig.Current.UILanguage);
            lblTag.Text = "     " + DatabaseHelper.Instance.GetUILanguage("UcAsrMessage_Tag", NormalConfig.Current.UILanguage);
            lblPhone.Text = DatabaseHelper.Instance.GetUILanguage("UcAsrMessage_Phone", NormalConfig.Current.UILanguage);
            ulcOK.Text = DatabaseHelper.Instance.GetUILanguage("UcAsrMessage_OK", NormalConfig.Current.UILanguage);
            picTop.Visible = false;
            ulcOK.SelectColor = System.Drawing.Color.FromArgb(100, 146, 255);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centres lblInfo horizontally once the control size is final. For example, Width 400
            // and a label width of 300 give x = 50. A label wider than the control gets a negative
            // x.
            int widthTmp = (Width - lblInfo.Width) / 2;
            lblInfo.Location = new System.Drawing.Point(widthTmp, lblInfo.Location.Y);
        }

        private void cReCord_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        protected virtual void GetResult(DialogResult dialog)
        {
            // The result is stored before Dispose so the caller can still read it afterwards.
            MsgCtrl.Current.DialogResult = dialog;
            Dispose();
        }
    }
}
