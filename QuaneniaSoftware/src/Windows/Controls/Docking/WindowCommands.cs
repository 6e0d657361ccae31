using System.Windows.Input;
using QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
    /// <summary>
    /// Provides a set of window commands.
    /// </summary>
    public static class WindowCommands {
        // Private declarations
        private static RoutedUICommand fClose;
        private static RoutedUICommand fMaximize;
        private static RoutedUICommand fMinimize;
        private static RoutedUICommand fRestore;

        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>The close command.</value>
        public static RoutedUICommand Close {
            get {
                if (fClose == null)
                    fClose = new RoutedUICommand(SR.GetString(SRName.UICommandCloseWindowText), "Close", typeof(WindowControl));
                return fClose;
            }
        }
        
        /// <summary>
        /// Gets the maximize command.
        /// </summary>
        /// <value>The maximize command.</value>
        public static RoutedUICommand Maximize {
            get {
                if (fMaximize == null) 
                    fMaximize = new RoutedUICommand(SR.GetString(SRName.UICommandMaximizeWindowText), "Maximize", typeof(WindowControl));
                return fMaximize;
            }
        }
        
        /// <summary>
        /// Gets the minimize command.
        /// </summary>
        /// <value>The minimize command.</value>
        public static RoutedUICommand Minimize {
            get {
                if (fMinimize == null)
                    fMinimize = new RoutedUICommand(SR.GetString(SRName.UICommandMinimizeWindowText), "Minimize", typeof(WindowControl));
                return fMinimize;
            }
        }
        
        /// <summary>
        /// Gets the restore command.
        /// </summary>
        /// <value>The restore command.</value>
        public static RoutedUICommand Restore {
            get {
                if (fRestore == null)
                    fRestore = new RoutedUICommand(SR.GetString(SRName.UICommandRestoreWindowText), "Restore", typeof(WindowControl));
                return fRestore;
            }
        }
    }
}
