/*
 * Exposes DockSite settings as CLR wrappers over dependency properties, plus static helpers that
 * store per-state control sizes, the owning dock site and a unique ID on any DependencyObject.
 * Sizes live in one slot per DockingWindowState and a shared ControlSizeProperty slot:
 * SetControlSizeForState writes both, and GetControlSizeForState reads the state slot, then the
 * shared slot, then the owning DockSite's DefaultControlSize, then 200 by 200. Keyboard focus
 * changes set ActiveWindow, and OnActiveWindowChanged turns that into deactivated and activated
 * routed events. FindDropTarget moves a source through ResolveDockTarget, wrapped in a
 * DockHostRegistry pass and a reapplication of tool window states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Switching;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Docking {
    /// <summary>
    /// Represents a user interface host for the docking framework.
    /// </summary>
    public partial class DockSite : Control, IDockTarget {
        /// <summary>
        /// Like the other wrappers in this file, this one only forwards to GetValue and SetValue,
        /// so styles, bindings and default metadata supply the value. The getter casts straight to
        /// bool, so the property must never hold null.
        /// </summary>
        public bool CanToolWindowsAttach {
            get {
                return ((bool)(this.GetValue(CanToolWindowsAttachProperty)));
            }
            set {
                this.SetValue(CanToolWindowsAttachProperty, value);
            }
        }
        
        public bool CanToolWindowsAutoHide {
            get {
                return ((bool)(this.GetValue(CanToolWindowsAutoHideProperty)));
            }
            set {
                this.SetValue(CanToolWindowsAutoHideProperty, value);
            }
        }
        
        public bool CanToolWindowsBecomeDocuments {
            get {
                return ((bool)(this.GetValue(CanToolWindowsBecomeDocumentsProperty)));
            }
            set {
                this.SetValue(CanToolWindowsBecomeDocumentsProperty, value);
            }
        }
        
        public bool CanToolWindowsClose {
            get {
                return ((bool)(this.GetValue(CanToolWindowsCloseProperty)));
            }
            set {
                this.SetValue(CanToolWindowsCloseProperty, value);
            }
        }
        
        public bool CanToolWindowsDockBottom {
            get {
                return ((bool)(this.GetValue(CanToolWindowsDockBottomProperty)));
            }
            set {
                this.SetValue(CanToolWindowsDockBottomProperty, value);
            }
        }
        
        public bool CanToolWindowsDockLeft {
            get {
                return ((bool)(this.GetValue(CanToolWindowsDockLeftProperty)));
            }
            set {
                this.SetValue(CanToolWindowsDockLeftProperty, value);
            }
        }
        
        public bool CanToolWindowsDockRight {
            get {
                return ((bool)(this.GetValue(CanToolWindowsDockRightProperty)));
            }
            set {
                this.SetValue(CanToolWindowsDockRightProperty, value);
            }
        }
        
        public bool CanToolWindowsDockTop {
            get {
                return ((bool)(this.GetValue(CanToolWindowsDockTopProperty)));
            }
            set {
                this.SetValue(CanToolWindowsDockTopProperty, value);
            }
        }
        
        public bool CanToolWindowsDrag {
            get {
                return ((bool)(this.GetValue(CanToolWindowsDragProperty)));
            }
            set {
                this.SetValue(CanToolWindowsDragProperty, value);
            }
        }
        
        public bool CanToolWindowsRaft {
            get {
                return ((bool)(this.GetValue(CanToolWindowsRaftProperty)));
            }
            set {
                this.SetValue(CanToolWindowsRaftProperty, value);
            }
        }

        public bool CanToolWindowTabsDrag {
            get {
                return ((bool)(this.GetValue(CanToolWindowTabsDragProperty)));
            }
            set {
                this.SetValue(CanToolWindowTabsDragProperty, value);
            }
        }

        public bool CanToolWindowTabsToggleStateOnDoubleClick {
            get {
                return ((bool)(this.GetValue(CanToolWindowTabsToggleStateOnDoubleClickProperty)));
            }
            set {
                this.SetValue(CanToolWindowTabsToggleStateOnDoubleClickProperty, value);
            }
        }
        
        /// <summary>
        /// Does nothing unless autoHideManager is a StandardMdiHost, so the call is a silent no-op
        /// in any other layout. TileDocumentsHorizontally and TileDocumentsVertically follow the
        /// same pattern.
        /// </summary>
        public void CascadeDocuments() {
            StandardMdiHost mdiHost = this.autoHideManager as StandardMdiHost;
            if (mdiHost != null)
                mdiHost.Cascade();
        }
        
        public bool ClosePerContainer {
            get {
                return ((bool)(this.GetValue(ClosePerContainerProperty)));
            }
            set {
                this.SetValue(ClosePerContainerProperty, value);
            }
        }
        
        /// <summary>
        /// Content, ContentTemplate and ContentTemplateSelector are stored as plain dependency
        /// values here. Content is returned as object with no cast, so any value, including null,
        /// round-trips unchanged.
        /// </summary>
        public object Content {
            get {
                return this.GetValue(ContentProperty);
            }
            set {
                this.SetValue(ContentProperty, value);
            }
        }
        
        public DataTemplate ContentTemplate {
            get {
                return ((DataTemplate)(this.GetValue(ContentTemplateProperty)));
            }
            set {
                this.SetValue(ContentTemplateProperty, value);
            }
        }
        
        public DataTemplateSelector ContentTemplateSelector {
            get {
                return ((DataTemplateSelector)(this.GetValue(ContentTemplateSelectorProperty)));
            }
            set {
                this.SetValue(ContentTemplateSelectorProperty, value);
            }
        }

        /// <summary>
        /// Gets the control size for the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> from which the control size is to be retrieved.</param>
        /// <returns>The control size for the specified <see cref="DependencyObject"/>.</returns>
        public static Size GetControlSize(DependencyObject obj) {
            // Uses the window's current state to choose which per-state size slot to read, so the
            // same object can report different sizes as it moves between docked, floating,
            // document and auto-hide.
            return DockSite.GetControlSizeForState(obj, DockingWindow.GetState(obj));
        }

        /// <summary>
        /// Sets the control size for the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> on which to set the control size.</param>
        /// <param name="value">The control size.</param>
        public static void SetControlSize(DependencyObject obj, Size value) {
            // Writes both the slot for the object's current state and the shared
            // ControlSizeProperty slot. A zero size or a DockItem target is ignored, as described
            // in SetControlSizeForState.
            DockSite.SetControlSizeForState(obj, value, DockingWindow.GetState(obj));
        }
        
        /// <summary>
        /// Returns at once when either side is a DockItem, which keeps sizes off DockItem the same
        /// way SetControlSizeForState does.
        /// </summary>
        public static void CopyControlSize(DependencyObject source, DependencyObject target) {
            if (source is DockItem)
                return;
            if (target is DockItem)
                return;
            
            // Each of the five slots is copied only when the source value is non-zero, so a slot
            // the source never set does not wipe a size the target already has. For example, a
            // source with only DefaultSizeProperty set to 300 by 150 changes just that slot on the
            // target.
            Size controlSize = (Size)source.GetValue(FocusedWindowProperty);
            if (!DockingHelper.IsZeroSize(controlSize))
                target.SetValue(FocusedWindowProperty, controlSize);
            
            controlSize = (Size)source.GetValue(DefaultSizeProperty);
            if (!DockingHelper.IsZeroSize(controlSize))
                target.SetValue(DefaultSizeProperty, controlSize);
            
            controlSize = (Size)source.GetValue(AutoHideRaftingProperty);
            if (!DockingHelper.IsZeroSize(controlSize))
                target.SetValue(AutoHideRaftingProperty, controlSize);
            
            controlSize = (Size)source.GetValue(DockSiteInternalProperty);
            if (!DockingHelper.IsZeroSize(controlSize))
                target.SetValue(DockSiteInternalProperty, controlSize);
            
            // The shared ControlSizeProperty slot is copied last and independently of the
            // per-state slots, so the target keeps the same fallback size the source would report.
            controlSize = (Size)source.GetValue(ControlSizeProperty);
            if (!DockingHelper.IsZeroSize(controlSize))
                target.SetValue(ControlSizeProperty, controlSize);
        }

        /// <summary>
        /// Gets the control size for the specified <see cref="DependencyObject"/> and <see cref="DockingWindowState"/>.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> on which to get the control size.</param>
        /// <param name="state">The <see cref="DockingWindowState"/> from which the control size is to be retrieved.</param>
        /// <returns>The control size for the specified <see cref="DependencyObject"/> and <see cref="DockingWindowState"/>.</returns>
        public static Size GetControlSizeForState(DependencyObject obj, DockingWindowState state) {
            if (obj == null)
                throw new ArgumentNullException("obj");

            // Starts as a zero size, so any state not listed below skips the per-state lookup and
            // goes straight to the ControlSizeProperty fallback.
            Size result = new Size();
            // Undocked and Floating share one slot, FocusedWindowProperty, so a size set while
            // floating is also the size reported while undocked.
            if ((state == DockingWindowState.Undocked) || (state == DockingWindowState.Floating))
                result = (Size)obj.GetValue(FocusedWindowProperty);
            else if (state == DockingWindowState.Docked)
                result = (Size)obj.GetValue(DefaultSizeProperty);
            else if (state == DockingWindowState.Document)
                result = (Size)obj.GetValue(DockSiteInternalProperty);
            else if (state == DockingWindowState.AutoHide)
                result = (Size)obj.GetValue(AutoHideRaftingProperty);

            // First fallback: a state slot that was never set, being zero, yields to the shared
            // slot, which SetControlSizeForState updates on every successful set. Example: state
            // Docked with DefaultSizeProperty unset and ControlSizeProperty at 250 by 400 returns
            // 250 by 400.
            if (DockingHelper.IsZeroSize(result))
                result = (Size)obj.GetValue(ControlSizeProperty);

            // GetDockSite cannot throw here because obj was already checked for null above.
            DockSite dockSite = DockSite.GetDockSite(obj);
            if (!DockingHelper.IsZeroSize(result))
                return result;
            // Second fallback: with both slots zero, the owning DockSite's DefaultControlSize is
            // used. Without a dock site the result is the fixed 200 by 200.
            if (dockSite != null)
                return dockSite.DefaultControlSize;
            return new Size(200, 200);
        }

        /// <summary>
        /// Sets the control size on a <see cref="DependencyObject"/> for a <see cref="DockingWindowState"/>.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> on which to set the control size.</param>
        /// <param name="value">The control size.</param>
        /// <param name="state">The <see cref="DockingWindowState"/> for which to set the control size.</param>
        public static void SetControlSizeForState(DependencyObject obj, Size value, DockingWindowState state) {
            if (obj == null)
                throw new ArgumentNullException("obj");
            // DockItem objects and zero sizes are ignored without error, so callers can pass an
            // unmeasured size without clearing a stored one.
            if (obj is DockItem)
                return;
            if (DockingHelper.IsZeroSize(value))
                return;
            
            if ((state == DockingWindowState.Undocked) || (state == DockingWindowState.Floating))
                obj.SetValue(FocusedWindowProperty, value);
            else if (state == DockingWindowState.Docked)
                obj.SetValue(DefaultSizeProperty, value);
            else if (state == DockingWindowState.Document)
                obj.SetValue(DockSiteInternalProperty, value);
            else if (state == DockingWindowState.AutoHide)
                obj.SetValue(AutoHideRaftingProperty, value);

            // Always updated after the per-state slot. The most recent non-zero size therefore
            // becomes the fallback that GetControlSizeForState returns for any state whose own
            // slot is still zero.
            obj.SetValue(ControlSizeProperty, value);
        }

        /// <summary>
        /// Gets or sets the default control size for this <see cref="DockSite"/>.
        /// </summary>
        /// <value>The default control size.</value>
        /// <remarks>
        /// Docking windows managed by the <see cref="DockSite"/> use this value as their size
        /// when no control size has been set.
        /// </remarks>
        public Size DefaultControlSize {
            // Read by GetControlSizeForState only after both of an object's slots are zero.
            // Changing it therefore affects just windows that have no stored size.
            get {
                return ((Size)(this.GetValue(DefaultControlSizeProperty)));
            }
            set {
                this.SetValue(DefaultControlSizeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets the <see cref="DockSite"/> that owns and manages a source <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="obj">The source <see cref="DependencyObject"/>.</param>
        /// <returns>
        /// The <see cref="DockSite"/> that owns and manages <paramref name="obj"/>.
        /// </returns>
        public static DockSite GetDockSite(DependencyObject obj) {
            if (obj == null)
                throw new ArgumentNullException("obj");
            // Casts the stored value directly. It returns null when no dock site has been stored,
            // and throws ArgumentNullException only for a null obj.
            return (DockSite)obj.GetValue(DockSiteProperty);
        }
        
        /// <summary>
        /// Checks obj for null before writing. The value is stored through a dependency property
        /// key, the pattern WPF uses for properties that are read-only to outside callers.
        /// </summary>
        internal static void AttachDockSite(DependencyObject obj, DockSite value) {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(HostedWindowsKey, value);
        }        
        
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="DockSite"/> is in full screen mode.
        /// </summary>
        /// <value>
        /// <c>true</c> if the <see cref="DockSite"/> is in full screen mode; otherwise, <c>false</c>.
        /// </value>
        public bool FullScreen {
            // The change handler is not part of this file. OnFullScreenChanged below re-measures
            // the split containers when this mode changes.
            get {
                return ((bool)(this.GetValue(FullScreenProperty)));
            }
            set {
                this.SetValue(FullScreenProperty, value);
            }
        }

        /// <summary>
        /// InactiveRaftingWindowFadeDelay, InactiveRaftingWindowFadeDuration,
        /// InactiveRaftingWindowFadeOpacity and IsInactiveRaftingWindowFadeEnabled are plain
        /// wrappers. The two Duration values and the double are returned exactly as stored, with no
        /// range checks in this file.
        /// </summary>
        public Duration InactiveRaftingWindowFadeDelay {
            get {
                return ((Duration)(this.GetValue(InactiveRaftingWindowFadeDelayProperty)));
            }
            set {
                this.SetValue(InactiveRaftingWindowFadeDelayProperty, value);
            }
        }
        
        public Duration InactiveRaftingWindowFadeDuration {
            get {
                return ((Duration)(this.GetValue(InactiveRaftingWindowFadeDurationProperty)));
            }
            set {
                this.SetValue(InactiveRaftingWindowFadeDurationProperty, value);
            }
        }
        
        public double InactiveRaftingWindowFadeOpacity {
            get {
                return ((double)(this.GetValue(InactiveRaftingWindowFadeOpacityProperty)));
            }
            set {
                this.SetValue(InactiveRaftingWindowFadeOpacityProperty, value);
            }
        }

        public bool IsInactiveRaftingWindowFadeEnabled {
            get {
                return ((bool)(this.GetValue(IsInactiveRaftingWindowFadeEnabledProperty)));
            }
            set {
                this.SetValue(IsInactiveRaftingWindowFadeEnabledProperty, value);
            }
        }

        /// <summary>
        /// The public getter reads the exposed property, while the internal setter writes through
        /// LastActiveDocumentKey. This is the WPF read-only dependency property pattern, so only
        /// code inside this assembly can change the value. LastActiveToolWindow works the same way.
        /// </summary>
        public DockingWindow LastActiveDocument {
            get {
                return ((DockingWindow)(this.GetValue(LastActiveDocumentProperty)));
            }
            internal set {
                this.SetValue(LastActiveDocumentKey, value);
            }
        }

        public ToolWindow LastActiveToolWindow {
            get {
                return ((ToolWindow)(this.GetValue(LastActiveToolWindowProperty)));
            }
            internal set {
                this.SetValue(LastActiveToolWindowKey, value);
            }
        }
        
        /// <summary>
        /// Reports AutoHideHost and overlayCanvas as the logical children, skipping whichever is
        /// null. Before either exists the enumerator is empty. A new list is built on each read, so
        /// callers never share one list.
        /// </summary>
        protected override IEnumerator LogicalChildren {
            get {
                ArrayList al = new ArrayList();
                
                if (this.AutoHideHost != null)
                    al.Add(this.AutoHideHost);
                if (this.overlayCanvas != null)
                    al.Add(this.overlayCanvas);
                
                return al.GetEnumerator();
            }
        }
        
        public double MinimumSlot {
            get {
                return ((double)(this.GetValue(MinimumSlotProperty)));
            }
            set {
                this.SetValue(MinimumSlotProperty, value);
            }
        }

        /// <summary>
        /// Deactivation is raised before activation, so handlers of WindowActivatedEvent see the
        /// old window already deactivated. A null old or new value raises no event for that side,
        /// so the first activation raises only WindowActivatedEvent.
        /// </summary>
        protected virtual void OnActiveWindowChanged(DockingWindow oldValue, DockingWindow newValue) {
            if (oldValue != null)
                this.RaiseEvent(new DockingWindowEventArgs(oldValue, DockSite.WindowDeactivatedEvent, this));
            if (newValue != null)
                this.RaiseEvent(new DockingWindowEventArgs(newValue, DockSite.WindowActivatedEvent, this));
        }

        protected override AutomationPeer OnCreateAutomationPeer() {
            return new DockSiteAutomationPeer(this);
        }

        /// <summary>
        /// The predicate is created once and cached in isDocumentPredicate, so repeated full-screen
        /// toggles reuse the same delegate.
        /// </summary>
        protected virtual void OnFullScreenChanged() {
            if (isDocumentPredicate == null)
                isDocumentPredicate = delegate(DependencyObject element) { return element is SplitContainer; };
            
            // Each SplitContainer found is asked to re-measure, so splits recompute their sizes
            // for the new mode. The cast in the foreach holds because the predicate matches only
            // SplitContainer elements.
            foreach (SplitContainer container in this.FindDockTargets(isDocumentPredicate, false))
                container.InvalidateMeasure();
        }
        
        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
            base.OnPreviewGotKeyboardFocus(e);
            
            // Focus can land on a ContentElement, which is not a Visual and so cannot be walked
            // with the visual tree. The loop climbs logical parents until it reaches the first
            // Visual, or ends with null at the top of the logical tree.
            Visual visual = e.NewFocus as Visual;
            if (visual == null) {
                DependencyObject parent = e.NewFocus as ContentElement;
                while (parent != null) {
                    visual = parent as Visual;
                    if (visual != null)
                        break;
                    
                    parent = LogicalTreeHelper.GetParent(parent);
                }
            }

            // A DockingWindowContainer ancestor takes priority, and its SelectedWindow becomes
            // active. This is checked before looking for a DockingWindow ancestor directly.
            DockingWindowContainer container = VisualTreeHelperExtended.GetCurrentOrAncestor(visual, typeof(DockingWindowContainer)) as DockingWindowContainer;
            if (container != null)
                this.ActiveWindow = container.SelectedWindow;
            else {
                DockingWindow dockingWindow = VisualTreeHelperExtended.GetCurrentOrAncestor(visual, typeof(DockingWindow)) as DockingWindow;
                if (dockingWindow != null)
                    this.ActiveWindow = dockingWindow;
                else
                    this.ActiveWindow = null;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            // ProcessKeyboardInput runs first and can mark the event handled. When it does, base
            // handling is skipped so the key is not processed twice.
            this.ProcessKeyboardInput(e);
            if (!e.Handled)
                base.OnPreviewKeyDown(e);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);

            // Forwards visibility changes to OnVisibleChanged with the new value. It runs after
            // base.OnPropertyChanged so the base class sees every change first.
            if (e.Property == UIElement.IsVisibleProperty)
                this.OnVisibleChanged((bool)e.NewValue);
        }

        /// <summary>
        /// This and the following On-methods are empty virtual hooks for derived classes. An
        /// override loses nothing by not calling the base method.
        /// </summary>
        protected virtual void OnWindowActivated(DockingWindowEventArgs e) {
        }

        protected virtual void OnWindowClosed(DockingWindowEventArgs e) {
        }

        protected virtual void OnWindowClosing(DockingWindowEventArgs e) {
        }

        protected virtual void OnWindowContextMenu(DockingWindowContextMenuEventArgs e) {
        }

        protected virtual void OnWindowDeactivated(DockingWindowEventArgs e) {
        }

        protected virtual void OnWindowDragged(RoutedEventArgs e) {
        }

        protected virtual void OnWindowDragging(RoutedEventArgs e) {
        }

        protected virtual void OnWindowOpened(DockingWindowEventArgs e) {
        }

        protected virtual void OnWindowOpening(DockingWindowEventArgs e) {
        }

        public void ShowAboutWindow() {
            // Does nothing when licenseToken is null.
            if (this.licenseToken != null)
                this.licenseToken.ShowAboutWindow();
        }

        public double SplitterSize {
            get {
                return ((double)(this.GetValue(SplitterSizeProperty)));
            }
            set {
                this.SetValue(SplitterSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Switcher"/>.
        /// </summary>
        public Switcher Switcher {
            get {
                return ((Switcher)(this.GetValue(SwitcherProperty)));
            }
            set {
                this.SetValue(SwitcherProperty, value);
            }
        }

        /// <summary>
        /// The Localizability attribute keeps localization tools from treating the theme name as
        /// translatable text.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string Theme {
            get {
                return ((string)(this.GetValue(ThemeProperty)));
            }
            set {
                this.SetValue(ThemeProperty, value);
            }
        }

        public void TileDocumentsHorizontally() {
            StandardMdiHost mdiHost = this.autoHideManager as StandardMdiHost;
            if (mdiHost != null)
                mdiHost.TileHorizontally();
        }

        public void TileDocumentsVertically() {
            StandardMdiHost mdiHost = this.autoHideManager as StandardMdiHost;
            if (mdiHost != null)
                mdiHost.TileVertically();
        }

        public bool ToolWindowsHaveOptions {
            get {
                return ((bool)(this.GetValue(ToolWindowsHaveOptionsProperty)));
            }
            set {
                this.SetValue(ToolWindowsHaveOptionsProperty, value);
            }
        }
        
        public bool ToolWindowsHaveTitleBars {
            get {
                return ((bool)(this.GetValue(ToolWindowsHaveTitleBarsProperty)));
            }
            set {
                this.SetValue(ToolWindowsHaveTitleBarsProperty, value);
            }
        }
        
        /// <summary>
        /// The selector is stored as-is, and a null value is allowed by this wrapper.
        /// </summary>
        public TransitionSelector ToolWindowTransitionSelector {
            get {
                return ((TransitionSelector)(this.GetValue(ToolWindowTransitionSelectorProperty)));
            }
            set {
                this.SetValue(ToolWindowTransitionSelectorProperty, value);
            }
        }

        /// <summary>
        /// Gets the unique ID for the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> from which the unique ID is to be retrieved.</param>
        /// <returns>The unique ID for the specified <see cref="DependencyObject"/>.</returns>
        public static Guid GetUniqueId(DependencyObject obj) {
            if (obj == null)
                throw new ArgumentNullException("obj");
            // Casts the stored value to Guid. Because Guid is a value type, an unset property
            // yields whatever default the property metadata defines rather than null.
            return (Guid)obj.GetValue(UniqueIdProperty);
        }
        
        /// <summary>
        /// Throws ArgumentNullException for a null obj before writing. The write goes through a
        /// dependency property key, so only internal code can assign IDs.
        /// </summary>
        internal static void SetUniqueIdInternal(DependencyObject obj, Guid value) {
            if (obj == null)
                throw new ArgumentNullException("obj");
            
            obj.SetValue(DockSiteKey, value);
        }

        /// <summary>
        /// The SuppressMessage attribute only silences a spelling rule for the word Popups and has
        /// no effect at runtime.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Popups")]
        public bool UseHostedAutoHidePopups {
            get {
                return ((bool)(this.GetValue(UseHostedAutoHidePopupsProperty)));
            }
            set {
                this.SetValue(UseHostedAutoHidePopupsProperty, value);
            }
        }

        public bool UseHostedRaftingWindows {
            get {
                return ((bool)(this.GetValue(UseHostedRaftingWindowsProperty)));
            }
            set {
                this.SetValue(UseHostedRaftingWindowsProperty, value);
            }
        }

        /// <summary>
        /// Docks a <see cref="DependencyObject"/> relative to an <see cref="IDockTarget"/>.
        /// </summary>
        /// <param name="source">The <see cref="DependencyObject"/> to dock.</param>
        /// <param name="target">The <see cref="IDockTarget"/> relative to which <paramref name="source"/> is to be docked.</param>
        /// <param name="direction">A <see cref="Direction"/> that indicates where <paramref name="source"/> is to be docked.</param>
        /// <returns>The <see cref="DependencyObject"/> that has been docked.</returns>
        internal DependencyObject FindDropTarget(DependencyObject source, IDockTarget target, Direction direction) {
            // The target must also be a DependencyObject because the docking code below reads
            // attached state and tree parents from it. Any other IDockTarget raises
            // ArgumentException.
            DependencyObject targetObject = target as DependencyObject;
            if (targetObject == null)
                throw new ArgumentException(SR.GetString(SRName.DockingPanel_DockAsTab_TargetMustBeDependencyObject, target));
            
            if (isToolWindowPredicate == null)
                isToolWindowPredicate = new Predicate<DependencyObject>(DockSite.IsToolWindowElement);
            // Tool window descendants are collected before the move, because ResolveDockTarget can
            // restructure the tree and replace source. ApplyWindowStates later uses this captured
            // list.
            List<DependencyObject> tempList = FindDescendants(source, isToolWindowPredicate, true);
            
            // The order of the steps matters. The original source is registered before resolving,
            // the layout is applied to that registration, and then the resolved source is
            // registered before RaiseLayoutChanged. This way both the old and the new location
            // take part in the change notification.
            DockHostRegistry registry = new DockHostRegistry();
            registry.RegisterDockHost(source);
            source = this.ResolveDockTarget(source, targetObject, direction);
            this.ApplyWindowLayout(registry);
            
            registry.RegisterDockHost(source);
            registry.RaiseLayoutChanged();
            ApplyWindowStates(tempList);
            
            // Returns the resolved object, which may differ from the argument when
            // ResolveDockTarget substitutes the docked window.
            return source;
        }

        #region ResolveDockTarget
        private DependencyObject ResolveDockTarget(DependencyObject source, DependencyObject target, Direction direction) {
            // A ToolWindow target is replaced by its logical parent, and the dock site itself is
            // replaced by DockHost. Later checks therefore see a host or container, not a single
            // window or the site.
            if (target is ToolWindow)
                target = LogicalTreeHelper.GetParent(target);
            if (target == this)
                target = this.DockHost;
            // An auto-hidden target can only take content. Any requested direction is turned into
            // Direction.Content, which means joining it rather than splitting beside it.
            if (DockingWindow.GetState(target) == DockingWindowState.AutoHide)
                direction = Direction.Content;

            // When docking is not allowed, the original source is returned unchanged and nothing
            // is moved.
            if (!CanDockInto(source, target, direction))
                return source;

            // GetDockedWindow may substitute a different object for source. A null result returns
            // null immediately, before any layout change.
            source = GetDockedWindow(source);
            if (source == null)
                return source;

            // Content docking supports only RaftingHost and DockingWindowContainer targets. Any
            // other target type throws InvalidOperationException, which names the type.
            if (direction == Direction.Content) {
                if (target is RaftingHost)
                    FillRaftingHost(source, target);
                else if (target is DockingWindowContainer)
                    RehomeWindows(source, target);
                else
                    throw new InvalidOperationException(SR.GetString(SRName.DockingPanel_DockAsTab_TargetNotAllowed, target.GetType()));
            }
            else if ((target is HierarchyRootContainer) && CanDockToRoot(target))
                this.DockToRoot(source, target, direction);
            else
                InsertIntoSplit(source, target, direction);

            // Checked on the resolved source after the move. Only a result in Document state
            // triggers SynchronizeDockingWindows.
            if (DockingWindow.GetState(source) == DockingWindowState.Document)
                this.SynchronizeDockingWindows();
			
			return source;
        }
        #endregion
    }
}
