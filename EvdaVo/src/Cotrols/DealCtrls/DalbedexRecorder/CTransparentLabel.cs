/*
 * A transparent label that edits its text in place through a hidden, borderless CTrnsprntTextBox
 * docked over it. A left double-click or BeginEdit shows the box. While the box is visible, key,
 * text and font changes resize the label and its parent to the line count. EndEdit copies the text
 * back, may restyle the label from the text drawing settings, and sizes both controls to the
 * measured text. It then leaves a single space in the box, which the resize handler skips.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CTransparentLabel : Label
    {
        public CTrnsprntTextBox text = new CTrnsprntTextBox();
        public CTransparentLabel()
        {
            BackColor = Color.Transparent;
            AutoSize = false;
            MouseDoubleClick += CTransparentLabel_MouseClick;
            text.Multiline = true;
            text.Dock = DockStyle.Fill;
            text.BorderStyle = BorderStyle.None;
            Controls.Add(text);
            text.KeyUp += CTransparentLabel_TextChanged;
            text.TextChanged += CTransparentLabel_TextChanged;
            text.FontChanged += CTransparentLabel_TextChanged;
            text.Visible = false;
        }
        public void EndEdit()
        {
            if (text.Visible)
            {
                text.Visible = false;
                this.Text = text.Text;
                if (EvdaVo.Protocol.InsertImg.DrawType == DrawPointerType.DrawText)
                {
                    var Modal = EvdaVo.Contrlers.DealContrls.RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText];
                    this.ForeColor = Modal.Color;
                    this.Font = new Font(this.Font.FontFamily.Name, (float)Modal.Thickness);
                }

                // Measured before the box is reset, because SureTextSize reads character positions
                // from the box's text.
                SureTextSize();
                text.Text = " ";
            }
        }
        public void BeginEdit()
        {
            // Invoke runs the swap on the control's own thread, so this can be called from another
            // thread once the handle exists.
            this.Invoke(new Action(() =>
            {
                text.Text = this.Text;
                this.Text = " ";
                text.Visible = true;
                text.Focus();
                text.Multiline = true;
            }));
        }
        private void CTransparentLabel_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                text.Visible = true;
                text.Focus();
            }
        }

        private void CTransparentLabel_TextChanged(object sender, EventArgs e)
        {
            if (text.Text != " ")
            {
                if (Parent != null)
                {
                    // Adds one to the line index of the last character; an empty
                    // box gives index -1 here, and the total is clamped to at least 1 below.
                    int numLines = this.text.Lines.GetUpperBound(0) + 1;
                    int noOfLines = (text.GetLineFromCharIndex(text.TextLength - 1) + 1);
                    // With a Font.Height of 20, the parent is widened to at least 180 and each
                    // line is 22 high, so three lines give a label height of 68 and a parent
                    // height of 88.
                    int span = (int)(10 * this.Font.Height * .9);
                    if (Parent.Width < span)
                    {
                        Parent.Width = span;
                    }
                    this.Height = ((int)(this.Font.Height * 1.1) * Math.Max(noOfLines, 1)) + (int)(this.Font.Height * 0.1);
                    Parent.Height = this.Height + Math.Max(20, (int)(this.Font.Height * .5));
                }
            }
        }

        private void SureTextSize()
        {
            // For single-line text the width becomes the sum of the first and last characters' X
            // positions, and the height is last.Y plus one font height plus first.Y; first (1,1),
            // last (80,1) and Font.Height 20 give 81 by 22.
            Point first = text.GetPositionFromCharIndex(0);
            Point last = text.GetPositionFromCharIndex(text.TextLength - 1);
            if (last.Y == first.Y)//只有一行
            {
                Width = first.X + last.X;
            }

            Height = last.Y + this.Font.Height + first.Y;
            if (Parent != null)
            {
                int span = Math.Max(20, (int)(this.Font.Height * .5));
                Parent.Width = Width + span;
                Parent.Height = Height + span;
                Parent.Refresh();
            }
        }
    }
}
