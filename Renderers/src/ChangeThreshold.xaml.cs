/*
 * Dialog owned by the application's main window for picking a threshold mode: none, one value or
 * two values. Each radio handler swaps between a count-only text block and a range slider, and the
 * one-value mode hides the slider's lower thumb. OK sets DialogResult to true; the other button
 * closes without setting it, so callers should read a true result as confirmation.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using SPAInternal;


namespace Renderers
{
    public partial class ChangeThreshold : Window
    {
        public ChangeThreshold()
        {
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;
        }
        private void radioButtonNoThreshold_Checked(object sender, RoutedEventArgs e)
        {
            rangeSlider.Visibility = System.Windows.Visibility.Hidden;
            textBlockCountOnly.Visibility = System.Windows.Visibility.Visible;
        }

        private void radioButtonOneValue_Checked(object sender, RoutedEventArgs e)
        {
            textBlockCountOnly.Visibility = System.Windows.Visibility.Hidden;
            rangeSlider.Visibility = System.Windows.Visibility.Visible;
            // Only the lower thumb is collapsed, leaving one draggable value; the upper thumb
            // keeps whatever visibility it already had.
            rangeSlider.LowerSlider.Visibility = System.Windows.Visibility.Collapsed;
    }

        private void radioButtonTwoValues_Checked(object sender, RoutedEventArgs e)
        {
            textBlockCountOnly.Visibility = System.Windows.Visibility.Hidden;
            rangeSlider.Visibility = System.Windows.Visibility.Visible;
            // Both thumbs are set visible so that switching back from one-value mode brings back
            // the lower thumb it collapsed.
            rangeSlider.LowerSlider.Visibility = System.Windows.Visibility.Visible;
            rangeSlider.UpperSlider.Visibility = System.Windows.Visibility.Visible;
        }

        private void DragWindow(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Closes without setting DialogResult, so a modal caller does not get true.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
