/*
 * Builds a borderless 320×160 dialog with a stretched border image, a bold title, the content and
 * clickable labels that act as OK and Cancel buttons. Each of these labels sets DialogResult and
 * closes the form. The protected constructor's withCancel flag chooses between a two-button row
 * and a single centred OK, which is how the notice box subclasses drop Cancel. Every visible text
 * goes through UiText, so a language key is translated and any other text is shown unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    /// <summary>
    /// The question box: a title, the content and OK / Cancel (DialogResult OK / Cancel). Title and content are
    /// UI-language keys; text that is no key is shown as it is.
    /// </summary>
    public class MsgBox : Form
    {
        /// <summary>
        /// Protected rather than private so derived boxes can reach the same title, content and
        /// button labels.
        /// </summary>
        protected readonly Label lblTitle = new Label();
        protected readonly Label lblContent = new Label();
        protected readonly Label lblOK = new Label();
        protected readonly Label lblCancel = new Label();

        public MsgBox(string content, string title) : this(content, title, true)
        {
        }

        protected MsgBox(string content, string title, bool withCancel)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            BackgroundImage = Properties.Resources.msgBoxBorder;
            BackgroundImageLayout = ImageLayout.Stretch;
            Size = new Size(320, 160);

            // The title spans the full 320 px width, and the content is inset 16 px on each side
            // (16 + 288 + 16 = 320).
            lblTitle.SetBounds(0, 8, 320, 30);
            lblTitle.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lblContent.SetBounds(16, 40, 288, 70);
            lblContent.Font = new Font("微软雅黑", 10F);
            // The transparent background lets the stretched border image show behind every label,
            // including the two button labels.
            foreach (Label label in new[] { lblTitle, lblContent, lblOK, lblCancel })
            {
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.BackColor = Color.Transparent;
            }
            lblTitle.Text = UiText(title);
            lblContent.Text = UiText(content);
            lblOK.Text = UiText("MsgBox_OK");
            lblCancel.Text = UiText("MsgBox_Cancel");
            foreach (Label button in new[] { lblOK, lblCancel })
            {
                button.Font = new Font("微软雅黑", 10F);
                button.ForeColor = Color.FromArgb(100, 146, 255);
                button.Cursor = Cursors.Hand;
            }
            // Labels stand in for buttons, so the Click handlers supply the DialogResult that a
            // Button would otherwise report.
            lblOK.Click += (sender, e) => { DialogResult = DialogResult.OK; Close(); };
            lblCancel.Click += (sender, e) => { DialogResult = DialogResult.Cancel; Close(); };
            // With Cancel, the 100 px buttons sit at 40 and 180, leaving 40 px margins on both
            // sides. Alone, OK at 110 is centred (110 + 100 + 110 = 320). lblCancel is then built
            // and wired but never added.
            if (withCancel)
            {
                lblCancel.SetBounds(40, 115, 100, 32);
                lblOK.SetBounds(180, 115, 100, 32);
                Controls.Add(lblCancel);
            }
            else
            {
                lblOK.SetBounds(110, 115, 100, 32);
            }
            Controls.AddRange(new Control[] { lblOK, lblTitle, lblContent });
            // Called last, once every label is already in Controls.
            ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// The UI text of a key in the program's language, or the text itself when it is no key.
        /// </summary>
        protected static string UiText(string keyOrText)
        {
            // A null lookup result means the argument is not a key, so the argument itself is
            // displayed.
            return DatabaseHelper.Instance.GetUILanguage(keyOrText, NormalConfig.Current.UILanguage) ?? keyOrText;
        }
    }
}
