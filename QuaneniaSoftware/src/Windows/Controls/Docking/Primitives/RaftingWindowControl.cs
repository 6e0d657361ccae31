namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Input;
    using System.Windows.Controls;
    using System.Security.Permissions;
    using Preview;
    using QuaneniaSoftware.Windows.Controls.Docking;
    using System.ComponentModel;
    using QuaneniaSoftware;

    /// <summary>
    /// Represents a window that contains a <see cref="RaftingHost"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RaftingWindowControl : WindowControl, IRaftingWindow {

        private DockingWindowCloseReason closeReason = DockingWindowCloseReason.RaftingWindowClosed;
        private bool isClosing;
        private HoverTracker hoverTracker = new HoverTracker();
        private DockingWindowContainer singleContainer;
        private DragState dragState;
        private event EventHandler RaftingWindowActivatedEvent;
        private event EventHandler RaftingWindowClosedEvent;
        private event EventHandler RaftingWindowLocationChangedEvent;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static RaftingWindowControl() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(typeof(RaftingWindowControl)));
            UIElement.VisibilityProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(Visibility.Collapsed));

            WindowControl.DropShadowColorProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(Color.FromArgb(56, 0, 0, 0)));
            WindowControl.HasDropShadowProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(true));
            WindowControl.WindowStyleProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(WindowStyle.ToolWindow));
        }

        /// <summary>
        /// Initializes a new instance of <see cref="RaftingWindowControl"/>.
        /// </summary>
        /// <param name="container">The <see cref="RaftingHost"/> to contain.</param>
        public RaftingWindowControl(RaftingHost container) : base() {
            if (container == null) throw new ArgumentNullException("container");

            this.RaftingHost = container;

            RaftingHost.SetRaftingWindow(this, this);
            RaftingHost.LayoutChanged += new RoutedEventHandler(RaftingHost_LayoutChanged);

            this.Setup(container.Location, DockSite.GetControlSizeForState(container, DockingWindowState.Undocked));
        }

        /// <summary>
        /// Occurs when the window is activated.
        /// </summary>
        event EventHandler IRaftingWindow.Activated {
            add { RaftingWindowActivatedEvent += value; }
            remove { RaftingWindowActivatedEvent -= value; }
        }

        /// <summary>
        /// Closes the window with the specified reason.
        /// </summary>
        /// <param name="reason">The reason the window is closing.</param>
        void IRaftingWindow.Close(DockingWindowCloseReason reason) {
            this.closeReason = reason;
            this.Close();
        }

        /// <summary>
        /// Occurs when the window is closed.
        /// </summary>
        event EventHandler IRaftingWindow.Closed {
            add { RaftingWindowClosedEvent += value; }
            remove { RaftingWindowClosedEvent -= value; }
        }

        /// <summary>
        /// Occurs when the window location has changed.
        /// </summary>
        event EventHandler IRaftingWindow.LocationChanged {
            add { RaftingWindowLocationChangedEvent += value; }
            remove { RaftingWindowLocationChangedEvent -= value; }
        }
        /// <summary>
        /// MoveEnter event handler.
        /// </summary>
        private void previewBehavior_MoveEnter(object sender, DockingPreviewEventArgs e) {
            IPreviewWindow preview = (IPreviewWindow)sender;

            // Validate the dock site exists
            DockSite dockSite = this.DockSite;
            if (dockSite != null) {
                this.dragState = new DragState();
                this.dragState.Anchor = DockSite.CreateHostedTarget((DependencyObject)this.RaftingHost);

                // Hide window
                preview.IsActive = false;

                return;
            } 
            
            e.Cancel = true;
            return;
        }

        /// <summary>
        /// Moving event handler.
        /// </summary>
        private void previewBehavior_Moving(object sender, DockingPreviewEventArgs e) {
            IPreviewWindow preview = (IPreviewWindow)sender;

            // Validate the dock site exists
            DockSite dockSite = this.DockSite;
            if (dockSite != null) {
                DropResult dropResult = dockSite.UpdateDockTarget((DependencyObject)(this.RaftingHost.Content as FrameworkElement), dragState.Anchor, e.MouseEventArgs);

                // Hide window
                preview.IsActive = (dropResult.GetDirection() == Direction.None);
                return;
            } else {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// ExitMove event handler.
        /// </summary>
        private void previewBehavior_ExitMove(object sender, DockingPreviewEventArgs e) {
            IPreviewWindow preview = (IPreviewWindow)sender;

            // Resolve the drop result
            DockSite ctlSite = this.DockSite;
            DropResult dropResult = null;
            if (ctlSite != null) {
                dropResult = ctlSite.UpdateDockTarget((DependencyObject)(this.RaftingHost.Content as FrameworkElement), dragState.Anchor, e.MouseEventArgs);
                ctlSite.ClearPreviews();
            } else {
                e.Cancel = true;
            }

            if (!e.Cancel) {
                var dockTarget = dropResult.GetTarget() as IDockTarget;
                if ((dropResult.GetDirection() != Direction.None) && (dockTarget != null)) {
                    // Capture the active window so it can be activated again once docking is done
                    var activeWindow = ctlSite.ActiveWindow;

                    // Dock the window
                    ctlSite.FindDropTarget((DependencyObject)(this.RaftingHost.Content as FrameworkElement), dockTarget, dropResult.GetDirection());
                    ctlSite.ActivateWindow(activeWindow);
                } else {
                    this.Left = preview.Location.X;
                    this.Top = preview.Location.Y;
                }
            }

            this.dragState = null;
        }

        /// <summary>
        /// Returns the <see cref="DockingWindowContainer"/>, if there is only one.
        /// </summary>
        /// <returns>The single <see cref="DockingWindowContainer"/>; otherwise, null.</returns>
        private DockingWindowContainer GetSingleContainer() {
            // Validate the rafting host exists
            if (this.RaftingHost == null) return null;

            List<DependencyObject> ret = DockSite.FindDescendants((DependencyObject)this.RaftingHost, target => ((target is DockingWindowContainer) && (((DockingWindowContainer)target).VisualItems.Length > 0)), true);
            if (ret.Count == 1) return ret[0] as DockingWindowContainer;

            return null;
        }

        /// <summary>
        /// Occurs when a layout change occurs.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event args.</param>
        private void RaftingHost_LayoutChanged(object sender, System.Windows.RoutedEventArgs e) =>
            this.UpdateSingleContainer();

        /// <summary>
        /// Occurs when the selected tab of the single container changes.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">A <see cref="SelectionChangedEventArgs"/> that contains the event data.</param>
        private void SingleContainer_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
            this.Title = singleContainer.Title ?? string.Empty;

        /// <summary>
        /// Occurs when a property value has changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">A <see cref="PropertyChangedEventArgs"/> that contains the event data.</param>
        private void SingleContainer_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(DockingWindowContainer.Title))
                this.Title = singleContainer.Title ?? string.Empty;
        }

        /// <summary>
        /// Refreshes the hover tracking of the rafting window.
        /// </summary>
        internal void RefreshHoverState() {
            hoverTracker.Stop();

            // Track the window while it is visible, inactive and not under the mouse
            if (this.IsVisible && !this.IsActive && !this.IsMouseOver) {
                hoverTracker.Start(this);
            }
        }
        /// <summary>
        /// Updates the single container that is tracked by the window.
        /// </summary>
        private void UpdateSingleContainer() {
            // Remove existing
            if (this.singleContainer != null) {
                ToolWindowContainer.SetInheritableFlag(this.singleContainer, true);
                this.singleContainer.SelectionChanged -= new SelectionChangedEventHandler(SingleContainer_SelectionChanged);
                this.singleContainer.PropertyChanged -= new PropertyChangedEventHandler(SingleContainer_PropertyChanged);

                this.Title = string.Empty;
            }

            // Add new
            singleContainer = this.GetSingleContainer();
            if (singleContainer != null) {
                ToolWindowContainer.SetInheritableFlag(this.singleContainer, false);
                this.singleContainer.SelectionChanged += new SelectionChangedEventHandler(SingleContainer_SelectionChanged);
                this.singleContainer.PropertyChanged += new PropertyChangedEventHandler(SingleContainer_PropertyChanged);

                this.Title = this.singleContainer.Title ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets the dock site that owns the window.
        /// </summary>
        /// <value>The dock site that owns the window.</value>
        public DockSite DockSite {
            get { return this.RaftingHost.DockSite; }
        }

        /// <summary>
        /// Gets whether the rafting window is closing.
        /// </summary>
        /// <value>A value indicating whether the rafting window is closing.</value>
        public bool IsClosing {
            get { return this.isClosing; }
        }

        /// <summary>
        /// Gets the window location.
        /// </summary>
        /// <value>The window location.</value>
        public Point Location {
            get { return new Point(this.Left, this.Top); }
        }
        /// <summary>
        /// Called before the Activated event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnActivated(RoutedEventArgs e) {
            base.OnActivated(e);

            // Raise Activated
            if (RaftingWindowActivatedEvent != null) RaftingWindowActivatedEvent(this, EventArgs.Empty);

            // Deepen the drop shadow while active
            var shadowColor = DropShadowColor;
            shadowColor.A *= 2;
            DropShadowColor = shadowColor;

            this.hoverTracker.Stop();

            // Bring the window to the front of the dock site
            DockSite ctlSite = this.DockSite;
            if (ctlSite != null) ctlSite.BringOverlayElementToFront(this);
        }

        /// <summary>
        /// Called before the Closed event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnClosed(RoutedEventArgs e) {
            this.Visibility = Visibility.Collapsed;

            // Remove the window from the dock site
            DockSite ctlSite = this.DockSite;
            if (ctlSite != null) ctlSite.RemoveOverlayElement(this);

            // Release the hold on the rafting host
            this.RaftingHost = null;

            // Clean up and raise Closed
            this.UpdateSingleContainer();
            base.OnClosed(e);
            if (this.RaftingWindowClosedEvent != null) this.RaftingWindowClosedEvent(this, EventArgs.Empty);

            this.isClosing = false;
        }

        /// <summary>
        /// Called before the <see cref="QuaneniaSoftware.Windows.Controls.WindowControl.Closing"/> event occurs.
        /// </summary>
        /// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains the event data. </param>
        protected override void OnClosing(QuaneniaSoftware.Windows.CancelRoutedEventArgs e) {
            // Call the base class method
            base.OnClosing(e);

            if (e.Cancel) {
                this.closeReason = DockingWindowCloseReason.RaftingWindowClosed;
                return;
            }

            this.isClosing = true;

            bool canCancel = false;

            // Get the dock site
            DockSite ctlSite = this.DockSite;
            if (ctlSite != null) {
                // Close children as necessary
                Predicate<DependencyObject> predicate = target => target is ToolWindow;
                List<DependencyObject> windows = DockSite.FindDescendants((DependencyObject)this.RaftingHost, predicate, false);
                foreach (ToolWindow toolWindow in windows) canCancel |= !ctlSite.CloseWindow(toolWindow, this.closeReason, false);
            }

            // Cancel if necessary
            if (canCancel) {
                e.Cancel = true;
                this.isClosing = false;
                return;
            }

            // Restore default close reason
            this.closeReason = DockingWindowCloseReason.RaftingWindowClosed;
        }

        /// <summary>
        /// Called before the Deactivated event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnDeactivated(RoutedEventArgs e) {
            base.OnDeactivated(e);

            this.ClearValue(WindowControl.DropShadowColorProperty);

            if (!this.IsMouseOver && this.IsVisible) this.hoverTracker.Start(this);
        }

        /// <summary>
        /// Called before the DragMoving event occurs.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnDragMoving(QuaneniaSoftware.Windows.CancelRoutedEventArgs e) {
            // Update the default size of the rafting window
            base.OnDragMoving(e);
            DockSite.SetControlSizeForState(this, this.RenderSize, DockingWindowState.Undocked);

            // Only undocked rafting hosts are moved with a preview
            if ((this.RaftingHost == null) || (DockingWindow.GetDockingWindowState((DependencyObject)this.RaftingHost) != DockingWindowState.Undocked)) return;

            // Handle the move with a preview
            e.Cancel = true;

            IPreviewWindow previewWindow = this.DockSite.CreatePreview(this.RaftingHost);
            previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(previewBehavior_MoveEnter);
            previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(previewBehavior_Moving);
            previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(previewBehavior_ExitMove);

            previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
            previewWindow.StartPreview();
        }

        /// <summary>
        /// Called before the LocationChanged event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnLocationChanged(RoutedEventArgs e) {
            base.OnLocationChanged(e);
            if (RaftingWindowLocationChangedEvent != null) RaftingWindowLocationChangedEvent(this, EventArgs.Empty);

            // Update the attached properties
            Canvas.SetLeft(this, this.Left);
            Canvas.SetTop(this, this.Top);
        }

        /// <summary>
        /// Called before the MouseEnter event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e) {
            base.OnMouseEnter(e);

            this.hoverTracker.Stop();
        }

        /// <summary>
        /// Called before the MouseLeave event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e) {
            base.OnMouseLeave(e);

            if (!this.IsActive && this.IsVisible) this.hoverTracker.Start(this);
        }

        /// <summary>
        /// Called before the Opened event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnOpened(RoutedEventArgs e) {
            base.OnOpened(e);

            // Add the window to the dock site
            DockSite ctlSite = this.DockSite;
            if (ctlSite != null) {
                ctlSite.AddOverlayElement(this);
            }

            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Called before the QuaneniaSoftware.Windows.Controls.WindowControl.TitleBarContextMenuOpening event occurs.
        /// </summary>
        /// <param name="e">A QuaneniaSoftware.Windows.Controls.ContextMenuItemRoutedEventArgs that contains the event data.</param>
        protected override void OnTitleBarContextMenuOpening(ContextMenuItemRoutedEventArgs e) {
            base.OnTitleBarContextMenuOpening(e);

            // Set as handled to avoid parent firing event
            e.Handled = true;

            DockSite ctlSite = this.DockSite;
            if (ctlSite == null) return;

            if (this.IsKeyboardFocused) {
                this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            }

            // Get the active window, or else the selected window of the single container
            DockingWindow currWindow = ctlSite.ActiveWindow;
            if ((currWindow == null) && (singleContainer != null) && (singleContainer.SelectedWindow != null)) {
                currWindow = singleContainer.SelectedWindow;
            }

            // Validate the window is in the rafting host
            RaftingHost host = this.RaftingHost;
            Predicate<DependencyObject> predicate = target => target is ToolWindow;
            List<DependencyObject> toolWindows = DockSite.FindDescendants((DependencyObject)host, predicate, true);
            if ((currWindow == null) || !toolWindows.Contains(currWindow)) return;

            // Get the current window options
            if (!currWindow.HasOptionsResolved) return;

            // Get context menu event args
            DockingWindowContextMenuEventArgs args = new DockingWindowContextMenuEventArgs(currWindow, DockSite.WindowContextMenuEvent, this);
            args.ContextMenu = currWindow.OptionsMenu;
            ctlSite.OnWindowContextMenuOpening(args, this);

            // Show context menu
            if (!args.Cancel && (args.ContextMenu != null) && (args.ContextMenu.Items.Count > 0)) {
                args.ContextMenu.PlacementTarget = this;
                args.ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Called before the QuaneniaSoftware.Windows.Controls.WindowControl.TitleBarDoubleClick event occurs.
        /// </summary>
        /// <param name="e">A CancelRoutedEventArgs that contains the event data.</param>
        protected override void OnTitleBarDoubleClick(QuaneniaSoftware.Windows.CancelRoutedEventArgs e) {
            base.OnTitleBarDoubleClick(e);
            if (e.Cancel) return;

            DockSite ctlSite = this.DockSite;
            if (ctlSite == null) return;

            if (this.RaftingHost == null) return;

            // Validate we can be docked again
            if (!this.RaftingHost.CanDock) return;

            if (DockingWindow.GetDockingWindowState((DependencyObject)this.RaftingHost) != DockingWindowState.Undocked) return;

            // Capture the active window so it can be activated again once docking is done
            var activeWindow = ctlSite.ActiveWindow;

            // Dock rafting window
            ctlSite.ApplyDockState((DependencyObject)this.RaftingHost, DockingWindowState.Docked);
            ctlSite.ActivateWindow(activeWindow);

            e.Cancel = true;
        }

        /// <summary>
        /// Gets the <see cref="RaftingHost"/> contained by the window.
        /// </summary>
        /// <value>The <see cref="RaftingHost"/> contained by the window.</value>
        public RaftingHost RaftingHost {
            get { return this.Content as RaftingHost; }
            private set { this.Content = value; }
        }

        /// <summary>
        /// Sets up a rafting window with a custom position and size.
        /// </summary>
        /// <param name="position">The position of the window, or null to keep the current location.</param>
        /// <param name="size">The <see cref="Size"/> of the window.</param>
        public void Setup(Point? position, Size size) {
            this.Width = size.Width + (2 * SystemParameters.ResizeFrameVerticalBorderWidth);
            this.Height = size.Height + (2 * SystemParameters.ResizeFrameHorizontalBorderHeight) + SystemParameters.SmallCaptionHeight;

            if (position.HasValue) {
                this.Left = position.Value.X;
                this.Top = position.Value.Y;
            }
        }

        /// <summary>
        /// Gets the single docking window container.
        /// </summary>
        /// <value>The single docking window container.</value>
        public DockingWindowContainer SingleContainer {
            get { return singleContainer; }
        }

        /// <summary>
        /// Snaps the rafting window into the bounds of the dock site.
        /// </summary>
        public void SnapToScreen() {
            // Validate dock site
            DockSite ctlSite = this.DockSite;
            if (ctlSite == null) return;

            // Snap
            Rect rWindow = new Rect(this.Left, this.Top, this.Width, this.Height);
            Rect rDockSite = new Rect(new Point(0, 0), ctlSite.RenderSize);

            if (rWindow.Right > rDockSite.Right) rWindow.Offset(rDockSite.Right - rWindow.Right, 0);
            if (rWindow.Left < rDockSite.Left) rWindow.Offset(rDockSite.Left - rWindow.Left, 0);
            if (rWindow.Bottom > rDockSite.Bottom) rWindow.Offset(0, rDockSite.Bottom - rWindow.Bottom);
            if (rWindow.Top < rDockSite.Top) rWindow.Offset(0, rDockSite.Top - rWindow.Top);

            // Update values
            if (this.Left != rWindow.Left) this.Left = rWindow.Left;
            if (this.Top != rWindow.Top) this.Top = rWindow.Top;
        }

        /// <summary>
        /// Returns a string that represents the current control.
        /// </summary>
        /// <returns>A string that represents the current control.</returns>
        public override string ToString() {
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1})", this.GetType().Name, this.Title);
        }

        #region IRaftingWindow Members

        /// <summary>
        /// Gets the desired size for the window.
        /// </summary>
        /// <value>The desired size for the window.</value>
        Size IRaftingWindow.DesiredSize {
            get { return this.DesiredSize; }
        }

        /// <summary>
        /// Gets whether the window is visible.
        /// </summary>
        /// <value>A value indicating whether the window is visible.</value>
        bool IRaftingWindow.IsVisible {
            get { return this.IsVisible; }
        }

        /// <summary>
        /// Gets or sets the visibility of the window.
        /// </summary>
        /// <value>The visibility of the window.</value>
        Visibility IRaftingWindow.Visibility {
            get { return this.Visibility; }
            set { this.Visibility = value; }
        }

        #endregion

        /// <summary>
        /// Holds the state of a preview drag.
        /// </summary>
        private class DragState {
            public DockTargetBase Anchor;
        }
    }
}
