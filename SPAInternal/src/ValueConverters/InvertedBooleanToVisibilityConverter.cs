/*
 * Opposite of BooleanToVisibilityConverter: false gives the string Visible and true gives
 * Collapsed. The value must be a boxed bool, since the cast throws otherwise, and ConvertBack
 * throws, so use it only in one-way bindings.
 */
using System;
using System.Windows.Data;

namespace SPAInternal.ValueConverters
{
    public class InvertedBooleanToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value == false)
            {
                return "Visible";
            }
            else
            {
                return "Collapsed";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
