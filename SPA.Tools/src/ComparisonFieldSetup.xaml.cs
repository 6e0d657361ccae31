/*
 * A dialog window that builds a ComparisonFieldSetupViewModel and binds it as the DataContext once
 * the window has loaded. The OK button sets DialogResult to true before closing, while the other
 * button just closes the window.
 */
using SPA.Tools.Properties;
using SPA.Tools.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace SPA.Tools
{
    /// <summary>
    /// Interaction logic for ComparisonFieldSetup.xaml
    /// </summary>
    public partial class ComparisonFieldSetup : Window
    {
        ComparisonFieldSetupViewModel vm;
        public ComparisonFieldSetup()
        {
            // The owner is taken from the application's main window, so that main window must
            // already exist when this dialog is constructed.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            vm = new ComparisonFieldSetupViewModel();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = vm;
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false to the caller.
            Close();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, DialogResult can only be set when the window was opened with ShowDialog; the
            // caller then receives true.
            this.DialogResult = true;
            this.Close();
        }
    }
}
