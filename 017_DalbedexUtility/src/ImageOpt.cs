using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalbedexUtility
{
    /// <summary>
    /// Image helpers: scaling a bitmap to a given size.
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
    }
}
