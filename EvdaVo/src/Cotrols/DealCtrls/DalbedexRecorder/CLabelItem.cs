/*
 * A flat, double-buffered list item label that highlights on hover and can draw a small chevron at
 * its right edge to mark an entry with children. IsSel decides whether a mouse leave restores the
 * selected colors or the plain ones, and it also picks the chevron color at paint time. Changing
 * IsSel or IsHaveChild does not repaint the control, so the new look appears on the next paint or
 * mouse event.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CLabelItem : Label
    {
        public bool IsSel = false;
        public bool IsHaveChild = false;//显示右边的箭头
        internal Color CmbForeground { get; set; } = Color.FromArgb(241, 241, 241);
        internal Color CmbSelBackground { get; set; } = Color.FromArgb(230, 242, 255);
        internal Color CmbSelForeground { get; set; } = Color.FromArgb(16, 129, 255);
        public CLabelItem()
        {
            AutoSize = false;
            FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleLeft;

            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            TextAlign = ContentAlignment.MiddleLeft;
            // Taken from CmbForeground's value at construction; a later change to that property
            // only shows after the next mouse leave.
            ForeColor = CmbForeground;//241
            MouseEnter += CLabel_MouseEnter;
            MouseLeave += CLabel_MouseLeave;
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (IsHaveChild)
            {
                Point Startpt1; Point Startpt2; Point middle;
                // Chevron geometry for a 100x30 item: pointtemp is 15, and lines run from (90,11)
                // to (95,15) and back to (90,19), a right-pointing arrow 5 pixels wide and 8 tall,
                // 5 to 10 pixels from the right edge.
                int pointtemp = (int)(this.Height / 2);
                int width = this.Width - 10; int pointtemp0 = pointtemp - 4;
                int pointtemp1 = pointtemp + 4;
                Startpt1 = new Point(width, pointtemp0);
                Startpt2 = new Point(width, pointtemp1);
                middle = new Point(width + 5, pointtemp);
                EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetGraphicsStyle(e.Graphics);
                if (IsSel)
                {
                    using (Pen pp = new Pen(CmbSelForeground, 1f))
                    {
                        e.Graphics.DrawLine(pp, Startpt1, middle);
                        e.Graphics.DrawLine(pp, middle, Startpt2);
                    }
                }
                else
                {
                    using (Pen pp = new Pen(Color.FromArgb(225, 225, 225), 1f))
                    {
                        e.Graphics.DrawLine(pp, Startpt1, middle);
                        e.Graphics.DrawLine(pp, middle, Startpt2);
                    }
                }
            }
        }
        public void CLabel_MouseLeave(object sender, EventArgs e)
        {
            if (!IsSel)
            {
                ForeColor = CmbForeground;
                BackColor = Color.Transparent;
            }
            else
            {
                ForeColor = CmbSelForeground;
                BackColor = CmbSelBackground;
            }
        }
        /// <summary>
        /// Hover always uses the selected colors, whether or not the item is selected.
        /// </summary>
        private void CLabel_MouseEnter(object sender, EventArgs e)
        {
            ForeColor = CmbSelForeground;
            BackColor = CmbSelBackground;
        }
    }
}
