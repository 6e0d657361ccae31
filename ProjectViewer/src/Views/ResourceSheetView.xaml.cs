using System.Windows.Controls;

namespace ProjectViewer.Views
{
    /// <summary>
    /// Interaction logic for ResourceSheetView.xaml
    /// </summary>
    public partial class ResourceSheetView : UserControl
    {
        /// <summary>
        /// Only loads the markup; all behaviour comes from the XAML and its bindings.
        /// </summary>
        public ResourceSheetView()
        {
            InitializeComponent();
        }
    }
}
