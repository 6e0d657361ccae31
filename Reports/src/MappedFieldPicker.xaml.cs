/*
 * Dialog bound to a MappedFieldPickerViewModel that presets the mapped field to "LOE" once the
 * window loads. OK closes it with DialogResult true, the other button closes it without a result,
 * and a mouse handler lets the user drag the window.
 */
using System.Windows;
using System.Windows.Input;
using Reports.ViewModel;

namespace Reports
{
    /// <summary>
    /// Interaction logic for MappedFieldPicker.xaml
    /// </summary>
    public partial class MappedFieldPicker : Window
    {
        private MappedFieldPickerViewModel vm;

        public MappedFieldPicker()
        {
            vm = new MappedFieldPickerViewModel();
            InitializeComponent();

            this.DataContext = vm;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            vm.MappedField = "LOE";
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            Close();
        }

        private void DragWindow(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is left unset, so a ShowDialog call on this window returns false.
            Close();
        }
    }
}
