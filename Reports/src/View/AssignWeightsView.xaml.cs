using System.Windows.Controls;

namespace Reports.View
{
    /// <summary>
    /// Interaction logic for AssignWeightsView.xaml
    /// </summary>
    public partial class AssignWeightsView : UserControl
    {
        /// <summary>
        /// Code-behind for a view with an empty grid; it holds no logic.
        /// </summary>
        public AssignWeightsView()
        {
            InitializeComponent();
        }      
    }
}
