/*
 * Defines two Button subclasses whose clickable and visible area is cut down by setting Region to
 * a GraphicsPath. Cbutton redoes this on every SizeChanged event, using an ellipse inset by
 * frame/2 on each side. CRbutton builds a rounded rectangle from four corner arcs, and its shape
 * is set only when getRotatePath is called on it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.LogCtrls
{
    #region 圆角按钮控件
    /// <summary>
    /// 圆角按钮控件
    /// </summary>
    public class Cbutton : Button
    {
        /// <summary>
        /// Total inset in pixels; half of it is taken off each side of the ellipse.
        /// </summary>
        public int frame = 8;
        public Cbutton()
        {
            this.SizeChanged += new EventHandler(Cbutton_SizeChanged);
        }

        private void Cbutton_SizeChanged(object sender, EventArgs e)
        {
            Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);
            // Rebuilds the Region from the new size, so the shape follows any resize.
            getRotatePath(rec);
        }

        /// <summary>        
        /// 从矩形得到一个GraphicsPath,现在只能是整数        
        /// </summary>        
        public void getRotatePath(Rectangle rect)
        {
            GraphicsPath path1 = new GraphicsPath(FillMode.Winding);
            // For a 100x40 button with frame 8, the ellipse starts at (4,4) and is 92x32.
            path1.AddEllipse(new Rectangle(frame / 2, frame / 2, rect.Width - frame, rect.Height - frame));
            this.Region = new Region(path1);
            this.Width = rect.Width;
            this.Height = rect.Height;

        }
    }
    #endregion

    #region 圆角按钮控件
    /// <summary>
    /// 圆角按钮控件
    /// </summary>
    public class CRbutton : Button
    {
        public CRbutton()
        {
            
        }

        private void Cbutton_SizeChanged(object sender, EventArgs e)
        {
            Rectangle rec = new Rectangle(0, 0, this.Width - 2, this.Height - 2);
        }

        /// <summary>        
        /// 从矩形得到一个GraphicsPath,现在只能是整数        
        /// </summary>        
        public void getRotatePath(Rectangle rect, int cRadius = 15)
        {
            // The path always uses a radius of 15.
            GraphicsPath path1 =DrawRoundRect(rect,15);

            this.Region = new Region(path1);
            this.Width = rect.Width;
            this.Height = rect.Height;

        }
        private GraphicsPath DrawRoundRect(Rectangle rect, int cornerRadius)
        {
            GraphicsPath
           path = new GraphicsPath(FillMode.Winding);
            // Each corner is a quarter arc of diameter 2r, drawn clockwise from the top-left; for
            // radius 15 each corner box is 30x30, and the lines join the arcs.
            path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius*2, rect.Y);
            path.AddArc(rect.X + rect.Width - cornerRadius*2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            path.AddLine(rect.Right, rect.Y+ cornerRadius*2, rect.Right, rect.Y + rect.Height - cornerRadius *2);
            path.AddArc(rect.X + rect.Width - cornerRadius*2, rect.Y + rect.Height - cornerRadius*2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            path.AddLine(rect.Right- cornerRadius * 2, rect.Bottom, rect.X + cornerRadius *2, rect.Bottom);
            path.AddArc(rect.X, rect.Bottom - cornerRadius*2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            path.AddLine(rect.X, rect.Bottom - cornerRadius*2, rect.X, rect.Y + cornerRadius*2);
            // CloseFigure closes the outline so the Region covers the whole rounded area.
            path.CloseFigure();
            return path;
        }

    }
    #endregion
}
