using System.Windows.Controls;

namespace ProjectViewer.Views
{
    /// <summary>
    /// Interaction logic for ProjectDetailsView.xaml
    /// </summary>
    public partial class ProjectDetailsView : UserControl
    {
        /// <summary>
        /// Only loads the markup; all behaviour comes from the XAML and its bindings.
        /// </summary>
        public ProjectDetailsView()
        {
            InitializeComponent();
        }
    }
}
