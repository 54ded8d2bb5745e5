/*
 * A color swatch button: Intial draws two bitmaps sized to the control, a selected one with an
 * outlined frame around a filled square and a plain one with only the filled square. Setsl and
 * SetUnsel swap between them. Intial must run after the size is final and before either swap call.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CbuttonColor : PictureBox
    {
        Bitmap bitsel = null;
        Bitmap bit = null;
        public CbuttonColor() : base()
        {

        }

        public void Intial(Color color)
        {
            int zf = 1;
            int X = 2 * zf, X1 = 2 * X;
            bitsel = new Bitmap(Math.Max(1, Width*zf), Math.Max(1, Height*zf));
            Graphics g = Graphics.FromImage(bitsel);
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetGraphicsStyle(g);
            g.DrawRectangle(new Pen(color, 2*zf), new Rectangle(X, X, bitsel.Width - X1, bitsel.Height - X1));
            // For a 30x30 control the frame is (2,2,26,26) with a 2-pixel pen, and the fill, with
            // X truncated to 4, is (5,5,20,20) in both bitmaps.
            X = (int)(4.5 * zf);  X1 = 2 * X;
            g.FillRectangle(new SolidBrush(color), new Rectangle(X + 1, X + 1, bitsel.Width - X1 - 2, bitsel.Height - X1 - 2));
            g.Dispose();

            bit = new Bitmap(Math.Max(1, Width * zf), Math.Max(1, Height*zf));
            g = Graphics.FromImage(bit);
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetGraphicsStyle(g);
            g.FillRectangle(new SolidBrush(color), new Rectangle(X + 1, X + 1, bitsel.Width - X1 - 2, bitsel.Height - X1 - 2));
            g.Dispose();
            this.BackgroundImage = bit;
            this.BackgroundImageLayout = ImageLayout.Center;
        }
        public void Setsl()
        {
            this.BackgroundImage = bitsel;
        }
        public void SetUnsel()
        {
            this.BackgroundImage = bit;
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CbuttonColor
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
