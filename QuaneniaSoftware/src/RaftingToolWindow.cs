using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

/// <summary>
/// Represents a rafting window.
/// </summary>
internal class RaftingToolWindow : Window, IRaftingWindow {

	private const int WM_CLOSE = 0x0010;
	private const int WM_NCLBUTTONDOWN = 0x00A1;
	private const int WM_NCLBUTTONDBLCLK = 0x00A3;
	private const int WM_NCRBUTTONDOWN = 0x00A4;
	private const int WM_NCRBUTTONUP = 0x00A5;
	private const int HTCAPTION = 2;

	private static readonly DependencyPropertyKey IsClosingPropertyKey;

	/// <summary>
	/// Identifies the <c>IsClosing</c> dependency property.
	/// </summary>
	public static readonly DependencyProperty IsClosingProperty;

	/// <summary>
	/// Handles static initialization for the <see cref="RaftingToolWindow"/> type.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	static RaftingToolWindow() {
		IsClosingPropertyKey = DependencyProperty.RegisterReadOnly("IsClosing", typeof(bool), typeof(RaftingToolWindow), new FrameworkPropertyMetadata(false));
		IsClosingProperty = IsClosingPropertyKey.DependencyProperty;

		ShowInTaskbarProperty.OverrideMetadata(typeof(RaftingToolWindow), new FrameworkPropertyMetadata(false));
		WindowStyleProperty.OverrideMetadata(typeof(RaftingToolWindow), new FrameworkPropertyMetadata(WindowStyle.ToolWindow));
	}

	private DockingWindowCloseReason closeReason = DockingWindowCloseReason.RaftingWindowClosed;
	private PreviewState dragParameters;
	private bool forceClose;
	private DockingWindowContainer toolContainer;

	/// <summary>
	/// Initializes a new instance of the <see cref="RaftingToolWindow"/> class.
	/// </summary>
	/// <param name="raftingHost">A <see cref="RaftingHost"/> instance.</param>
	public RaftingToolWindow(RaftingHost raftingHost) {
		if (raftingHost == null) throw new ArgumentNullException("raftingHost");

		RaftingHost.SetRaftingWindow(this, this);

		RaftingHost = raftingHost;

		Owner = Window.GetWindow(DockSite);

		RaftingHost.LayoutChanged += new RoutedEventHandler(raftingHost_LayoutChanged);

		Setup(raftingHost.Location, DockSite.GetControlSizeForState(raftingHost, DockingWindowState.Undocked));
	}

	/// <summary>
	/// Gets or sets the <see cref="RaftingHost"/> that is the content of the window.
	/// </summary>
	private RaftingHost RaftingHost {
		get { return this.Content as RaftingHost; }
		set { this.Content = value; }
	}

	/// <summary>
	/// Gets the <see cref="DockSite"/> of the hosted <see cref="RaftingHost"/>.
	/// </summary>
	private DockSite DockSite {
		get { return this.RaftingHost.DockSite; }
	}

	/// <summary>
	/// Sets whether the window is closing.
	/// </summary>
	/// <param name="value">The new value.</param>
	private void SetIsClosing(bool value) {
		SetValue(RaftingToolWindow.IsClosingPropertyKey, value);
	}

	private void BeginMove(object sender, DockingPreviewEventArgs e) {
		IPreviewWindow previewWindow = (IPreviewWindow)sender;

		DockSite dockSite = this.DockSite;
		if (dockSite != null) {
			dragParameters = new PreviewState();
			dragParameters.Origin = DockSite.CreateHostedTarget(RaftingHost);

			previewWindow.IsActive = false;
		}
		else 
			e.Cancel = true;
	}
	private void Moving(object sender, DockingPreviewEventArgs e) {
		IPreviewWindow previewWindow = (IPreviewWindow)sender;

		DockSite dockSite = this.DockSite;
		if (dockSite != null) {
			var dockTargetContext = dockSite.UpdateDockTarget(RaftingHost.Content as FrameworkElement, dragParameters.Origin, e.MouseEventArgs);

			previewWindow.IsActive = (dockTargetContext.DockingType == Direction.None);
		}
		else {
			e.Cancel = true;
		}
	}
	private void EndMove(object sender, DockingPreviewEventArgs e) {
		IPreviewWindow previewWindow = (IPreviewWindow)sender;

		DockSite dockSite = this.DockSite;
		DropResult dockTargetContext = null;
		if (dockSite != null) {
			dockTargetContext = dockSite.UpdateDockTarget(RaftingHost.Content as FrameworkElement, dragParameters.Origin, e.MouseEventArgs);

			dockSite.ClearPreviews();
		}
		else {
			e.Cancel = true;
		}

		if (!e.Cancel) {
			// Get the container instance
			IDockTarget dockTarget = dockTargetContext.DockTarget as IDockTarget;
			if ((dockTargetContext.DockingType != Direction.None) && (dockTarget != null))
			{
				// Store the active DockingWindow
				DockingWindow activeWindow = dockSite.ActiveWindow;

				// Execute the drop operation
				dockSite.FindDropTarget(RaftingHost.Content as FrameworkElement, dockTarget, dockTargetContext.DockingType);

				// Restore the active DockingWindow
				dockSite.ActivateWindow(activeWindow);
			}
			else {
				// Set the position in case the preview window was not in view 
				AnimationHelper.EnableWindowAnimation(this, false);
				Left = previewWindow.Location.X;
				AnimationHelper.EnableWindowAnimation(this, true);
				Top = previewWindow.Location.Y;
			}
		}

		dragParameters = null;
	}

	private DockingWindowContainer GetSingleContainer() {
		RaftingHost content = this.RaftingHost;
		if (content == null)
			return null;

		List<DependencyObject> dependencyObjects = DockSite.FindDescendants(content, ContainsWindowsDelegate, true);
		if (dependencyObjects.Count == 1) {
			return dependencyObjects[0] as DockingWindowContainer;
		}

		return null;
	}
	private void raftingHost_LayoutChanged(object sender, RoutedEventArgs e) => UpdateTitle();
	private void OnToolWindowContainerSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) => Title = (toolContainer.Title ?? string.Empty);
	private void OnToolWindowContainerPropertyChanged(object sender, PropertyChangedEventArgs e) {
		if (e.PropertyName == "Title")
			Title = (toolContainer.Title ?? string.Empty);
	}
	private void UpdateTitle() {
		if (toolContainer != null) {
			ToolWindowContainer.SetInheritableFlag(toolContainer, true);
			toolContainer.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(OnToolWindowContainerSelectionChanged);
			toolContainer.PropertyChanged -= new PropertyChangedEventHandler(OnToolWindowContainerPropertyChanged);

			this.Title = string.Empty;
		}

		toolContainer = GetSingleContainer();
		if (toolContainer != null) {
			ToolWindowContainer.SetInheritableFlag(toolContainer, false);
			toolContainer.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(OnToolWindowContainerSelectionChanged);
			toolContainer.PropertyChanged += new PropertyChangedEventHandler(OnToolWindowContainerPropertyChanged);
			Title = (toolContainer.Title ?? string.Empty);
		}
	}

	private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam, ref bool handled) {
		if (msg == WM_CLOSE) {
			if (forceClose) {
				forceClose = false;
				return IntPtr.Zero;
			}

			// Keep the window open if any of its tool windows may not be closed
			List<DependencyObject> toolWindows = DockSite.FindDescendants(RaftingHost, GetToolWindowsDelegate, true);
			foreach (ToolWindow toolWindow in toolWindows) {
				if (!toolWindow.CanCloseResolved) {
					handled = true;
					return IntPtr.Zero;
				}
			}

			return IntPtr.Zero;
		}

		switch (msg) {
			case WM_NCLBUTTONDOWN: {
				if (wparam.ToInt32() != HTCAPTION)
					break;

				// The user pressed the mouse on the title bar, so start a drag preview
				Activate();
				DockSite dockSite = DockSite;
				if ((dockSite == null) || (RaftingHost == null) || (DockingWindow.GetState(RaftingHost) != DockingWindowState.Undocked))
					break;

				ToolWindowRaftingDropTarget dropTarget = new ToolWindowRaftingDropTarget();
				System.Windows.Controls.Image image = DockingHelper.CaptureImage(this);
				image.HorizontalAlignment = HorizontalAlignment.Center;
				image.Opacity = 0.4;
				image.Margin = new Thickness(0, 0, 0, SystemParameters.ResizeFrameHorizontalBorderHeight);
				image.VerticalAlignment = VerticalAlignment.Bottom;
				dropTarget.Content = image;

				IPreviewWindow previewWindow = dockSite.CreatePreview(RaftingHost);
				previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(BeginMove);
				previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(Moving);
				previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(EndMove);
				previewWindow.SetupByWindow(this, dropTarget);
				previewWindow.StartPreview();

				handled = true;
				break;
			}
			case WM_NCLBUTTONDBLCLK: {
				if (wparam.ToInt32() != HTCAPTION)
					break;

				// The user double-clicked on the title bar, so dock the window
				DockSite dockSite = DockSite;
				RaftingHost raftingHost = RaftingHost;
				if ((dockSite != null) && (raftingHost != null) && (raftingHost.CanDock) && (DockingWindow.GetState(raftingHost) == DockingWindowState.Undocked)) {
					DockingWindow activeWindow = dockSite.ActiveWindow;
					dockSite.ApplyDockState(raftingHost, DockingWindowState.Docked);
					dockSite.ActivateWindow(activeWindow);
				}

				handled = true;
				break;
			}
			case WM_NCRBUTTONDOWN: {
				if (wparam.ToInt32() == HTCAPTION)
					handled = true;
				break;
			}
			case WM_NCRBUTTONUP: {
				if (wparam.ToInt32() != HTCAPTION)
					break;

				DockSite dockSite = DockSite;
				if (dockSite == null)
					break;

				if (!IsActive)
					Activate();
				if (this.IsKeyboardFocused)
					this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

				// The user right-clicked on the title bar, so show the options menu
				DockingWindow activeWindow = dockSite.ActiveWindow;
				if ((activeWindow == null) && (toolContainer != null) && (toolContainer.SelectedWindow != null))
					activeWindow = toolContainer.SelectedWindow;

				List<DependencyObject> toolWindows = DockSite.FindDescendants(RaftingHost, GetVisibleDelegate, true);
				if ((activeWindow != null) && (toolWindows.Contains(activeWindow)) && (activeWindow.HasOptionsResolved)) {
					var e = new DockingWindowContextMenuEventArgs(activeWindow, DockSite.WindowContextMenuEvent, this);
					e.ContextMenu = activeWindow.OptionsMenu;
					dockSite.RaiseWindowContextMenu(e, this);
					if ((!e.Cancel) && (e.ContextMenu != null) && (e.ContextMenu.Items.Count > 0)) {
						e.ContextMenu.PlacementTarget = this;
						e.ContextMenu.IsOpen = true;
					}
				}

				handled = true;
				break;
			}
		}

		return IntPtr.Zero;
	}

	/// <summary>
	/// Closes the window for the specified reason.
	/// </summary>
	/// <param name="reason">A <see cref="DockingWindowCloseReason"/> value.</param>
	public void Close(DockingWindowCloseReason reason) {
		closeReason = reason;
		forceClose = true;
		Close();
	}

	/// <summary>
	/// Raises the <see cref="Window.Closed"/> event.
	/// </summary>
	/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
	protected override void OnClosed(EventArgs e) {
		DockSite dockSite = DockSite;
		if (dockSite != null) {
			Window ownerWindow = Window.GetWindow(dockSite);
			if (ownerWindow != null)
				ownerWindow.Activate();
		}

		RaftingHost = null;
		UpdateTitle();

		base.OnClosed(e);

		BindingOperations.ClearAllBindings(this);
		SetIsClosing(false);
	}

	/// <summary>
	/// Raises the <see cref="Window.Closing"/> event.
	/// </summary>
	/// <param name="e">A <see cref="CancelEventArgs"/> that contains the event data.</param>
	protected override void OnClosing(CancelEventArgs e) {
		base.OnClosing(e);

		if (e.Cancel) {
			closeReason = DockingWindowCloseReason.RaftingWindowClosed;
			return;
		}

		SetIsClosing(true);

		bool cancel = false;
		DockSite dockSite = DockSite;
		if (dockSite != null) {
			List<DependencyObject> toolWindows = DockSite.FindDescendants(RaftingHost, GetDockableWindowsDelegate, false);
			foreach (ToolWindow toolWindow in toolWindows)
				cancel |= !dockSite.CloseWindow(toolWindow, closeReason, false);
		}

		closeReason = DockingWindowCloseReason.RaftingWindowClosed;

		if (cancel) {
			e.Cancel = true;
			SetIsClosing(false);
			return;
		}

		RaftingHost.LayoutChanged -= new RoutedEventHandler(raftingHost_LayoutChanged);
	}

	/// <summary>
	/// Invoked when a key is pressed while the window has focus.
	/// </summary>
	/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
	protected override void OnPreviewKeyDown(KeyEventArgs e) {
		DockSite dockSite = DockSite;
		if (dockSite != null)
			dockSite.ProcessKeyDown(e);

		if (!e.Handled)
			base.OnPreviewKeyDown(e);
	}

	/// <summary>
	/// Raises the <see cref="Window.SourceInitialized"/> event.
	/// </summary>
	/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
	protected override void OnSourceInitialized(EventArgs e) {
		base.OnSourceInitialized(e);

		IntPtr handle = new WindowInteropHelper(this).Handle;
		HwndSource.FromHwnd(handle).AddHook(new HwndSourceHook(WndProc));
	}

	#region IRaftingWindow Interface

	/// <summary>
	/// Gets the <see cref="DockSite"/> in which the instance resides.
	/// </summary>
	/// <value>The owning <see cref="DockSite"/> control for this instance.</value>
	DockSite IRaftingWindow.DockSite {
		get { return this.DockSite; }
	}

	/// <summary>
	/// Gets if the window is closing.
	/// </summary>
	/// <value><see langword="true"/> if the window is closing; otherwise, <see langword="false"/>.</value>
	bool IRaftingWindow.IsClosing {
		get { return (bool)GetValue(RaftingToolWindow.IsClosingProperty); }
	}

	/// <summary>
	/// Gets the <see cref="Visibility"/> of the window contents.
	/// </summary>
	/// <value>A <see cref="System.Windows.Visibility"/> value.</value>
	Visibility IRaftingWindow.Visibility {
		get { return this.Visibility; }
		set { this.Visibility = value; }
	}

	/// <summary>
	/// Gets the <see cref="RaftingHost"/> instance owned by the window.
	/// </summary>
	/// <value>A <see cref="RaftingHost"/> instance owned by the window.</value>
	RaftingHost IRaftingWindow.RaftingHost {
		get { return this.Content as RaftingHost; }
	}

	/// <summary>
	/// Gets the <see cref="Point"/> of the window's location.
	/// </summary>
	/// <value>A <see cref="Point"/> value.</value>
	Point IRaftingWindow.Location {
		get { return new Point(this.Left, this.Top); }
	}

	/// <summary>
	/// Sets up the new window.
	/// </summary>
	/// <param name="location">The optional <see cref="Point"/> to use for the location.</param>
	/// <param name="contentSize">The <see cref="Size"/> of the window content.</param>
	public void Setup(Point? location, Size contentSize) {
		this.Width = contentSize.Width + SystemParameters.ResizeFrameVerticalBorderWidth * 2;
		this.Height = contentSize.Height + SystemParameters.ResizeFrameHorizontalBorderHeight * 2 + SystemParameters.SmallCaptionHeight;

		if (location != null) {
			this.Left = location.Value.X;
			this.Top = location.Value.Y;
		}
	}

	/// <summary>
	/// Snaps the rafting window to the screen.
	/// </summary>
	public void SnapToScreen() {
		Rect newBounds = AnimationHelper.EnsureBoundsRect(new Rect(this.Left, this.Top, this.Width, this.Height));
		if (this.Left != newBounds.Left) this.Left = newBounds.Left;
		if (this.Top != newBounds.Top) this.Top = newBounds.Top;
	}

	/// <summary>
	/// Gets the container that is used when <see cref="RaftingHost"/> only has a single.
	/// </summary>
	/// <value>A <see cref="DockingWindowContainer"/> instance or <see langword="null"/> if no container exists.</value>
	DockingWindowContainer IRaftingWindow.SingleContainer {
		get { return toolContainer; }
	}

	/// <summary>
	/// Activates this instance.
	/// </summary>
	/// <returns>Returns <see langword="true"/> if input focus could be given to the window; otherwise, <see langword="false"/>.</returns>
	bool IRaftingWindow.Activate() => this.Activate();

	/// <summary>
	/// Occurs when the window is activated.
	/// </summary>
	event EventHandler IRaftingWindow.Activated {
		add { this.Activated += value; }
		remove { this.Activated -= value; }
	}

	/// <summary>
	/// Occurs when the window is closed.
	/// </summary>
	event EventHandler IRaftingWindow.Closed {
		add { this.Closed += value; }
		remove { this.Closed -= value; }
	}

	/// <summary>
	/// Shows the window.
	/// </summary>
	void IRaftingWindow.Show() => this.Show();

	/// <summary>
	/// Gets the desired <see cref="Size"/>.
	/// </summary>
	/// <value>A <see cref="Size"/> representing the desired size.</value>
	Size IRaftingWindow.DesiredSize {
		get { return this.DesiredSize; }
	}

	/// <summary>
	/// Gets if the rafting window is visible.
	/// </summary>
	/// <value><see langword="true"/> if the window is visible; otherwise, <see langword="false"/>.</value>
	bool IRaftingWindow.IsVisible {
		get { return this.IsVisible; }
	}

	/// <summary>
	/// Occurs when the location of the window changes.
	/// </summary>
	event EventHandler IRaftingWindow.LocationChanged {
		add { this.LocationChanged += value; }
		remove { this.LocationChanged -= value; }
	}

	#endregion

	#region Delegate Methods

	private static bool ContainsWindowsDelegate(DependencyObject node) {
		return (node is DockingWindowContainer && ((DockingWindowContainer)node).VisualItems.Length > 0);
	}

	private static bool GetToolWindowsDelegate(DependencyObject node) {
		return (node is ToolWindow);
	}

	private static bool GetDockableWindowsDelegate(DependencyObject node) {
		return (node is ToolWindow);
	}

	private static bool GetVisibleDelegate(DependencyObject node) {
		if (node is ToolWindow) return true;
		return false;
	}

	#endregion

	/// <summary>
	/// Holds the state of a drag preview.
	/// </summary>
	private class PreviewState {
		public DockTargetBase Origin;
	}
}
