/*
 * Shows a dialog bound to the passed view model in which each checkbox toggles its Uid in or out
 * of SelectedReportIds; the button closes it with a true DialogResult so the owner can read the
 * collected ids after ShowDialog returns.
 */
using Renderers.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Renderers
{
    /// <summary>
    /// Interaction logic for AddCriteriaWindow.xaml
    /// </summary>
    public partial class AddCriteriaWindow : Window
    {
        public AddCriteriaWindow(GASPReportViewModel vm)
        {
            this.vm = vm;
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            SelectedReportIds = new System.Collections.Generic.List<string>();
            DataContext = vm;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            // One handler serves both the checked and the unchecked events, so the current
            // IsChecked state decides whether the Uid is added or removed.
            if (cb.IsChecked == true)
            {
                SelectedReportIds.Add(cb.Uid);
            }
            else
            {
                SelectedReportIds.Remove(cb.Uid);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        public System.Collections.Generic.List<string> SelectedReportIds { get; set; }
        private GASPReportViewModel vm;
    }
}
