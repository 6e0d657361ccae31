/*
 * Maps a bool to a visibility name as a string: false gives Collapsed and true gives Visible.
 * ConvertBack throws, so bindings must be one-way, and a null or non-bool value throws at the
 * cast.
 */
using System;
using System.Windows.Data;

namespace SPAInternal.ValueConverters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value == false)
            {
                return "Collapsed";
            }
            else
            {
                return "Visible";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
