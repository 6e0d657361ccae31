/*
 * Two-way WPF converter that negates a boolean in both directions, so a control can bind to the
 * opposite of a flag and write changes back.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace SPAInternal.ValueConverters
{
	public class InverseBooleanConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			bool result = false;
			// Works from the value's text, so "true" or "False" in any case is accepted. Any other
			// text throws TypeLoadException, and a null value throws before parsing.
			bool parseResult = Boolean.TryParse(value.ToString(), out result);
			if (parseResult)
			{
				return !result;
			}
			else
			{
				throw new TypeLoadException("value is not of type boolean");
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			bool result = false;
			bool parseResult = Boolean.TryParse(value.ToString(), out result);
			if (parseResult)
			{
				return !result;
			}
			else
			{
				throw new TypeLoadException("value is not of type boolean");
			}
		}

		#endregion
	}
}
