/*
 * Label subclass that, on each Text assignment, repaints itself and then draws the string as a
 * centred, antialiased vector path with a black outline and white fill. Drawing happens once per
 * assignment on a newly created Graphics rather than in a paint handler.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace EvdaVo.MsgForms {
    /// <summary>
    /// 使用GDI绘制字符串路径（为无锯齿效果）
    /// </summary>
    public class CTextLabel : Label {
        private string text = string.Empty;
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text {
            get { return text; }
            set {
                text = value;
                DrawText(value);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public CTextLabel() {
            this.BackColor = Color.Transparent;
            this.Dock = DockStyle.Fill;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoSize = false;
        }

        /// <summary>
        /// 绘制字符串路径（无锯齿）
        /// </summary>
        private void DrawText(string txtVal) {
            // Refresh first clears whatever path the previous value left on the control.
            this.Refresh();
            Graphics g = this.CreateGraphics();
            StringFormat sf = StringFormat.GenericTypographic;
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            using (GraphicsPath gp = GetStringPath(txtVal, g.DpiY, new RectangleF(0, 0, Width, Height), Font, sf)) {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // The outline is stroked before the fill, so the white fill covers the inner half
                // of the black pen.
                g.DrawPath(Pens.Black, gp);
                g.FillPath(Brushes.White, gp);
            }
            g.Dispose();
        }

        /// <summary>
        /// 根据DPI获取字体路径
        /// </summary>
        private GraphicsPath GetStringPath(string s, float dpi, RectangleF rect, Font font, StringFormat format) {
            GraphicsPath gp = new GraphicsPath();
            // AddString takes its size in pixels here, so points are scaled by DPI: 9pt at 96 DPI
            // gives 96*9/72 = 12.
            gp.AddString(s, font.FontFamily, (int)font.Style,
                         dpi * font.SizeInPoints / 72, rect, format);
            return gp;
        }
    }
}
