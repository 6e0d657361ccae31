using System.Windows.Controls;

namespace Reports
{
    /// <summary>
    /// Shows the overall score wizard's current page, its view chosen by the type of the page's
    /// view model, with the Back, Next and Cancel buttons. The wizard comes in as DataContext.
    /// </summary>
    public partial class OverallScorePicker : UserControl
    {
        public OverallScorePicker()
        {
            InitializeComponent();
        }
    }
}
