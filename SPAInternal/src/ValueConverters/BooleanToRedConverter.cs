/*
 * Maps a bool to a brush for bindings: false gives red and true gives black. It works one way
 * only, since ConvertBack throws, and the value must be a boxed bool or the cast throws.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace SPAInternal.ValueConverters
{
    public class BooleanToRedConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value == false)
            {
                return Brushes.Red;
            }
            else
            {
                return Brushes.Black;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
