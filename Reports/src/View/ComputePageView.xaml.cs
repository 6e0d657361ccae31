/*
 * Code-behind that keeps two radio buttons in step with the WeightByColor flag of the
 * ComputePageViewModel's OverallScoreSetup. On load it copies the flag to the buttons, and either
 * button's Checked handler copies the state back to the setup.
 */
namespace Reports.View
{
    using System.Windows;
    using System.Windows.Controls;
    using SPAInternal.Objects;
    using Reports.ViewModel;

    /// <summary>
    /// Interaction logic for ComputePageView.xaml
    /// </summary>
    public partial class ComputePageView : UserControl
    {
        public ComputePageView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var pvm = DataContext as ComputePageViewModel;
            OverallScoreSetup osSettings = pvm.OverallScoreSetup;
            
            // Setting IsChecked here raises the Checked handler of whichever button becomes
            // checked, which writes the same value back.
            this.radioButtonScoreByColor.IsChecked = osSettings.WeightByColor;
            this.radioButtonScoreByPercentage.IsChecked = !osSettings.WeightByColor;
        }

        private void radioButtonScoreByColor_Checked(object sender, RoutedEventArgs e)
        {
            UpdateSettings();
        }

        private void UpdateSettings()
        {
            var pvm = DataContext as ComputePageViewModel;
            OverallScoreSetup osSettings = pvm.OverallScoreSetup;

            // Only the color button is read, so both handlers store true when it is checked and
            // false otherwise.
            osSettings.WeightByColor = this.radioButtonScoreByColor.IsChecked.Value;
        }

        private void radioButtonScoreByPercentage_Checked(object sender, RoutedEventArgs e)
        {
            UpdateSettings();
        }
    }
}
