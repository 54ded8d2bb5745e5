/*
 * Converts a bound bool to a WPF Visibility and back. True gives Visible and false gives Hidden,
 * which keeps the element's layout space. Only Visible converts back to true, so Hidden and
 * Collapsed both give false.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace QuaneRix.View.SubPages.SubControls
{
    [ValueConversion(typeof(Boolean), typeof(Visibility))]
    public class VisConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (Boolean)value ? Visibility.Visible : Visibility.Hidden;  
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (Visibility)value == Visibility.Visible;
        }
    }
}
