using System.Windows;
using SPAInternal;

namespace ProjectAnalyzer
{
    /// <summary>
    /// Starts the analyser: the licence first, then the plugins, then the main window.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Without a valid key the program closes before anything is loaded.
            if (!SPAInternal.KeyManager.AllowRun())
            {
                Shutdown();
                return;
            }

            // Loads every plugin of the Plugins folder once; the managers read them from here.
            SPAPluginLoader pluginLoader = SPAPluginLoader.Instance;

            MainWindow window = new MainWindow();
            MainWindow = window;
            window.Show();
        }
    }
}
