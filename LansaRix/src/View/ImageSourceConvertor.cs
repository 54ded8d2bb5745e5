/*
 * Converts image path strings into bitmaps for WPF bindings. ImageSourceConvertor hands the string
 * straight to a BitmapImage as a URI. ImageSourceToMemoryConvertor loads pack resources by URI but
 * reads local files fully into memory, so the returned bitmap keeps no handle on the file. Both
 * return null for a null value, and both ConvertBack methods return the bitmap's UriSource as a
 * string.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.IO;
using System.Windows.Media.Imaging;
using DalbedexUtility.CoreHelper;


namespace LansaRix.View
{
    [ValueConversion(typeof(string), typeof(BitmapImage))]
    public class ImageSourceConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            return new BitmapImage(new Uri((string)value, UriKind.RelativeOrAbsolute));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((BitmapImage)value)?.UriSource.ToString();
        }
    }

    [ValueConversion(typeof(string), typeof(BitmapImage))]
    public class ImageSourceToMemoryConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            else if ((value as string).Contains("pack://application:,,,"))
            {
                return new BitmapImage(new Uri((string)value, UriKind.RelativeOrAbsolute));
            }
            else
            {
                // A missing file, or one that FileHelper.FileIsUsed reports as in use, yields null
                // instead of an attempt to read it.
                if (!File.Exists((string)value) || FileHelper.FileIsUsed((string)value)) return null;

                BitmapImage image = new BitmapImage();

                using (MemoryStream memoryStream = new MemoryStream(File.ReadAllBytes((string)value)))
                {
                    image = new BitmapImage();
                    image.DecodePixelHeight = 100;
                    image.BeginInit();
                    // OnLoad decodes the whole stream during EndInit, so the memory stream can be
                    // disposed when the using block ends; Freeze then makes the bitmap read-only
                    // and usable from other threads.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = memoryStream;
                    image.EndInit();
                    image.Freeze();
                }

                return image;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((BitmapImage)value)?.UriSource.ToString();
        }
    }
}
