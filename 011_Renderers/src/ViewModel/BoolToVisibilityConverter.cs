using System;
using System.Windows;

namespace Renderers.ViewModel
{
    public class BoolToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The cast assumes a non-null bool; a null or non-bool value throws. The parameter
            // must be "True" or "False" and selects which value counts as visible.
            bool actual = (bool)value;
            bool visible = bool.Parse((string)parameter);

            // Returns the enum name as a string, not a Visibility value.
            if (actual == visible)
                return Visibility.Visible.ToString();
            else
                return Visibility.Collapsed.ToString();

        }

        public object ConvertBack(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
