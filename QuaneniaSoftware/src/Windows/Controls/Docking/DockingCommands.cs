/*
 * Holds the routed commands for the docking controls. Each static property builds its command the
 * first time it is read and caches it in a matching private static field, so every later caller
 * gets the same instance. Every command is registered under a name equal to its property name,
 * with DockSite as the owner type. All but ActivateWindow and DestroyWindow are RoutedUICommands
 * whose display text comes from SR.GetString. Four commands get a default keyboard gesture when
 * they are first built, and no call order is needed because each field is written only inside its
 * own getter.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking {
    using QuaneniaSoftware.Products.Docking;
    using System.Windows.Input;

    /// <summary>Provides static access to the commands and command inputbindings.</summary>
    public static class DockingCommands {
        /// <summary>
        /// Each backing field stays null until its property is first read, and null is what
        /// triggers creation. Setting one back to null would make the next read build a new
        /// command, distinct from any instance already used in bindings.
        /// </summary>
        private static System.Windows.Input.RoutedUICommand activateNextDocument;
        private static System.Windows.Input.RoutedUICommand activatePreviousDocument;
        private static System.Windows.Input.RoutedUICommand activatePrimaryDocument;
        /// <summary>
        /// Typed as a plain RoutedCommand because its getter builds a command with no display text.
        /// </summary>
        private static System.Windows.Input.RoutedCommand activateWindow;
        /// <summary>
        /// The field holds a RoutedUICommand, but the CloseWindow property exposes it only as
        /// RoutedCommand.
        /// </summary>
        private static System.Windows.Input.RoutedUICommand closeWindow;
        private static System.Windows.Input.RoutedUICommand closePrimaryDocument;
        private static System.Windows.Input.RoutedCommand destroyWindow;
        private static System.Windows.Input.RoutedUICommand makeDockable;
        private static System.Windows.Input.RoutedUICommand makeDocument;
        private static System.Windows.Input.RoutedUICommand makeFloating;
        private static System.Windows.Input.RoutedUICommand moveToNewHorizontalContainer;
        private static System.Windows.Input.RoutedUICommand moveToNewVerticalContainer;
        private static System.Windows.Input.RoutedUICommand moveToNextContainer;
        private static System.Windows.Input.RoutedUICommand moveToPreviousContainer;
        private static System.Windows.Input.RoutedUICommand openDocumentsMenu;
        private static System.Windows.Input.RoutedUICommand openOptionsMenu;
        private static System.Windows.Input.RoutedUICommand openWindow;
        private static System.Windows.Input.RoutedUICommand toggleWindowAutoHideState;

        /// <summary>Gets the ActivateNextDocument command.</summary>
        public static System.Windows.Input.RoutedUICommand ActivateNextDocument { get {
            // Creation and gesture registration share one null-guarded block, so repeated reads
            // never append a second Ctrl+F6 entry to InputGestures.
            if (activateNextDocument == null) {
                // The localized text is fetched once, here. Later changes in what SR.GetString
                // returns do not reach a command that was already built.
                activateNextDocument = new RoutedUICommand(SR.GetString(SRName.UICommandActivateNextDocumentText), "ActivateNextDocument", typeof(DockSite));
                // Ctrl+F6 is the default gesture. ActivatePreviousDocument uses the same key with
                // Shift added, so the two gestures stay distinct.
                activateNextDocument.InputGestures.Add(new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F6, System.Windows.Input.ModifierKeys.Control));
            }
            return activateNextDocument;
        } }
        /// <summary>Gets the ActivatePreviousDocument command.</summary>
        public static System.Windows.Input.RoutedUICommand ActivatePreviousDocument { get {
            if (activatePreviousDocument == null) {
                // Same construction as ActivateNextDocument. Only the text key and the command
                // name differ.
                activatePreviousDocument = new RoutedUICommand(SR.GetString(SRName.UICommandActivatePreviousDocumentText), "ActivatePreviousDocument", typeof(DockSite));
                // The modifiers are OR-ed flags, so this gesture is Ctrl+Shift+F6.
                activatePreviousDocument.InputGestures.Add(new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F6, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift));
            }
            return activatePreviousDocument;
        } }
        /// <summary>Gets the ActivatePrimaryDocument command.</summary>
        public static System.Windows.Input.RoutedUICommand ActivatePrimaryDocument { get {
            if (activatePrimaryDocument == null) {
                activatePrimaryDocument = new RoutedUICommand(SR.GetString(SRName.UICommandActivatePrimaryDocumentText), "ActivatePrimaryDocument", typeof(DockSite));
                // The single-argument KeyGesture constructor binds Escape with no modifier keys.
                activatePrimaryDocument.InputGestures.Add(new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Escape));
            }
            return activatePrimaryDocument;
        } }
        /// <summary>Gets the ActivateWindow command.</summary>
        public static System.Windows.Input.RoutedCommand ActivateWindow { get {
            if (activateWindow == null)
                activateWindow = new RoutedCommand("ActivateWindow", typeof(DockSite));
            return activateWindow;
        } }
        /// <summary>Gets the ClosePrimaryDocument command.</summary>
        public static System.Windows.Input.RoutedUICommand ClosePrimaryDocument { get {
            if (closePrimaryDocument == null) {
                // Text comes from the ClosePrimaryDocument resource, which is separate from the
                // CloseWindow text.
                closePrimaryDocument = new RoutedUICommand(SR.GetString(SRName.UICommandClosePrimaryDocumentText), "ClosePrimaryDocument", typeof(DockSite));
                // Ctrl+F4 is the default gesture for closing the primary document. CloseWindow
                // below has no gesture of its own.
                closePrimaryDocument.InputGestures.Add(new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F4, System.Windows.Input.ModifierKeys.Control));
            }
            return closePrimaryDocument;
        } }
        /// <summary>Gets the CloseWindow command.</summary>
        public static System.Windows.Input.RoutedCommand CloseWindow { get {
            if (closeWindow == null)
                closeWindow = new RoutedUICommand(SR.GetString(SRName.UICommandCloseWindowText), "CloseWindow", typeof(DockSite));
            return closeWindow;
        } }
        /// <summary>Gets the DestroyWindow command.</summary>
        public static System.Windows.Input.RoutedCommand DestroyWindow { get {
            if (destroyWindow == null)
                destroyWindow = new RoutedCommand("DestroyWindow", typeof(DockSite));
            return destroyWindow;
        } }
        /// <summary>Gets the MakeDockable command.</summary>
        public static System.Windows.Input.RoutedUICommand MakeDockable { get {
            if (makeDockable == null)
                makeDockable = new RoutedUICommand(SR.GetString(SRName.UICommandMakeDockableWindowText), "MakeDockable", typeof(DockSite));
            return makeDockable;
        } }
        /// <summary>Gets the MakeDocument command.</summary>
        public static System.Windows.Input.RoutedUICommand MakeDocument { get {
            if (makeDocument == null)
                makeDocument = new RoutedUICommand(SR.GetString(SRName.UICommandMakeDocumentWindowText), "MakeDocument", typeof(DockSite));
            return makeDocument;
        } }
        /// <summary>Gets the MakeFloating command.</summary>
        public static System.Windows.Input.RoutedUICommand MakeFloating { get {
            if (makeFloating == null)
                makeFloating = new RoutedUICommand(SR.GetString(SRName.UICommandMakeFloatingWindowText), "MakeFloating", typeof(DockSite));
            return makeFloating;
        } }
        /// <summary>Gets the MoveToNewHorizontalContainer command.</summary>
        public static System.Windows.Input.RoutedCommand MoveToNewHorizontalContainer { get {
            if (moveToNewHorizontalContainer == null)
                moveToNewHorizontalContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToNewHorizontalContainerText), "MoveToNewHorizontalContainer", typeof(DockSite));
            return moveToNewHorizontalContainer;
        } }
        /// <summary>Gets the MoveToNewVerticalContainer command.</summary>
        public static System.Windows.Input.RoutedCommand MoveToNewVerticalContainer { get {
            if (moveToNewVerticalContainer == null)
                moveToNewVerticalContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToNewVerticalContainerText), "MoveToNewVerticalContainer", typeof(DockSite));
            return moveToNewVerticalContainer;
        } }
        /// <summary>Gets the MoveToNextContainer command.</summary>
        public static System.Windows.Input.RoutedCommand MoveToNextContainer { get {
            if (moveToNextContainer == null)
                moveToNextContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToNextContainerText), "MoveToNextContainer", typeof(DockSite));
            return moveToNextContainer;
        } }
        /// <summary>Gets the MoveToPreviousContainer command.</summary>
        public static System.Windows.Input.RoutedCommand MoveToPreviousContainer { get {
            if (moveToPreviousContainer == null)
                moveToPreviousContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToPreviousContainerText), "MoveToPreviousContainer", typeof(DockSite));
            return moveToPreviousContainer;
        } }
        /// <summary>Gets the OpenDocumentsMenu command.</summary>
        public static System.Windows.Input.RoutedCommand OpenDocumentsMenu { get {
            if (openDocumentsMenu == null)
                openDocumentsMenu = new RoutedUICommand(SR.GetString(SRName.UICommandOpenDocumentsMenuText), "OpenDocumentsMenu", typeof(DockSite));
            return openDocumentsMenu;
        } }
        /// <summary>Gets the OpenOptionsMenu command.</summary>
        public static System.Windows.Input.RoutedCommand OpenOptionsMenu { get {
            if (openOptionsMenu == null)
                openOptionsMenu = new RoutedUICommand(SR.GetString(SRName.UICommandOpenOptionsMenuText), "OpenOptionsMenu", typeof(DockSite));
            return openOptionsMenu;
        } }
        /// <summary>Gets the OpenWindow command.</summary>
        public static System.Windows.Input.RoutedCommand OpenWindow { get {
            if (openWindow == null)
                openWindow = new RoutedUICommand(SR.GetString(SRName.UICommandOpenWindowText), "OpenWindow", typeof(DockSite));
            return openWindow;
        } }
        /// <summary>Gets the ToggleWindowAutoHideState command.</summary>
        public static System.Windows.Input.RoutedUICommand ToggleWindowAutoHideState { get {
            if (toggleWindowAutoHideState == null)
                toggleWindowAutoHideState = new RoutedUICommand(SR.GetString(SRName.UICommandToggleWindowAutoHideStateText), "ToggleWindowAutoHideState", typeof(DockSite));
            return toggleWindowAutoHideState;
        } }
    } // DockingCommands
} // QuaneniaSoftware.Windows.Controls.Docking
