using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using EvdaVo.Global;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// Drawing styles shared by the custom controls: rounded outlines, smooth drawing, fonts scaled to the screen.
    /// </summary>
    public static class ControlsStyle
    {
        /// <summary>
        /// The outline of the rectangle with corners of diameter r.
        /// </summary>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int r)
        {
            GraphicsPath path = new GraphicsPath();
            if (r <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            Rectangle arc = new Rectangle(rect.Location, new Size(r, r));
            path.AddArc(arc, 180, 90);
            arc.X = rect.Right - r;
            path.AddArc(arc, 270, 90);
            arc.Y = rect.Bottom - r;
            path.AddArc(arc, 0, 90);
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Smooth lines and text for the custom painting.
        /// </summary>
        public static void SetGraphicsStyle(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
        }

        /// <summary>
        /// The font shrunk by the screen's text scale, so text keeps its designed size on a scaled screen.
        /// </summary>
        public static Font SetControlFont(Font font)
        {
            return new Font(font.FontFamily, font.Size / ProjectVariables.TxtScaleX, font.Style, font.Unit, font.GdiCharSet);
        }

        /// <summary>
        /// Gives the control a font shrunk by the screen's text scale.
        /// </summary>
        public static void SetControlFont(Control control)
        {
            control.Font = SetControlFont(control.Font);
        }

        /// <summary>
        /// Gives the control and all controls inside it fonts shrunk by the screen's text scale.
        /// </summary>
        public static void SetSubControlsFont(Control control)
        {
            foreach (Control sub in control.Controls)
            {
                SetSubControlsFont(sub);
            }
            SetControlFont(control);
        }

        /// <summary>
        /// The outline of the text in the rectangle, at the font's size in pixels for that DPI.
        /// </summary>
        public static GraphicsPath GetStringPath(string s, float dpi, RectangleF rect, Font font, StringFormat format)
        {
            GraphicsPath path = new GraphicsPath();
            float emSize = dpi * font.SizeInPoints / 72;
            path.AddString(s, font.FontFamily, (int)font.Style, emSize, rect, format);
            return path;
        }
    }
}
