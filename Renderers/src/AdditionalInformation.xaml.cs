using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Renderers.ViewModel;

namespace Renderers
{
    public partial class AdditionalInformation : Window
    {
        private AdditionalInformationViewModel vm;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalInformation" /> class.
        /// </summary>
        /// <param name="additionalInfo">The additional info.</param>
        public AdditionalInformation(string additionalInfo, string additionalInfoMatrix)
        {
            this.vm = new AdditionalInformationViewModel(additionalInfo, additionalInfoMatrix);
            this.InitializeComponent();

            // CenterOwner in the XAML centres this window over the main window only when Owner is
            // set before it is shown.
            Owner = Application.Current.MainWindow;
            DataContext = vm;
        }

        /// <summary>
        /// Drags the window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            // With no title bar this is the only way to move the window; DragMove needs the left
            // button down, as MouseLeftButtonDown ensures.
            DragMove();
        }
        
        /// <summary>
        /// Handles the Click event of the Button control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
