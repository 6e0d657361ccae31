/*
 * Keeps the view model's OverallScoreSetup.DisplayNormalized in step with two radio buttons:
 * loading sets the buttons from it, and checking either button writes it back.
 */
using SPAInternal.Objects;
using Reports.ViewModel;

namespace Reports.View {
	public partial class DisplayPageView {
        public DisplayPageView() {
			InitializeComponent();
		}

		private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
			DisplayPageViewModel vm = DataContext as DisplayPageViewModel;
			OverallScoreSetup overallScoreSetup = vm.OverallScoreSetup;
			// Setting IsChecked to true raises Checked, so UpdateSettings runs here and stores the
			// value just read.
			radioButtonDisplayNormalized.IsChecked = overallScoreSetup.DisplayNormalized;
			radioButtonRawScore.IsChecked = !overallScoreSetup.DisplayNormalized;
		}

		private void radioButtonDisplayNormalized_Checked(object sender, System.Windows.RoutedEventArgs e) {
			UpdateSettings();
		}

		private void radioButtonRawScore_Checked(object sender, System.Windows.RoutedEventArgs e) {
			UpdateSettings();
		}

		/// <summary>
		/// Both handlers land here; the stored value follows the normalized button alone.
		/// </summary>
		private void UpdateSettings() {
			DisplayPageViewModel vm = DataContext as DisplayPageViewModel;
			OverallScoreSetup overallScoreSetup = vm.OverallScoreSetup;
			overallScoreSetup.DisplayNormalized = radioButtonDisplayNormalized.IsChecked.Value;
		}
    }
}
