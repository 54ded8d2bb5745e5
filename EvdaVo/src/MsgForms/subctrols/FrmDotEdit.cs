/*
 * Shows a dark, top-most notice that closes itself. The WinForms Timer starts only when the form
 * is first shown, its first tick after 2000 ms calls Close, and a click on the label closes the
 * notice sooner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.subctrols
{
    /// <summary>
    /// Hint shown above the options page when Modify or Delete is pressed with no phrase selected;
    /// it closes itself after two seconds.
    /// </summary>
    public class FrmDotEdit : Form
    {
        public Label lblTag = new Label();
        private readonly Timer timer = new Timer { Interval = 2000 };

        public FrmDotEdit()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(41, 41, 41);
            Size = new Size(260, 40);
            lblTag.Dock = DockStyle.Fill;
            lblTag.TextAlign = ContentAlignment.MiddleCenter;
            lblTag.ForeColor = Color.White;
            lblTag.Text = DatabaseHelper.Instance.GetUILanguage("FrmDotEdit_Tag", NormalConfig.Current.UILanguage);
            lblTag.Click += (sender, e) => Close();
            Controls.Add(lblTag);
            ControlsStyle.SetSubControlsFont(this);
            // Every tick calls Close, so the notice lasts about two seconds unless it is clicked
            // first.
            timer.Tick += (sender, e) => Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting the timer here rather than in the constructor counts the two seconds from
            // when the notice appears, not from when it was built.
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not in a components container, so the form disposes it by hand along
            // with itself.
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
