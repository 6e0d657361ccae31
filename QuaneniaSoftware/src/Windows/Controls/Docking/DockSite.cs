#define CODE_ANALYSIS

#region Imports

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

using IPreviewWindow = QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Provides a site that hosts and manages <see cref="DockingWindow"/> objects.
	/// </summary>
	[ContentProperty("Content")]
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public partial class DockSite : System.Windows.Controls.Control, IDockTarget {

		internal const int DefaultAnimationDelay = 250;
		internal const int DefaultAnimationDuration = 500;
		internal const int DefaultCloseDelay = 200;
		internal const SlideAnimations DefaultPopupAnimations = (SlideAnimations.Slide | SlideAnimations.Fade);
		internal const Double DefaultAutoHideTabThickness = 42;

		private DockingWindowCollection		dockingWindows;	// = new DockingWindowCollection()
		private ReadOnlyDockingWindowCollection allWindows;	// = new ReadOnlyDockingWindowCollection(dockingWindows)
		private System.Windows.Controls.Canvas	overlayCanvas;
		
		private global::QuaneniaSoftware.Products.QuaneniaLicenseToken licenseToken;

		private UIElement contentElement;
		private Direction dockDirection;
		private DependencyObject focusSource;
		private DockHost dockHost;
		private DockingWindowCollection dockingWindows2;
		private AutoHideManager autoHideManager;
		private Workspace workspace;
		private DocumentWindowCollection documentWindows;
		private ToolWindowCollection toolWindows;

		private static ValidateValueCallback positiveValueValidator;
		private static Predicate<DependencyObject> isRaftingWindowPredicate;
		private static Predicate<DependencyObject> isAutoHideWindowPredicate;
		private static Predicate<DependencyObject> isFloatingWindowPredicate;
		private static Predicate<DependencyObject> isDocumentPredicate;
		private static Predicate<DependencyObject> isToolWindowPredicate;
		private static Predicate<DependencyObject> containerFilter;
		private static Predicate<DependencyObject> floatingWindowFilter;
		private static Predicate<DependencyObject> dockingWindowFilter;
		private static Predicate<DependencyObject> hostFilter;
		private static Predicate<DependencyObject> isSelectedPredicate;
		private static Predicate<DependencyObject> isActivePredicate;
		private static Predicate<DependencyObject> isPinnedPredicate;
		private static Predicate<DependencyObject> isChildPredicate;

		#region Events

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been activated.
		/// </summary>
		[Description("Occurs after a DockingWindow has been activated.")]
		public event EventHandler<DockingWindowEventArgs> WindowActivated {
			add { this.AddHandler(DockSite.WindowActivatedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowActivatedEvent, value); }
		}
		
		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been closed.
		/// </summary>
		[Description("Occurs after a DockingWindow has been closed.")]
		public event EventHandler<DockingWindowEventArgs> WindowClosed {
			add { this.AddHandler(DockSite.WindowClosedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowClosedEvent, value); }
		}

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is closed, allowing for cancellation of the close.
		/// </summary>
		[Description("Occurs before a DockingWindow is closed, allowing for cancellation of the close.")]
		public event EventHandler<DockingWindowEventArgs> WindowClosing {
			add { this.AddHandler(DockSite.WindowClosingEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowClosingEvent, value); }
		}

		/// <summary>
		/// Occurs when a <see cref="DockingWindow"/> needs a context menu displayed, allowing for customization before it is displayed.
		/// </summary>
		[Description("Occurs when a DockingWindow needs a context menu displayed, allowing for customization before it is displayed.")]
		public event EventHandler<DockingWindowContextMenuEventArgs> WindowContextMenu {
			add { this.AddHandler(DockSite.WindowContextMenuEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowContextMenuEvent, value); }
		}

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been deactivated.
		/// </summary>
		[Description("Occurs after a DockingWindow has been deactivated.")]
		public event EventHandler<DockingWindowEventArgs> WindowDeactivated {
			add { this.AddHandler(DockSite.WindowDeactivatedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowDeactivatedEvent, value); }
		}

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been dragged by the end user.
		/// </summary>
		[Description("Occurs after a DockingWindow has been dragged by the end user.")]
		public event RoutedEventHandler WindowDragged {
			add { this.AddHandler(DockSite.WindowDraggedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowDraggedEvent, value); }
		}

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is dragged by the end user.
		/// </summary>
		[Description("Occurs before a DockingWindow is dragged by the end user.")]
		public event RoutedEventHandler WindowDragging {
			add { this.AddHandler(DockSite.WindowDraggingEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowDraggingEvent, value); }
		}
		#endregion

		#region Static Events

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowActivated"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowActivatedEvent;

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowClosed"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowClosedEvent;

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowClosing"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowClosingEvent;

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowContextMenu"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowContextMenuEvent;

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowDeactivated"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowDeactivatedEvent;

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowDragged"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowDraggedEvent;

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowDragging"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowDraggingEvent;

		/// <summary>
		/// Identifies the WindowOpened routed event.
		/// </summary>
		public static readonly RoutedEvent WindowOpenedEvent;

		/// <summary>
		/// Identifies the WindowOpening routed event.
		/// </summary>
		public static readonly RoutedEvent WindowOpeningEvent;
		#endregion

		#region Dependency Properties

		private static readonly DependencyPropertyKey ActiveWindowKey;
		private static readonly DependencyPropertyKey DocumentsKey;
		private static readonly DependencyPropertyKey HasDocumentsKey;
		internal static readonly DependencyPropertyKey HostedWindowsKey;
		private static readonly DependencyPropertyKey LastActiveDocumentKey;
		private static readonly DependencyPropertyKey LastActiveToolWindowKey;
		internal static readonly DependencyPropertyKey DockSiteKey;

		/// <summary>Identifies the ActiveWindow dependency property.</summary>
		public static readonly DependencyProperty ActiveWindowProperty;
		/// <summary>Identifies the AreDocumentWindowsDestroyedOnClose dependency property.</summary>
		public static readonly DependencyProperty AreDocumentWindowsDestroyedOnCloseProperty;
		/// <summary>Identifies the AutoHideHost dependency property.</summary>
		public static readonly DependencyProperty AutoHideHostProperty;
		private static readonly DependencyProperty AutoHideRaftingProperty;
		/// <summary>Identifies the AutoHidePerContainer dependency property.</summary>
		public static readonly DependencyProperty AutoHidePerContainerProperty;
		/// <summary>Identifies the AutoHidePopupCloseAnimation dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupCloseAnimationProperty;
		/// <summary>Identifies the AutoHidePopupCloseAnimationDuration dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupCloseAnimationDurationProperty;
		/// <summary>Identifies the AutoHidePopupCloseDelay dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupCloseDelayProperty;
		/// <summary>Identifies the AutoHidePopupOpenAnimation dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpenAnimationProperty;
		/// <summary>Identifies the AutoHidePopupOpenAnimationDuration dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpenAnimationDurationProperty;
		/// <summary>Identifies the AutoHidePopupOpenDelay dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpenDelayProperty;
		/// <summary>Identifies the AutoHidePopupOpensOnMouseHover dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpensOnMouseHoverProperty;
		/// <summary>Identifies the CanDocumentWindowsClose dependency property.</summary>
		public static readonly DependencyProperty CanDocumentWindowsCloseProperty;
		/// <summary>Identifies the CanDocumentWindowsEditTitles dependency property.</summary>
		public static readonly DependencyProperty CanDocumentWindowsEditTitlesProperty;
		/// <summary>Identifies the CanToolWindowsAttach dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsAttachProperty;
		/// <summary>Identifies the CanToolWindowsAutoHide dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsAutoHideProperty;
		/// <summary>Identifies the CanToolWindowsBecomeDocuments dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsBecomeDocumentsProperty;
		/// <summary>Identifies the CanToolWindowsClose dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsCloseProperty;
		/// <summary>Identifies the CanToolWindowsDockBottom dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockBottomProperty;
		/// <summary>Identifies the CanToolWindowsDockLeft dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockLeftProperty;
		/// <summary>Identifies the CanToolWindowsDockRight dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockRightProperty;
		/// <summary>Identifies the CanToolWindowsDockTop dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockTopProperty;
		/// <summary>Identifies the CanToolWindowsDrag dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDragProperty;
		/// <summary>Identifies the CanToolWindowsRaft dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsRaftProperty;
		/// <summary>Identifies the CanToolWindowTabsDrag dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowTabsDragProperty;
		/// <summary>Identifies the CanToolWindowTabsToggleStateOnDoubleClick dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowTabsToggleStateOnDoubleClickProperty;
		/// <summary>Identifies the ClosePerContainer dependency property.</summary>
		public static readonly DependencyProperty ClosePerContainerProperty;
		/// <summary>Identifies the Content dependency property.</summary>
		public static readonly DependencyProperty ContentProperty;
		/// <summary>Identifies the ContentTemplate dependency property.</summary>
		public static readonly DependencyProperty ContentTemplateProperty;
		/// <summary>Identifies the ContentTemplateSelector dependency property.</summary>
		public static readonly DependencyProperty ContentTemplateSelectorProperty;
		/// <summary>Identifies the ControlSize dependency property.</summary>
		public static readonly DependencyProperty ControlSizeProperty;
		/// <summary>Identifies the DefaultControlSize dependency property.</summary>
		public static readonly DependencyProperty DefaultControlSizeProperty;
		private static readonly DependencyProperty DefaultSizeProperty;
		/// <summary>Identifies the DockHost dependency property.</summary>
		public static readonly DependencyProperty DockHostProperty;
		private static readonly DependencyProperty DockSiteInternalProperty;
		/// <summary>Identifies the DockSite dependency property.</summary>
		public static readonly DependencyProperty DockSiteProperty;
		/// <summary>Identifies the FullScreen dependency property.</summary>
		public static readonly DependencyProperty FullScreenProperty;
		internal static readonly DependencyProperty RaftingWindowsProperty;
		internal static readonly DependencyProperty HostedRaftingWindowsProperty;
		/// <summary>Identifies the InactiveRaftingWindowFadeDelay dependency property.</summary>
		public static readonly DependencyProperty InactiveRaftingWindowFadeDelayProperty;
		/// <summary>Identifies the InactiveRaftingWindowFadeDuration dependency property.</summary>
		public static readonly DependencyProperty InactiveRaftingWindowFadeDurationProperty;
		/// <summary>Identifies the InactiveRaftingWindowFadeOpacity dependency property.</summary>
		public static readonly DependencyProperty InactiveRaftingWindowFadeOpacityProperty;
		/// <summary>Identifies the IsInactiveRaftingWindowFadeEnabled dependency property.</summary>
		public static readonly DependencyProperty IsInactiveRaftingWindowFadeEnabledProperty;
		/// <summary>Identifies the LastActiveDocument dependency property.</summary>
		public static readonly DependencyProperty LastActiveDocumentProperty;
		/// <summary>Identifies the LastActiveToolWindow dependency property.</summary>
		public static readonly DependencyProperty LastActiveToolWindowProperty;
		/// <summary>Identifies the MinimumSlot dependency property.</summary>
		public static readonly DependencyProperty MinimumSlotProperty;
		/// <summary>Identifies the SplitterSize dependency property.</summary>
		public static readonly DependencyProperty SplitterSizeProperty;
		/// <summary>Identifies the Switcher dependency property.</summary>
		public static readonly DependencyProperty SwitcherProperty;
		/// <summary>Identifies the Theme dependency property.</summary>
		public static readonly DependencyProperty ThemeProperty;
		/// <summary>Identifies the ToolWindowsHaveOptions dependency property.</summary>
		public static readonly DependencyProperty ToolWindowsHaveOptionsProperty;
		/// <summary>Identifies the ToolWindowsHaveTitleBars dependency property.</summary>
		public static readonly DependencyProperty ToolWindowsHaveTitleBarsProperty;
		/// <summary>Identifies the ToolWindowTransitionSelector dependency property.</summary>
		public static readonly DependencyProperty ToolWindowTransitionSelectorProperty;
		private static readonly DependencyProperty FocusedWindowProperty;
		/// <summary>Identifies the UniqueId dependency property.</summary>
		public static readonly DependencyProperty UniqueIdProperty;
		/// <summary>Identifies the UseHostedAutoHidePopups dependency property.</summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Popups")]
		public static readonly DependencyProperty UseHostedAutoHidePopupsProperty;
		/// <summary>Identifies the UseHostedRaftingWindows dependency property.</summary>
		public static readonly DependencyProperty UseHostedRaftingWindowsProperty;
		#endregion

		#region Private Methods

		private void InitializeWindowCollections2() {
			dockingWindows = new DockingWindowCollection();
			dockingWindows.CollectionChanged += new NotifyCollectionChangedEventHandler(HandleWindowsChanged);

			allWindows = new ReadOnlyDockingWindowCollection(dockingWindows);
		}

		internal Boolean ActivateWindow(DockingWindow window) {
			return ActivateWindow(window, true);
		}
		
		/// <summary>
		/// Returns false when the window is null or closed, or when it cannot be focused; with
		/// focus false, docked, undocked and floating windows only become selected and the call
		/// returns true.
		/// </summary>
		internal Boolean ActivateWindow(DockingWindow window, Boolean focus) {
			if ((window == null) || !window.IsOpen)
				return false;

			// A browser-hosted application has no top-level Window to activate, so that step is
			// skipped there.
			if (!BrowserInteropHelper.IsBrowserHosted) {
				Window parentWindow = Window.GetWindow(window);
				if ((parentWindow != null) && !parentWindow.IsActive)
					parentWindow.Activate();
			}

			DockingWindowState windowState = DockingWindow.GetState(window);
			switch (windowState) {
				case DockingWindowState.Docked:
				case DockingWindowState.Undocked:
				case DockingWindowState.Floating:
					window.IsSelected = true;
					if (!focus)
						return true;
					if (window.ParentContainer == null)
						return false;
					// Focus goes through the parent container so that the container's selected tab
					// and the focused window agree.
					return window.ParentContainer.FocusSelectedWindow();
				case DockingWindowState.Document:
					if (this.autoHideManager == null)
						return false;
					return this.autoHideManager.Activate(window, focus);
				case DockingWindowState.AutoHide:
					return AutoHideHost.Activate(window as ToolWindow, focus);
				default:
					if (focus)
						return window.FocusWindow();
					else
						return true;
			}
		}

		/// <summary>
		/// Clears references to windows that have closed. The active window is also cleared when it
		/// no longer holds keyboard focus, even if it is still open.
		/// </summary>
		private void ClearClosedWindowReferences() {
			if ((this.LastActiveDocument != null) && !this.LastActiveDocument.IsOpen)
				this.LastActiveDocument = null;

			if ((this.LastActiveToolWindow != null) && !this.LastActiveToolWindow.IsOpen)
				this.LastActiveToolWindow = null;

			if (this.ActiveWindow != null) {
				if (!this.ActiveWindow.IsOpen || !this.ActiveWindow.IsKeyboardFocusWithin)
					this.ActiveWindow = null;
			}
		}

		/// <summary>
		/// Returns false without raising any event when the window is null or already closed. When
		/// force is true, WindowClosing is still raised, but its Cancel is ignored.
		/// </summary>
		internal Boolean CloseWindow(DockingWindow window, DockingWindowCloseReason closeReason, bool force) {
			if ((window == null) || !window.IsOpen)
				return false;

			// Fire WindowClosing event on the DockSite and handle Cancel
			DockingWindowEventArgs e = new DockingWindowEventArgs(window, WindowClosingEvent, this);
			this.RaiseEvent(e);
			// A cancelled close returns before any state changes, so the window stays open and
			// WindowClosed is not raised.
			if (!force && e.Cancel)
				return false;

			DockingWindowState windowState = DockingWindow.GetState(window);
			switch (windowState) {
				case DockingWindowState.Document:
					if (this.autoHideManager != null)
						this.autoHideManager.Close(window);
					ProcessDockOperation(window);
					break;

				case DockingWindowState.AutoHide:
					ProcessDockOperation(window);

					// Activate the MDI workspace if no document windows are left
					ActivatePrimaryDocument();
					break;

				default:
					// A selected docked window passes the selection to its next sibling, then to
					// its previous one; only when the container has no other window does focus
					// fall back to the primary document.
					if (window.IsSelected) {
						// ParentContainer is used without a null check here, so a selected window
						// in this state is expected to have a container.
						if (window.ParentContainer.SelectNextWindow() == null)
							if (window.ParentContainer.SelectPreviousWindow() == null)
								ActivatePrimaryDocument();
					}
					ProcessDockOperation(window);
					break;
			}

			// The close reason is recorded before WindowClosed is raised, so handlers of that event
			// see the reason for the current close.
			window.LastCloseReason = closeReason;
			// Fire WindowClosed event on the DockSite
			this.RaiseEvent(new DockingWindowEventArgs(window, DockSite.WindowClosedEvent, this));

			// Destroy document window if appropriate
			if (this.AreDocumentWindowsDestroyedOnClose) {
				DocumentWindow documentWindow = window as DocumentWindow;
				if (documentWindow != null)
					RemoveFromWindowCollections(documentWindow);
			}

			return true;
		}

		/// <summary>
		/// Every window is closed even after one refuses; the result is true only when all of them
		/// closed, and an empty container gives true.
		/// </summary>
		internal Boolean CloseContainerWindows(DockingWindowContainer container, DockingWindowCloseReason closeReason, bool force) {
			bool returnValue = true;
			foreach (DockingWindow window in container.VisualItems)
				returnValue &= CloseWindow(window, closeReason, force);
			return returnValue;
		}

		private void CloseRaftingWindow(RaftingHost raftingHost) {
			IRaftingWindow window = raftingHost.RaftingWindow;
			// When throttleHider returns true, the rafting window is left open.
			if (this.throttleHider(raftingHost, true))
				return;
			// A window that is already closing is skipped so that Close is not entered again from
			// its own closing path.
			if ((window == null) || window.IsClosing)
				return;
			window.Close(DockingWindowCloseReason.RaftingWindowClosed);
		}

		private void HandleWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			InvalidateDockingWindows();
		}

		/// <summary>
		/// Opening an open or null window does nothing. WindowOpening is raised before the dock
		/// location is reset, and WindowOpened after it.
		/// </summary>
		internal void OpenWindow(DockingWindow window, Boolean activateNewWindow) {
			if ((window == null) || window.IsOpen)
				return;

			DockingWindowEventArgs e = new DockingWindowEventArgs(window, WindowOpeningEvent, this);
			this.RaiseEvent(e);
			if (e.Cancel)
				return;
			// The active window is captured before the new window is placed, so that focus can
			// return to it when the new window is not to be activated.
			DockingWindow previousActiveWindow = this.ActiveWindow;
			ResetDockLocation(window);
			this.RaiseEvent(new DockingWindowEventArgs(window, WindowOpenedEvent, this));
			if (activateNewWindow)
				ActivateWindow(window);
			else if (previousActiveWindow != null)
				ActivateWindow(previousActiveWindow);
		}

		/// <summary>
		/// The list is rebuilt within BeginUpdate and EndUpdate so listeners see one batched change
		/// rather than a clear followed by many adds. The finally block ends the update even when
		/// the workspace throws.
		/// </summary>
		internal void SynchronizeDockingWindows() {
			dockingWindows.BeginUpdate();
			try {
				// With no workspace the collection is left empty.
				dockingWindows.Clear();
				if (this.workspace != null)
					dockingWindows.AddRange(this.workspace.GetDockingWindows());
			}
			finally {
				dockingWindows.EndUpdate();
			}
		}

		private void InitializeOverlayCanvas() {
			overlayCanvas = new System.Windows.Controls.Canvas();

			// The canvas is added as both a visual and a logical child so it renders and also
			// takes part in resource and property inheritance from the site.
			this.AddVisualChild(overlayCanvas);
			this.AddLogicalChild(overlayCanvas);
		}

		internal void AddOverlayElement(UIElement element) {
			// Preview windows are given the highest possible z-index so they always sit above
			// rafting windows, which BringOverlayElementToFront numbers from 1 upward.
			if (element is IPreviewWindow)
				Panel.SetZIndex(element, Int32.MaxValue);

			// The containment check makes adding twice a no-op; a UIElement cannot be a child of
			// the same panel twice.
			if (!overlayCanvas.Children.Contains(element))
				overlayCanvas.Children.Add(element);
		}

		/// <summary>
		/// Only rafting windows take part in the z-order count, so preview windows at
		/// Int32.MaxValue do not push the next index past the maximum. With rafting z-indexes 0, 3
		/// and 5, the element gets 6.
		/// </summary>
		internal void BringOverlayElementToFront(UIElement element) {
			Int32 highestPanelZIndex = 0;
			foreach (UIElement child in overlayCanvas.Children) {
				if (!(child is IRaftingWindow))
					continue;
				
				highestPanelZIndex = Math.Max(highestPanelZIndex, Panel.GetZIndex(child));
			}
			Panel.SetZIndex(element, highestPanelZIndex + 1);
		}

		internal void RemoveOverlayElement(UIElement element) {
			// Removing an element that is not in the overlay does nothing.
			if (overlayCanvas.Children.Contains(element))
				overlayCanvas.Children.Remove(element);
		}

		/// <include file='Documentation/Common.xml' path='Common/DoNotUse/Member[@name="ArrangeOverride(System.Windows.Size)"]/*'/>
		/// <include file='Documentation/Common.xml' path='Common/PublicFramework/Member[@name="ArrangeOverride(System.Windows.Size)"]/*'/>
		protected override Size ArrangeOverride(Size finalSize) {
			// The overlay is arranged over the full final size before the base layout so floating
			// panes and previews can be placed anywhere within the site.
			this.overlayCanvas.Arrange(new Rect(new Point(), finalSize));

			return base.ArrangeOverride(finalSize);
		}

		/// <include file='Documentation/Common.xml' path='Common/DoNotUse/Member[@name="GetVisualChild(System.Int32)"]/*'/>
		/// <include file='Documentation/Common.xml' path='Common/PublicFramework/Member[@name="GetVisualChild(System.Int32)"]/*'/>
		protected override Visual GetVisualChild(Int32 index) {
			// The overlay canvas is always the last visual child: indexes below the base count go
			// to the template, and any higher index returns the canvas, so it draws above all
			// other content.
			int originalVisualCount = base.VisualChildrenCount;
			if (index < originalVisualCount)
				return base.GetVisualChild(index);
			else
				return this.overlayCanvas;
		}

		/// <include file='Documentation/Common.xml' path='Common/DoNotUse/Member[@name="MeasureOverride(System.Windows.Size)"]/*'/>
		/// <include file='Documentation/Common.xml' path='Common/PublicFramework/Member[@name="MeasureOverride(System.Windows.Size)"]/*'/>
		protected override Size MeasureOverride(Size constraint) {
			// The overlay must be measured as well as arranged; WPF expects every visual child to
			// be measured before Arrange is called on it.
			this.overlayCanvas.Measure(constraint);

			return base.MeasureOverride(constraint);
		}

		/// <include file='Documentation/Common.xml' path='Common/DoNotUse/Member[@name="VisualChildrenCount"]/*'/>
		/// <include file='Documentation/Common.xml' path='Common/PublicFramework/Member[@name="VisualChildrenCount"]/*'/>
		protected override Int32 VisualChildrenCount {
			// One extra visual child for the overlay canvas; this count must stay in step with
			// GetVisualChild or the canvas will not be rendered or hit-tested.
			get { return (base.VisualChildrenCount + 1); }
		}

		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets a read-only collection of <see cref="DockingWindow"/> objects contained in this <see cref="DockSite"/>.
		/// </summary>
		/// <value>A <see cref="ReadOnlyDockingWindowCollection"/> of <see cref="DockingWindow"/> objects.</value>
		public ReadOnlyDockingWindowCollection Documents {
			get { return this.allWindows; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="DockSite"/> has document windows.
		/// </summary>
		/// <value>
		/// <c>true</c> if this <see cref="DockSite"/> has document windows; otherwise, <c>false</c>.
		/// </value>
		public Boolean HasDocuments {
			get { return (Documents.Count > 0); }
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="DockSite"/> has focusable workspace content.
		/// </summary>
		/// <value>
		/// <c>True</c> if focusable workspace content is present; otherwise, <c>false</c>.
		/// </value>
		public Boolean HasFocusableWorkspaceContent {
			// Focusable workspace content counts first; without it, the result depends only on
			// whether any documents exist.
			get {
				IInputElement container;
				if (this.workspace != null) {
					container = this.workspace.Content as UIElement;
					if ((container != null) && (container.Focusable))
						return true;
				}
				return HasDocuments;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Attempts to reactivate the window that was last active.
		/// </summary>
		/// <returns>
		/// <c>True</c> if focus is being set to a specific window; otherwise <c>false</c> if the reactivate request activates the workspace.
		/// </returns>
		public Boolean Reactivate() {
			// Order of preference: the active window, then the last active document, then the last
			// active tool window, then the primary document.
			return (ActiveWindow != null) ? ActivateWindow(ActiveWindow) : ((LastActiveDocument != null) ? ActivateWindow(LastActiveDocument) : ((LastActiveToolWindow != null) ? ActivateWindow(LastActiveToolWindow) : ActivatePrimaryDocument()));
		}
		#endregion
	}
}
