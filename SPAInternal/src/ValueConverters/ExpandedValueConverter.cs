/*
 * One-way WPF converter that turns an expanded flag into button text: false shows "More" and true
 * shows "Hide".
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace SPAInternal.ValueConverters
{
	public class ExpandedValueConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Parses the value's text, so either a bool or a string like "True" works; a null or
			// non-boolean value throws.
			bool expanded = Boolean.Parse(value.ToString());
			if (!expanded)
			{
				return "More";
			}
			else
			{
				return "Hide";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
