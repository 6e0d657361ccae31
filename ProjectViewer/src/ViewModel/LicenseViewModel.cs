/*
 * Workspace opened by the License command; it only sets its tab title.
 */
using System.Windows;

namespace ProjectViewer.ViewModel
{
    public class LicenseViewModel : WorkspaceViewModel
    {
        public LicenseViewModel()
            : base()
        {
            DisplayName = "License";
        }
    }
}
