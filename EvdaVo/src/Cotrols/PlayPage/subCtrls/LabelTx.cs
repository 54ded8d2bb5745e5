using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage.subCtrls
{
    /// <summary>
    /// 字幕行文字：宽度固定，高度随换行后的文字变化
    /// </summary>
    public class LabelTx : Label
    {
        private int fittedWidth = -1;

        public LabelTx()
        {
            AutoSize = false;
            BackColor = Color.Transparent;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Only a new width wraps the text anew; a height the layout gives is kept (fitting it again
            // against the row's margin never settles).
            if (Width != fittedWidth) FitHeight();
        }

        private void FitHeight()
        {
            if (Width <= 0) return;
            fittedWidth = Width;
            int height = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (Height != height) Height = height;
        }
    }
}
