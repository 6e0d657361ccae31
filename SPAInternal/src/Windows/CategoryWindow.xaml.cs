/*
 * Dialog that asks for a category name through a CategoryNameViewModel. CategoryName reads and
 * writes the view model and returns an empty string when there is none. The view model becomes the
 * DataContext on load, and the text box is focused and selected so that typing replaces the
 * current name. Only OK sets DialogResult to true; the other button closes the dialog, so
 * ShowDialog returns false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SPAInternal.ViewModel;
using SPAInternal.Objects;

namespace SPAInternal.Windows
{
	/// <summary>
	/// Interaction logic for CategoryWindow.xaml
	/// </summary>
	public partial class CategoryWindow : Window
	{
		CategoryNameViewModel vm;
		public string CategoryName
        {
			get
            {
				if (vm != null)
                {
					return vm.CategoryName;
                }
				return "";
            }
			set
            {
				if (vm != null)
                {
					vm.CategoryName = value;
                }
            }
        }

		public CategoryWindow()
		{
			vm = new CategoryNameViewModel();
			Owner = Application.Current.MainWindow;

			InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			DataContext = vm;
			textBoxName.Focus();
			textBoxName.SelectAll();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
			Close();
		}

		/// <summary>
		/// DragMove only works while the left mouse button is down, so this handler belongs on a
		/// left-button press.
		/// </summary>
		public void DragWindow(object sender, MouseButtonEventArgs args)
		{
			DragMove();
		}
	}
}
