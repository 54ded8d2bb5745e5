/*
 * Shows help text as a top-most white box with a grey frame, placed by the caller.
 * ShowWithoutActivation keeps the current window active while the box is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.subctrols
{
    /// <summary>
    /// Help text of the auto-mark setting, shown under the help icon while the cursor is on it.
    /// </summary>
    public class FrmDotInfo : Form
    {
        private readonly Label lblInfo = new Label();

        public FrmDotInfo()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            Size = new Size(260, 80);
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.Padding = new Padding(8);
            lblInfo.ForeColor = Color.FromArgb(102, 102, 102);
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("FrmDotInfo_Info", NormalConfig.Current.UILanguage);
            Controls.Add(lblInfo);
            ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// Returning true makes Show leave the active window active; without it, the help box would
        /// take focus each time it appears under the cursor.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(102, 102, 102), 1))
            {
                // Draws the same one-pixel grey frame as FrmDotAdd, inset by one pixel so its
                // right and bottom edges fall on the last visible column and row.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
