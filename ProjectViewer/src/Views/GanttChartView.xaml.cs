using System.Windows.Controls;

namespace ProjectViewer.Views
{
    /// <summary>
    /// Interaction logic for GanttChartView.xaml
    /// </summary>
    public partial class GanttChartView : UserControl
    {
        /// <summary>
        /// Only loads the markup; all behaviour comes from the XAML and its bindings.
        /// </summary>
        public GanttChartView()
        {
            InitializeComponent();
        }
    }
}
