/*
 * A label that shows SelectColor as its text color while hovered and restores the ForeColor it
 * saved on entry when the mouse leaves; SelectColor stays Color.Empty until assigned.
 */
using System.Windows.Forms;
using System.Drawing;


namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class UcLabelColor : Label
    {
        private Color backColor;
        public Color SelectColor;
        public UcLabelColor()
            : base()
        {
            this.MouseEnter += CLabel_MouseEnter;
            this.MouseLeave += CLabel_MouseLeave;
            this.BackColor = Color.Transparent;
        }

        private void CLabel_MouseLeave(object sender, System.EventArgs e) => this.ForeColor = this.backColor;

        private void CLabel_MouseEnter(object sender, System.EventArgs e)
        {
            this.backColor = this.ForeColor;
            this.ForeColor = this.SelectColor;
        }
    }
}
