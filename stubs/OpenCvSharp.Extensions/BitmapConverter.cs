// Stand-in for OpenCvSharp4.Extensions (not served): only Mat.ToBitmap, which VeldaVo calls. The
// frame goes through OpenCV's own BMP encoder and is read back by System.Drawing.
using System.Drawing;
using System.IO;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Bitmap ToBitmap(this Mat src)
        {
            Cv2.ImEncode(".bmp", src, out byte[] data);
            using (var stream = new MemoryStream(data))
            using (var image = new Bitmap(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
