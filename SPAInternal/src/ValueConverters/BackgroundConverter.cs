/*
 * Gives list view rows alternating backgrounds by finding each row's position in its ListView.
 */
namespace SPAInternal.ValueConverters
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Media;

	public class BackgroundConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			ListViewItem item = (ListViewItem)value;
			ListView view = ItemsControl.ItemsControlFromItemContainer(item) as ListView;
			// Value must be the ListViewItem container itself. Even indexes (0, 2, …) get
			// WhiteSmoke and odd ones White. ConvertBack throws, so bind one-way.
			int index = view.ItemContainerGenerator.IndexFromContainer(item);

			if (0 == index % 2)
			{
				return Brushes.WhiteSmoke;
			}
			return Brushes.White;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
