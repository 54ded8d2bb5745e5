/*
 * A button that can be clipped to a rounded rectangle. getRotatePath builds the outline with
 * DrawRoundRect, makes it the control's Region so painting and clicks outside the corners are cut
 * off, and sizes the button to the given rectangle. The constructor sets no region, so the
 * rounding appears only once a caller invokes getRotatePath.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvdaVo.Global;
using System.Drawing.Drawing2D;

namespace EvdaVo.Cotrols.LoginCtrls
{
    public class CRbutton : System.Windows.Forms.Button
    {
        public CRbutton()
            : base()
        {

        }

        private void Cbutton_SizeChanged(object sender, System.EventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, Width - 2, Height - 2);
        }
        public void getRotatePath(Rectangle rect, int cRadius = 15)
        {
            // The path is built with 15-pixel corners, and the button takes the rectangle's width
            // and height after the region is set.
            GraphicsPath path = DrawRoundRect(rect, 15);
            this.Region = new Region(path);
            this.Width = rect.Width;
            this.Height = rect.Height;
        }
        /// <summary>
        /// Traces the outline clockwise from the top-left corner, with each corner a 90-degree arc
        /// inside a square box 2r wide, joined by straight edges and then closed. For a 100x40
        /// rectangle with r = 15, the arc boxes are 30x30 at (0,0), (70,0), (70,10) and (0,10).
        /// </summary>
        private GraphicsPath DrawRoundRect(Rectangle rect, int cornerRadius)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Winding);
            path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            path.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            path.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            path.CloseFigure();
            return path;
        }
    }
}
