using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace DalbedexUtility
{
    /// <summary>
    /// Conversions between WinForms (GDI+) images and WPF images.
    /// </summary>
    public class WPFHelper
    {
        private static readonly object syncObj = new object();
        private static WPFHelper _instance;
        public static WPFHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new WPFHelper();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// A frozen BitmapImage with the bitmap's pixels (null for no bitmap), usable from any thread.
        /// </summary>
        public BitmapImage BitmapToBitmapImage(Bitmap bitmap)
        {
            if (bitmap == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Bmp);
                ms.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
