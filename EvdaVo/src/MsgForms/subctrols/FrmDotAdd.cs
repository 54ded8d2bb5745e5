/*
 * Builds a small borderless dialog with a title, one text box and OK and Cancel buttons. Each
 * button's DialogResult value ends a ShowDialog call with no Click handler. The caller then takes
 * the text from the public txtInput. The form has no border, so OnPaint draws a grey frame by
 * hand.
 */
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.subctrols
{
    /// <summary>
    /// Modal input box for one auto-mark phrase (UcRecordOptions' Add / Modify): the caller reads
    /// txtInput once DialogResult is OK.
    /// </summary>
    public class FrmDotAdd : Form
    {
        /// <summary>
        /// Public because the caller reads its Text after the dialog returns. Nothing here checks
        /// or trims it, so an empty entry still comes back with OK.
        /// </summary>
        public TextBox txtInput = new TextBox();
        private readonly Label lblTitle = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmDotAdd()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BackColor = Color.White;
            Size = new Size(320, 150);

            lblTitle.Text = DatabaseHelper.Instance.GetUILanguage("FrmDotAdd_Title", NormalConfig.Current.UILanguage);
            lblTitle.Location = new Point(20, 15);
            lblTitle.Size = new Size(280, 22);
            txtInput.Location = new Point(20, 48);
            txtInput.Size = new Size(280, 24);
            btnOK.Text = DatabaseHelper.Instance.GetUILanguage("FrmDotAdd_OK", NormalConfig.Current.UILanguage);
            btnOK.Location = new Point(110, 100);
            btnOK.Size = new Size(90, 30);
            // A click on a button with a DialogResult sets the form's DialogResult to that value,
            // and this closes a modal dialog.
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = DatabaseHelper.Instance.GetUILanguage("FrmDotAdd_Cancel", NormalConfig.Current.UILanguage);
            btnCancel.Location = new Point(210, 100);
            btnCancel.Size = new Size(90, 30);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblTitle, txtInput, btnOK, btnCancel });
            // Enter presses OK and Escape presses Cancel, so a phrase can be typed and confirmed
            // from the keyboard alone.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ControlsStyle.SetSubControlsFont(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(102, 102, 102), 1))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the client area:
                // a 320 by 150 form gets its frame from 0,0 to 319,149.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
