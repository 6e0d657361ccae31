using System.Windows;
using ProjectViewer.ViewModel;

namespace ProjectViewer
{
    /// <summary>
    /// Starts the viewer: a project file named on the command line is opened at once, otherwise
    /// the window opens empty.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            MainViewModel viewModel = e.Args.Length > 0 ? new MainViewModel(e.Args[0]) : new MainViewModel();
            MainWindow window = new MainWindow();
            window.DataContext = viewModel;
            window.Show();
        }
    }
}
