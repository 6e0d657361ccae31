using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
	/// <summary>
	/// Represents an environment that is capable of hosting <see cref="AutoHideTabStrip" /> controls and <see cref="ToolWindow" /> controls that are in an auto-hide state.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHideHost : ContentControl
	{
		
		private ToolWindow					activeToolWindow;
		private DispatcherTimer				deactivationTimer;

		private ToolWindowContainerCollection bottomContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection leftContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection rightContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection topContainers = new ToolWindowContainerCollection();

		/// <summary>
		/// Occurs when the layout of the items have changed.
		/// </summary>
		[Description("Occurs when the layout of the items have changed.")]
		internal event RoutedEventHandler LayoutChanged {
			add    { AddHandler(AutoHideHost.LayoutChangedEvent, value); }
			remove { RemoveHandler(AutoHideHost.LayoutChangedEvent, value); }
		}
		#region Static Members

		internal static readonly RoutedEvent LayoutChangedEvent;
		private static readonly DependencyPropertyKey ActiveTabItemPropertyKey;
		internal static readonly DependencyPropertyKey AutoHideHostPropertyKey;
		private static readonly DependencyPropertyKey PopupPropertyKey;

		/// <summary>
		/// Identifies the <see cref="ActiveTabItem"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActiveTabItemProperty;

		/// <summary>
		/// Identifies the <see cref="AutoHideHost"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AutoHideHostProperty;

		/// <summary>
		/// Identifies the <see cref="Popup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupProperty;

		/// <summary>
		/// Initializes static members of the <see cref="AutoHideHost"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHideHost() {
			// Register Routed Events
			AutoHideHost.LayoutChangedEvent = EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(AutoHideHost));
			
			// Register Properties
			AutoHideHost.ActiveTabItemPropertyKey = DependencyProperty.RegisterReadOnly("ActiveTabItem", typeof(AutoHideTabItem), typeof(AutoHideHost), new FrameworkPropertyMetadata(null));
			AutoHideHost.AutoHideHostPropertyKey = DependencyProperty.RegisterAttachedReadOnly("AutoHideHost", typeof(AutoHideHost), typeof(AutoHideHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
			AutoHideHost.PopupPropertyKey = DependencyProperty.RegisterReadOnly("Popup", typeof(AutoHidePopup), typeof(AutoHideHost), new FrameworkPropertyMetadata(null));

			AutoHideHost.ActiveTabItemProperty = AutoHideHost.ActiveTabItemPropertyKey.DependencyProperty;
			AutoHideHost.AutoHideHostProperty = AutoHideHost.AutoHideHostPropertyKey.DependencyProperty;
			AutoHideHost.PopupProperty = AutoHideHost.PopupPropertyKey.DependencyProperty;
			
			// Override metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHideHost), new FrameworkPropertyMetadata(typeof(AutoHideHost)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(AutoHideHost), new FrameworkPropertyMetadata(false));
			
			// Register class handlers
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabStrip.PreviewToolWindowButtonClickEvent, new EventHandler<AutoHideToolWindowEventArgs>(AutoHideHost.OnPreviewToolWindowButtonClickStatic));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabItem.TabMouseEnterEvent, new EventHandler<AutoHideTabItemEventArgs>(AutoHideHost.OnTabItemMouseEnterStatic));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabItem.TabMouseLeaveEvent, new EventHandler<AutoHideTabItemEventArgs>(AutoHideHost.OnTabItemMouseLeaveStatic));
			
			// Register command bindings
			CommandManager.RegisterClassCommandBinding(typeof(AutoHideHost), new CommandBinding(DockingCommands.ActivatePrimaryDocument, OnActivatePrimaryDocumentExecuted, OnActivatePrimaryDocumentCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(AutoHideHost), new CommandBinding(DockingCommands.ClosePrimaryDocument, OnClosePrimaryDocumentExecuted, OnClosePrimaryDocumentCanExecute));
		}

		/// <summary>
		/// Handles logic for the <see cref="DockingCommands.ActivatePrimaryDocument"/> command.
		/// </summary>
		/// <param name="target">The command target.</param>
		/// <param name="e">A <see cref="CanExecuteRoutedEventArgs"/> that contains the event data.</param>
		private static void OnActivatePrimaryDocumentCanExecute(object target, CanExecuteRoutedEventArgs e) {
			AutoHideHost autoHideHost = target as AutoHideHost;
			DockSite dockSite = autoHideHost.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasFocusableWorkspaceContent;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Handles logic for the <see cref="DockingCommands.ActivatePrimaryDocument"/> command.
		/// </summary>
		/// <param name="target">The command target.</param>
		/// <param name="e">A <see cref="ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnActivatePrimaryDocumentExecuted(object target, ExecutedRoutedEventArgs e) {
			AutoHideHost autoHideHost = target as AutoHideHost;
			DockSite dockSite = autoHideHost.DockSite;
			if (dockSite != null) {
				if (dockSite.ActivatePrimaryDocument())
					autoHideHost.Deactivate();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Handles logic for the <see cref="DockingCommands.ClosePrimaryDocument"/> command.
		/// </summary>
		/// <param name="target">The command target.</param>
		/// <param name="e">A <see cref="CanExecuteRoutedEventArgs"/> that contains the event data.</param>
		private static void OnClosePrimaryDocumentCanExecute(object target, CanExecuteRoutedEventArgs e) {
			AutoHideHost autoHideHost = target as AutoHideHost;
			DockSite dockSite = autoHideHost.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasDocuments;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Handles logic for the <see cref="DockingCommands.ClosePrimaryDocument"/> command.
		/// </summary>
		/// <param name="target">The command target.</param>
		/// <param name="e">A <see cref="ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnClosePrimaryDocumentExecuted(object target, ExecutedRoutedEventArgs e) {
			AutoHideHost autoHideHost = target as AutoHideHost;
			DockSite dockSite = autoHideHost.DockSite;
			if (dockSite != null) dockSite.ClosePrimaryDocument();
			e.Handled = true;
		}

		/// <summary>
		/// Occurs when a tool window button on an auto-hide tab strip is clicked.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private static void OnPreviewToolWindowButtonClickStatic(object sender, AutoHideToolWindowEventArgs e) {
			AutoHideHost autoHideHost = (AutoHideHost)sender;
			ToolWindow toolWindow = e.Window as ToolWindow;
			if (toolWindow != null)
				autoHideHost.Activate(toolWindow, e.ShouldFocus(), autoHideHost.DefaultOpenAnimation);
			e.Handled = true;
		}

		/// <summary>
		/// Occurs when the mouse enters an auto-hide tab item.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private static void OnTabItemMouseEnterStatic(object sender, AutoHideTabItemEventArgs e) {
			AutoHideHost autoHideHost = (AutoHideHost)sender;
			autoHideHost.deactivationTimer.Stop();
			e.Handled = true;
		}

		/// <summary>
		/// Occurs when the mouse leaves an auto-hide tab item.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private static void OnTabItemMouseLeaveStatic(object sender, AutoHideTabItemEventArgs e) {
			AutoHideHost autoHideHost = (AutoHideHost)sender;
			autoHideHost.StartDeactivationTimer();
			e.Handled = true;
		}

		/// <summary>
		/// Gets the <see cref="AutoHideHost"/> that contains the specified object.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns>The <see cref="AutoHideHost"/> that contains the specified object.</returns>
		public static AutoHideHost GetAutoHideHost(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("");
			return (AutoHideHost)obj.GetValue(AutoHideHost.AutoHideHostProperty);
		}

		/// <summary>
		/// Sets the <see cref="AutoHideHost"/> that contains the specified object.
		/// </summary>
		/// <param name="obj">The object to update.</param>
		/// <param name="value">The <see cref="AutoHideHost"/> to set.</param>
		private static void SetAutoHideHost(DependencyObject obj, AutoHideHost value) {
			if (obj == null)
				throw new ArgumentNullException("");
			obj.SetValue(AutoHideHost.AutoHideHostPropertyKey, value);
		}
		
		#endregion

		#region Object Lifetime

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHideHost"/> class.
		/// </summary>
		public AutoHideHost() {
			this.Popup = new AutoHidePopup();
			this.Popup.PopupMouseEnter += new EventHandler<RoutedEventArgs>(this.OnPopupMouseEnter);
			this.Popup.PopupMouseLeave += new EventHandler<RoutedEventArgs>(this.OnPopupMouseLeave);

			bottomContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnContainersCollectionChanged);
			leftContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnContainersCollectionChanged);
			rightContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnContainersCollectionChanged);
			topContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnContainersCollectionChanged);

			deactivationTimer = new DispatcherTimer();
			deactivationTimer.Tick += new EventHandler(this.OnDeactivationTimerTick);

			DockingWindow.SetInheritableFlag(this, true);
			DockingWindow.SetInheritableState(this, DockingWindowState.AutoHide);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Activates the specified tool window.
		/// </summary>
		/// <param name="toolWindow">The tool window to activate.</param>
		/// <param name="focus">Whether to focus the tool window.</param>
		/// <param name="animation">The animation to use.</param>
		/// <returns><c>true</c> if the tool window was activated; otherwise, <c>false</c>.</returns>
		private bool ActivateCore(ToolWindow toolWindow, bool focus, SlideAnimations animation) {
			deactivationTimer.Stop();

			if (activeToolWindow != toolWindow) {
				if (activeToolWindow != null) {
					ToolWindowContainer previousContainer = this.ActiveToolWindowContainer;
					if ((previousContainer != null) && (previousContainer.IsKeyboardFocusWithin)) {
						this.Popup.CloseImmediately();
						focus = true;
					}
				}

				activeToolWindow = toolWindow;

				if (activeToolWindow != null) {
					ToolWindowContainer container = this.ActiveToolWindowContainer;
					if (container != null) {
						Dock dock = this.GetDock(activeToolWindow);
						Size size = DockSite.GetControlSize(activeToolWindow);
						double extent = ((dock == Dock.Left) || (dock == Dock.Right) ? size.Width : size.Height);
						activeToolWindow.IsSelected = true;
						DockSite.SetControlSize(activeToolWindow, size);
						this.Popup.Show(container, dock, extent, animation);
					}
				}
			}

			if (focus) {
				ToolWindowContainer focusContainer = this.ActiveToolWindowContainer;
				if (focusContainer != null)
					focusContainer.TryFocusWindow(true);
			}

			return true;
		}

		/// <summary>
		/// Gets the container of the active tool window.
		/// </summary>
		private ToolWindowContainer ActiveToolWindowContainer {
			get {
				if (activeToolWindow == null)
					return null;
				return activeToolWindow.ParentContainer as ToolWindowContainer;
			}
		}

		/// <summary>
		/// Closes the popup if it no longer shows the active container.
		/// </summary>
		private void ClosePopupIfInactive() {
			if (this.Popup.ChildDockingWindowContainer != this.ActiveToolWindowContainer)
				this.Popup.CloseImmediately();
		}

		/// <summary>
		/// Gets the bounds of the content area.
		/// </summary>
		internal Rect ContentAreaBounds {
			get {
				UIElement contentArea = this.GetTemplateChild("") as UIElement;
				if (contentArea != null)
					return contentArea.TransformToAncestor(this).TransformBounds(new Rect(new Point(), contentArea.RenderSize));
				return new Rect();
			}
		}

		/// <summary>
		/// Gets the default close animation.
		/// </summary>
		private SlideAnimations DefaultCloseAnimation {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupCloseAnimation;
				return SlideAnimations.Slide | SlideAnimations.Fade;
			}
		}

		/// <summary>
		/// Gets the default open animation.
		/// </summary>
		private SlideAnimations DefaultOpenAnimation {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupOpenAnimation;
				return SlideAnimations.Slide | SlideAnimations.Fade;
			}
		}

		/// <summary>
		/// Finds the container on the specified side that holds a window with the specified unique ID.
		/// </summary>
		/// <param name="uniqueId">The unique ID of the window.</param>
		/// <param name="dock">The side to examine.</param>
		/// <returns>The container that was found, if any.</returns>
		internal ToolWindowContainer FindContainer(Guid uniqueId, Dock dock) {
			ToolWindowContainerCollection containers = this.GetContainersByDock(dock);
			foreach (ToolWindowContainer container in containers) {
				if (container.FindWindowByUniqueId(uniqueId) != null)
					return container;
			}
			return null;
		}

		/// <summary>
		/// Gets the container collection that holds the specified control.
		/// </summary>
		/// <param name="control">The control to examine.</param>
		/// <returns>The container collection.</returns>
		internal ToolWindowContainerCollection GetContainersOf(DependencyObject control) {
			return this.GetContainersByDock(this.GetDock(control));
		}

		/// <summary>
		/// Gets the container collection for the specified side.
		/// </summary>
		/// <param name="dock">The side.</param>
		/// <returns>The container collection.</returns>
		internal ToolWindowContainerCollection GetContainersByDock(Dock dock) {
			switch (dock) {
				case Dock.Left:
					return this.LeftContainers;
				case Dock.Top:
					return this.TopContainers;
				case Dock.Right:
					return this.RightContainers;
				default:
					return this.BottomContainers;
			}
		}

		/// <summary>
		/// Occurs when a container collection changes.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnContainersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if ((e.Action == NotifyCollectionChangedAction.Reset) && (!DesignerProperties.GetIsInDesignMode(this)))
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteAutoHideItemCollectionReset));

			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Remove:
				case NotifyCollectionChangedAction.Replace:
					if (e.OldItems != null) {
						foreach (DockingWindowContainer container in e.OldItems) {
							this.RemoveLogicalChild(container);
							container.ClearValue(AutoHideHost.AutoHideHostPropertyKey);
							container.ItemsChanged -= new NotifyCollectionChangedEventHandler(this.OnContainerItemsChanged);
						}
					}
					if (e.NewItems != null) {
						foreach (DockingWindowContainer container in e.NewItems) {
							this.AddLogicalChild(container);
							AutoHideHost.SetAutoHideHost(container, this);
							container.ItemsChanged += new NotifyCollectionChangedEventHandler(this.OnContainerItemsChanged);
						}
					}
					break;
			}

			this.ClosePopupIfInactive();
		}

		/// <summary>
		/// Occurs when the items of a container change.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnContainerItemsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.ClosePopupIfInactive();
		}

		/// <summary>
		/// Occurs when the deactivation timer elapses.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnDeactivationTimerTick(object sender, EventArgs e) {
			ToolWindowContainer container = this.ActiveToolWindowContainer;
			if ((container == null) || (!TitleBarButton.GetIsActive(container)))
				this.Deactivate();
		}

		/// <summary>
		/// Occurs when the mouse enters the popup.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnPopupMouseEnter(object sender, RoutedEventArgs e) {
			deactivationTimer.Stop();
			e.Handled = true;
		}

		/// <summary>
		/// Occurs when the mouse leaves the popup.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnPopupMouseLeave(object sender, RoutedEventArgs e) {
			this.StartDeactivationTimer();
			e.Handled = true;
		}

		/// <summary>
		/// Gets the delay before the popup closes.
		/// </summary>
		private Duration PopupCloseDelay {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupCloseDelay;
				return new Duration(TimeSpan.FromMilliseconds(500));
			}
		}

		/// <summary>
		/// Starts the deactivation timer.
		/// </summary>
		private void StartDeactivationTimer() {
			deactivationTimer.Interval = this.PopupCloseDelay.TimeSpan;
			deactivationTimer.Start();
		}

		#endregion

		#region Public Procedures

		/// <summary>
		/// Activates the specified tool window.
		/// </summary>
		/// <param name="toolWindow">The tool window to activate.</param>
		/// <param name="focus">Whether to focus the tool window.</param>
		/// <returns><c>true</c> if the tool window was activated; otherwise, <c>false</c>.</returns>
		public bool Activate(ToolWindow toolWindow, bool focus) {
			return this.Activate(toolWindow, focus, this.DefaultOpenAnimation);
		}

		/// <summary>
		/// Activates the specified tool window.
		/// </summary>
		/// <param name="toolWindow">The tool window to activate.</param>
		/// <param name="focus">Whether to focus the tool window.</param>
		/// <param name="animation">The animation to use.</param>
		/// <returns><c>true</c> if the tool window was activated; otherwise, <c>false</c>.</returns>
		public bool Activate(ToolWindow toolWindow, bool focus, SlideAnimations animation) {
			return this.ActivateCore(toolWindow, focus, animation);
		}

		/// <summary>
		/// Gets the collection of containers on the bottom side.
		/// </summary>
		public ToolWindowContainerCollection BottomContainers {
			get { return bottomContainers; }
		}

		/// <summary>
		/// Deactivates the active tool window.
		/// </summary>
		/// <returns><c>true</c> if the tool window was deactivated; otherwise, <c>false</c>.</returns>
		public bool Deactivate() {
			ToolWindowContainer container = this.ActiveToolWindowContainer;
			if (container != null) {
				if (container.IsKeyboardFocusWithin)
					return false;
				if (!DockingHelper.IsWindowActive(this))
					return false;
			}

			deactivationTimer.Stop();

			container = this.ActiveToolWindowContainer;
			if (container != null) {
				if (container.IsKeyboardFocusWithin)
					return false;
				this.Popup.Close(this.DefaultCloseAnimation);
			}
			activeToolWindow = null;
			return true;
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> that contains this host.
		/// </summary>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
			internal set { DockSite.AttachDockSite(this, value); }
		}

		/// <summary>
		/// Gets the side on which the specified control is located.
		/// </summary>
		/// <param name="control">The control to examine.</param>
		/// <returns>The side on which the control is located.</returns>
		public Dock GetDock(DependencyObject control) {
			Dock dock;
			if (this.TryGetDock(control, out dock))
				return dock;
			throw new ArgumentException(SR.GetString(SRName.ExAutoHideHostControlNotFound));
		}

		/// <summary>
		/// Gets the collection of containers on the left side.
		/// </summary>
		public ToolWindowContainerCollection LeftContainers {
			get { return leftContainers; }
		}

		/// <summary>
		/// Gets an enumerator for the logical children.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get {
				ArrayList children = new ArrayList();
				if (this.Content != null)
					children.Add(this.Content);
				children.AddRange(bottomContainers);
				children.AddRange(leftContainers);
				children.AddRange(rightContainers);
				children.AddRange(topContainers);
				return children.GetEnumerator();
			}
		}

		/// <summary>
		/// Gets the popup that displays the active tool window.
		/// </summary>
		public AutoHidePopup Popup {
			get { return this.GetValue(AutoHideHost.PopupProperty) as AutoHidePopup; }
			private set { this.SetValue(AutoHideHost.PopupPropertyKey, value); }
		}

		/// <summary>
		/// Gets the collection of containers on the right side.
		/// </summary>
		public ToolWindowContainerCollection RightContainers {
			get { return rightContainers; }
		}

		/// <summary>
		/// Gets the collection of containers on the top side.
		/// </summary>
		public ToolWindowContainerCollection TopContainers {
			get { return topContainers; }
		}

		/// <summary>
		/// Tries to get the side on which the specified control is located.
		/// </summary>
		/// <param name="control">The control to examine.</param>
		/// <param name="dock">The side on which the control is located.</param>
		/// <returns><c>true</c> if the control was found; otherwise, <c>false</c>.</returns>
		public bool TryGetDock(DependencyObject control, out Dock dock) {
			ToolWindowContainer container = control as ToolWindowContainer;
			if (container == null) {
				ToolWindow toolWindow = control as ToolWindow;
				if (toolWindow != null)
					container = toolWindow.ParentContainer as ToolWindowContainer;
			}

			dock = Dock.Left;
			if (container == null)
				return false;

			if (this.LeftContainers.Contains(container)) {
				dock = Dock.Left;
				return true;
			}
			if (this.RightContainers.Contains(container)) {
				dock = Dock.Right;
				return true;
			}
			if (this.TopContainers.Contains(container)) {
				dock = Dock.Top;
				return true;
			}
			if (this.BottomContainers.Contains(container)) {
				dock = Dock.Bottom;
				return true;
			}
			return false;
		}

		#endregion
		
	}
}
