using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace DalbedexUtility
{
    /// <summary>
    /// Image helpers: scaling a bitmap to a given size, reading an image file, rounding corners.
    /// </summary>
    public class ImageOpt
    {
        /// <summary>
        /// A new bitmap of width x height holding the source stretched to fill it.
        /// </summary>
        public static Bitmap ResizeBitmap(Bitmap bmp, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, width, height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return result;
        }

        public static Bitmap Resize(Bitmap bmp, int width, int height)
        {
            return ResizeBitmap(bmp, width, height);
        }

        /// <summary>
        /// The image of a file, read into memory so the file is not held open.
        /// </summary>
        public static Bitmap ReadImgFile(string path)
        {
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
            using (Bitmap bit = new Bitmap(ms))
            {
                return new Bitmap(bit);
            }
        }

        /// <summary>
        /// A copy of the bitmap whose corners outside arcs of the given radius are transparent.
        /// </summary>
        public static Image CreateCornerImg(Bitmap bmp, int radius)
        {
            Bitmap result = new Bitmap(bmp.Width, bmp.Height);
            int d = System.Math.Max(1, radius * 2);
            using (Graphics g = Graphics.FromImage(result))
            using (GraphicsPath path = new GraphicsPath())
            using (TextureBrush brush = new TextureBrush(bmp))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(bmp.Width - d - 1, 0, d, d, 270, 90);
                path.AddArc(bmp.Width - d - 1, bmp.Height - d - 1, d, d, 0, 90);
                path.AddArc(0, bmp.Height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                g.FillPath(brush, path);
            }
            return result;
        }
    }
}
