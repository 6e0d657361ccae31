/*
 * Binding converter that shortens text from the left to fit a width given as the converter
 * parameter, dropping one character at a time after a leading "..." until the measured width fits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;


namespace Renderers.ViewModel
{
    public class LeftEllipsisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter must be a numeric string; a missing or non-numeric parameter makes
            // Parse throw.
            double width = double.Parse(parameter as string);
            TextBlock tb = new TextBlock();
            tb.Text = "..." + (string)value;

            double origwidth = measure(tb.Text);

            // Each pass drops the first character after the ellipsis, so "...abcdef" becomes
            // "...bcdef"; the length check stops at an ellipsis plus one character.
            while (origwidth > width && tb.Text.Length >= 5)
            {
                tb.Text = "..." + tb.Text.Substring(4);

                // If dropping a character leaves the width unchanged, the loop throws rather than
                // continuing.
                if (measure(tb.Text) == origwidth)
                    throw new Exception("Dreadful");

                origwidth = measure(tb.Text);
            }

            return tb.Text;
        }

        private double measure(string s)
        {
            // Width is measured in Verdana at size 10 with en-US culture, not in the bound
            // control's font.
            FormattedText formattedText = new FormattedText(
                s, System.Globalization.CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight,
                new Typeface("Verdana"), 10, Brushes.Black);
            return formattedText.Width;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
