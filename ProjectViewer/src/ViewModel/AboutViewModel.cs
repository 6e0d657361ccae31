/*
 * Workspace opened by the About command; it only sets its tab title.
 */
using System.Windows;

namespace ProjectViewer.ViewModel
{
    public class AboutViewModel : WorkspaceViewModel
    {
        public AboutViewModel() : base()
        {
            DisplayName = "About";
        }
    }
}
