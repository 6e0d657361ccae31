using System.Windows;

namespace ProjectViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Only loads the markup; the DataContext is the MainViewModel that App sets.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
