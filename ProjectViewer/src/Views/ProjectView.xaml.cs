using System.Windows.Controls;

namespace ProjectViewer.Views
{
    /// <summary>
    /// Interaction logic for ProjectView.xaml
    /// </summary>
    public partial class ProjectView : UserControl
    {
        /// <summary>
        /// Only loads the markup; all behaviour comes from the XAML and its bindings.
        /// </summary>
        public ProjectView()
        {
            InitializeComponent();
        }
    }
}
