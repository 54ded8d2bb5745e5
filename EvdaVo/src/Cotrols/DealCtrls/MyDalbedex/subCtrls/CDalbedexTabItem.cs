/*
 * Button used as a tab. Setting IsSel switches the text between blue and grey and forces a
 * repaint, and OnPaint draws a 2 px blue bar along the bottom edge only for the selected tab.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 选项卡按钮：IsSel 为选中项时蓝色文字并画下划线
    /// </summary>
    public class CDalbedexTabItem : Button
    {
        private bool isSel = false;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSel
        {
            get { return isSel; }
            set
            {
                isSel = value;
                ForeColor = isSel ? Color.FromArgb(100, 146, 255) : SystemColors.GrayText;
                // The underline exists only in OnPaint, so without this repaint it would not
                // appear or vanish when the selection changes.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!isSel) return;
            using (var brush = new SolidBrush(Color.FromArgb(100, 146, 255)))
            {
                // Painted after the base button so it lies on top; for a 30 px tall tab it fills
                // rows 28 and 29.
                pevent.Graphics.FillRectangle(brush, 0, Height - 2, Width, 2);
            }
        }
    }
}
