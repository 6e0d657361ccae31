/*
 * WPF converter that ignores its input and always returns a green brush. Conversion back is not
 * supported.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Drawing;


namespace SPAInternal.ValueConverters
{
	public class ScorecardColorValueConverter : IValueConverter
    {
		#region IValueConverter Members

		/// <summary>
		/// Value, parameter and culture are all unused, so every binding gets the same colour.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// This is a WPF Media brush, not a System.Drawing brush.
			return System.Windows.Media.Brushes.Green;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
