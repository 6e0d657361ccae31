/*
 * Turns a bound task view model into one of its custom field values, chosen by Index, for display;
 * a null input gives null, and any other input without custom fields gives an empty string.
 */
using System;
using System.Windows.Data;
using ProjectViewer.ViewModel;

namespace ProjectViewer.Converter
{
	public class IndexConverter : IValueConverter
	{
		public int Index { get; set; }

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
				return null;

			var task = value as TaskViewModel;
			if (task != null && task.CustomFields.Count > 0)
				return task.CustomFields[this.Index];
			else
				return string.Empty;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
