/*
 * A transparent label that reshapes itself into an ellipse whenever its size changes, by replacing
 * its Region with an elliptical path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CLabelDel : Label
    {
        public  int frame = 8;
        public CLabelDel()
        {
            BackColor = Color.Transparent;//设置背景透明
            SizeChanged += Cbutton_SizeChanged;
        }

        private void Cbutton_SizeChanged(object sender, EventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            GetRotatePath(rect);
        }
        public void GetRotatePath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Winding);
            // The ellipse is inset by half of frame on each side; with frame 8 and a 40x30 label
            // it sits at (4,4) with size 32x22.
            path.AddEllipse(new Rectangle(frame / 2, frame / 2, rect.Width - frame, rect.Height - frame));
            Region = new Region(path);
            Width = rect.Width;
            Height = rect.Height;
        }

    }
}
