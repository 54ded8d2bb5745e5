/*
 * A button clipped to an ellipse. On every size change the Region is rebuilt from an ellipse inset
 * by half of frame on each side, so the button both looks and responds to clicks as an oval.
 */
using EvdaVo.Global;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.LoginCtrls
{
    public class Cbutton : System.Windows.Forms.Button
    {
        public int frame = 8;
        public Cbutton()
            : base()
        {

            this.SizeChanged += Cbutton_SizeChanged;
        }

        private void Cbutton_SizeChanged(object sender, System.EventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            getRotatePath(rect);
        }
        public void getRotatePath(Rectangle rect)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath(FillMode.Winding);
            // With a 100x40 button and frame 8, the ellipse starts at (4,4) and measures 92x32,
            // leaving a 4-pixel margin on every side.
            path.AddEllipse(new Rectangle(frame / 2, frame / 2, rect.Width - frame, rect.Height - frame));
            this.Region = new Region(path);
            this.Width = rect.Width;
            this.Height = rect.Height;
        }
    }
}
