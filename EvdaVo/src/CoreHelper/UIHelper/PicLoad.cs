using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// Screen and control captures for the recorder, and cursors made from images.
    /// </summary>
    public static class PicLoad
    {
        /// <summary>
        /// The screen area as a new bitmap.
        /// </summary>
        public static Bitmap CaptureScreenByBitBlt(Rectangle rect)
        {
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(rect.Location, Point.Empty, rect.Size);
            }
            return bitmap;
        }

        /// <summary>
        /// The recorded screen area (left, top, width, height) with the mouse cursor drawn in.
        /// </summary>
        public static Bitmap CaptureScreen(RECT rect)
        {
            Bitmap bitmap = CaptureScreenByBitBlt(new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Cursor cursor = Cursor.Current ?? Cursors.Default;
                Point pos = Cursor.Position;
                cursor.Draw(g, new Rectangle(pos.X - rect.Left, pos.Y - rect.Top, cursor.Size.Width, cursor.Size.Height));
            }
            return bitmap;
        }

        /// <summary>
        /// The control as drawn, scaled to the video frame size.
        /// </summary>
        public static Bitmap CaptureControl(Control control, Size size)
        {
            using (Bitmap full = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(full, new Rectangle(0, 0, control.Width, control.Height));
                Bitmap bitmap = new Bitmap(size.Width, size.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    g.DrawImage(full, new Rectangle(0, 0, size.Width, size.Height));
                }
                return bitmap;
            }
        }

        /// <summary>
        /// A cursor of the image with its hot spot at (x, y): the image is written as a .cur file (32-bit colour,
        /// empty mask) and read back by Cursor.
        /// </summary>
        public static Cursor GetCursor(Bitmap bitmap, int x, int y)
        {
            int width = bitmap.Width, height = bitmap.Height;
            int maskStride = ((width + 31) / 32) * 4;
            int imageSize = 40 + width * height * 4 + maskStride * height;
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write((short)0); w.Write((short)2); w.Write((short)1);
            w.Write((byte)(width >= 256 ? 0 : width)); w.Write((byte)(height >= 256 ? 0 : height));
            w.Write((byte)0); w.Write((byte)0);
            w.Write((short)x); w.Write((short)y);
            w.Write(imageSize); w.Write(22);
            w.Write(40); w.Write(width); w.Write(height * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(width * height * 4 + maskStride * height); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            for (int row = height - 1; row >= 0; row--)
            {
                for (int col = 0; col < width; col++)
                {
                    w.Write(bitmap.GetPixel(col, row).ToArgb());
                }
            }
            w.Write(new byte[maskStride * height]);
            w.Flush();
            stream.Position = 0;
            return new Cursor(stream);
        }
    }
}
