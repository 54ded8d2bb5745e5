/*
 * A label whose text color switches between two settable colors as the mouse enters and leaves.
 * The two public color properties and the private current-color property send every write through
 * the PropertyChange delegate. The constructor wires that delegate to PropertyChanging, so each
 * value lands in ForeColor at once. The hover handlers only write the current color, and the
 * delegate does the rest.
 */
using EvdaVo.Global;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CLabel : Label
    {
        /// <summary>
        /// Null until the constructor subscribes, so the field initializers below do not touch
        /// ForeColor.
        /// </summary>
        private readonly Action<Color> PropertyChange;
        private Color TmpMouseLeaveColor = Color.Black;
        public Color LblForeColor_MouseLeave
        {
            get => TmpMouseLeaveColor;
            // Writing this color also applies it to ForeColor immediately, even while the mouse is
            // not over the label.
            set
            {
                TmpMouseLeaveColor = value;
                PropertyChange?.Invoke(value);
            }
        }
        private Color TmpMouseEnterColor = GLobalMsg.ItemSelectColor;
        public Color LblForeColor_MouseEnter
        {
            get => TmpMouseEnterColor;
            set
            {
                TmpMouseEnterColor = value;
                PropertyChange?.Invoke(value);
            }
        }
        private Color TmpCurColor = Color.Black;
        private Color LblCurForeColor
        {
            get => TmpCurColor;
            set
            {
                TmpCurColor = value;
                PropertyChange?.Invoke(value);
            }
        }
        public CLabel() : base()
        {
            MouseEnter += CLabel_MouseEnter;
            MouseLeave += CLabel_MouseLeave;
            PropertyChange += PropertyChanging;
            BackColor = Color.Transparent;
            LblCurForeColor = LblForeColor_MouseLeave;
            ForeColor = LblCurForeColor;
        }
        void PropertyChanging(Color color)
        {
            this.ForeColor = color;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void CLabel_MouseLeave(object sender, EventArgs e)
        {
            LblCurForeColor = LblForeColor_MouseLeave;
        }

        private void CLabel_MouseEnter(object sender, EventArgs e)
        {
            LblCurForeColor = LblForeColor_MouseEnter;
        }
    }
}
