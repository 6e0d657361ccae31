/*
 * Converts a bool to Visibility. The converter parameter is parsed as a bool and names the value
 * that shows the element: "True" shows it on true, "False" shows it on false, and any mismatch
 * collapses it.
 */
using System;
using System.Windows;

namespace Renderers.ViewModel
{
    public class BoolToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Unboxing requires a boxed bool; null or any other type throws.
            bool actual = (bool)value;
            bool visible = bool.Parse((string)parameter);

            // Returns a Visibility value.
            if (actual == visible)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;

        }

        public object ConvertBack(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
