namespace SPAInternal.ValueConverters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// This class converts an enum to a boolean and back again.
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        /// <summary>Convert the value from enum to boolean.</summary>
        /// <param name="value">The enum value.</param>
        /// <param name="targetType">The destination type.</param>
        /// <param name="parameter">The enum value to compare against.</param>
        /// <param name="culture">The culture to use.</param>
        /// <returns>True if the value equals the parameter.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws here. The parameter must be the enum value itself, because a
            // string parameter from XAML never equals an enum.
            return value.Equals(parameter);
        }

        /// <summary>Convert a value back from boolean to enum.</summary>
        /// <param name="value">The boolean value.</param>
        /// <param name="targetType">The destination type.</param>
        /// <param name="parameter">The enum value to return when the value is true.</param>
        /// <param name="culture">The culture to use.</param>
        /// <returns>The parameter when the value is true; otherwise Binding.DoNothing.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking returns DoNothing, so only the option button that becomes checked writes
            // its value to the source.
            return value.Equals(true) ? parameter : Binding.DoNothing;
        }
    }
}
