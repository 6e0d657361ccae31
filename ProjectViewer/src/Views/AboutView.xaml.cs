using System.Windows.Controls;

namespace ProjectViewer.Views
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : UserControl
    {
        /// <summary>
        /// Only loads the markup; all behaviour comes from the XAML and its bindings.
        /// </summary>
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
