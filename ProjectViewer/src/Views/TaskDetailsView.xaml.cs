using System.Windows.Controls;

namespace ProjectViewer.Views
{
    /// <summary>
    /// Interaction logic for TaskDetailsView.xaml
    /// </summary>
    public partial class TaskDetailsView : UserControl
    {
        /// <summary>
        /// Only loads the markup; all behaviour comes from the XAML and its bindings.
        /// </summary>
        public TaskDetailsView()
        {
            InitializeComponent();
        }
    }
}
