using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents the root control containing the MDI container and document windows.
	/// </summary>
	public class Workspace : ContentControl, DockableWindow, IDockTarget {

		private WeakReference activeWindowContainer;
		private static readonly DependencyPropertyKey IsActivePropertyKey = DependencyProperty.RegisterAttachedReadOnly("IsActive", typeof(bool), typeof(Workspace), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
		private static readonly DependencyPropertyKey WorkspacePropertyKey = DependencyProperty.RegisterAttachedReadOnly("Workspace", typeof(Workspace), typeof(Workspace), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, WorkspacePropertyChanged));
		/// <summary>
		/// Identifies the <see cref="IsActive"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsActiveProperty = IsActivePropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Workspace"/> attached dependency property.
		/// </summary>
		public static readonly DependencyProperty WorkspaceProperty = WorkspacePropertyKey.DependencyProperty;

		/// <summary>
		/// Initializes static members of the <see cref="Workspace"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Workspace() {
			Control.IsTabStopProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
			DockSite.HostedRaftingWindowsProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(true));
			DockSite.RaftingWindowsProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(typeof(Workspace)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Workspace"/> class.
		/// </summary>
		public Workspace() : base() {
			DockingWindow.SetState(this, DockingWindowState.Document);
			Workspace.SetWorkspace(this, this);
			this.UniqueId = Guid.NewGuid();
		}

		/// <summary>
		/// Gets the active container.
		/// </summary>
		internal DockWindowGroup ActiveContainer {
			get {
				if ((activeWindowContainer != null) && (activeWindowContainer.IsAlive)) return activeWindowContainer.Target as DockWindowGroup;
				return null;
			}
		}

		/// <summary>
		/// Gets a collection of all <see cref="DockingWindow"/> objects contained within the
		/// MDI container.
		/// </summary>
		/// <returns>The collection.</returns>
		internal DockingWindowCollection GetDockingWindows() {
			var result = new DockingWindowCollection();
			AutoHideManager mdiHost = this.Content as AutoHideManager;
			if ((mdiHost != null) && (mdiHost.HasHosts())) {
				DockWindowGroup[] containers = mdiHost.GetHosts();
				for (int i = 0; i < containers.Length; i++) {
					DockWindowGroup container = containers[i];
					result.AddRange(container.GetWindows());
				}
			}
			return result;
		}

		/// <summary>
		/// Retrieves the <see cref="Workspace"/> for the specified object.
		/// </summary>
		/// <param name="obj">The dependency object from which to retrieve the <see cref="Workspace"/>.</param>
		/// <returns>
		/// The <see cref="Workspace"/> for the specified object or <c>null</c> if the
		/// property has not been set.
		/// </returns>
		public static Workspace GetWorkspace(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (Workspace)obj.GetValue(Workspace.WorkspaceProperty);
		}

		/// <summary>
		/// Gets the MDI host contained within this <see cref="Workspace"/>.
		/// </summary>
		internal AutoHideManager MdiHost {
			get { return this.Content as AutoHideManager; }
		}

		/// <summary>
		/// Makes the specified container the active container of this <see cref="Workspace"/>.
		/// </summary>
		/// <param name="caller">The container to activate, or <c>null</c> to clear the active container.</param>
		internal void SetActiveContainer(DockWindowGroup caller) {
			DependencyObject oldChild = null;
			if ((activeWindowContainer != null) && (activeWindowContainer.IsAlive)) oldChild = activeWindowContainer.Target as DependencyObject;

			// Avoid any change if the container is already active
			if (caller != oldChild) {

				// Remove active property from old child (if still located in tree)
				if (null != oldChild) Workspace.SetIsActive(oldChild, false);

				// Release reference to last child
				this.activeWindowContainer = null;

				DependencyObject newChild = caller as DependencyObject;
				if (null != newChild) {

					// Set active property for new child
					Workspace.SetIsActive(newChild, true);
					this.activeWindowContainer = new WeakReference(newChild);
				}
			}
		}

		/// <summary>
		/// Called when the <see cref="Workspace.WorkspaceProperty"/> has changed for a dependency object.
		/// </summary>
		/// <param name="d">The dependency object with the property which has changed.</param>
		/// <param name="e">Additional information about the event.</param>
		private static void WorkspacePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Workspace oldValue = e.OldValue as Workspace;
			Workspace newValue = e.NewValue as Workspace;

			// Notify old and new workspaces of hierarchy change
			if (oldValue != null) oldValue.OnParentChanged(d);
			if (newValue != null) newValue.OnWorkspaceHierarchyChanged(d);
		}

		/// <summary>
		/// Called when the specified object has been added to the hierarchy of this <see cref="Workspace"/>.
		/// </summary>
		/// <param name="sender">The object on which the <see cref="Workspace.WorkspaceProperty"/> property has changed.</param>
		/// <remarks>
		/// If there is no active container yet and the object is a container, it becomes the active container.
		/// </remarks>
		private void OnWorkspaceHierarchyChanged(DependencyObject sender) {
			if ((activeWindowContainer != null) && (activeWindowContainer.IsAlive)) return;

			DockWindowGroup container = sender as DockWindowGroup;
			if (container != null) this.SetActiveContainer(container);
		}

		/// <summary>
		/// Synchronizes the mdi window collections.
		/// </summary>
		/// <param name="mdiHost">The new MDI host.</param>
		private void SynchronizeContainerItemsSource(AutoHideManager mdiHost) {
			AutoHideManager oldMdiHost = this.Content as AutoHideManager;
			DockingWindowCollection windows = this.GetDockingWindows();

			// Remember the active window if it is displayed in the container
			DockingWindow activeWindow = null;
			if (this.DockSite != null) {
				activeWindow = this.DockSite.ActiveWindow;
				if (!windows.Contains(activeWindow)) activeWindow = null;
			}

			if (oldMdiHost != null) {
				foreach (var window in windows) oldMdiHost.RemoveDocumentWindow(window);
			}
			this.Content = mdiHost;

			using (var enumerator = windows.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					var row = enumerator.Current;
					mdiHost.AddDocumentWindow(row);
				}
			}

			if (activeWindow != null) activeWindow.Activate();
		}

		/// <summary>
		/// Called when the specified object has been removed from the hierarchy of this <see cref="Workspace"/>.
		/// </summary>
		/// <param name="parent">The object that was removed.</param>
		private void OnParentChanged(DependencyObject parent) {
			if ((activeWindowContainer != null) && (activeWindowContainer.IsAlive) && (activeWindowContainer.Target == parent)) {
				DockWindowGroup container = null;

				// Is there an MDI host?
				AutoHideManager mdiHost = this.MdiHost;
				if ((mdiHost != null) && (mdiHost.HasHosts())) {
					DockWindowGroup[] containers = mdiHost.GetHosts();
					container = containers[0];
				}
				this.SetActiveContainer(container);
			}
		}

		/// <summary>
		/// Called to allow this object to determine its ultimate sizing.
		/// </summary>
		/// <param name="finalSize">The final size of the incoming bounds.</param>
		/// <returns>The final size to use.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			DockSite.SetControlSize(this, finalSize);
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> that contains the <see cref="Workspace"/>.
		/// </summary>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
		}

		/// <summary>
		/// Retrieves the is active state for the specified object.
		/// </summary>
		/// <param name="obj">The object from which to read the property value.</param>
		/// <returns>
		/// <c>true</c> if the child element is the active element in the hierarch; otherwise, <c>false</c>.
		/// </returns>
		public static bool GetIsActive(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(Workspace.IsActiveProperty);
		}

		/// <summary>
		/// Sets the is active state on the specified property.
		/// </summary>
		/// <param name="obj">The object to which the property is written.</param>
		/// <param name="value">The required is active state.</param>
		private static void SetIsActive(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(Workspace.IsActivePropertyKey, value);
		}

		/// <summary>
		/// Called when the content of this control changes.
		/// </summary>
		/// <param name="oldContent">The old content.</param>
		/// <param name="newContent">The new content.</param>
		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);
			this.SetActiveContainer(null);
		}

		/// <summary>
		/// Switches the workspace to use a standard MDI container.
		/// </summary>
		public void SwitchToStandardMdi() {
			if (!(this.Content is StandardMdiHost)) this.SynchronizeContainerItemsSource(new StandardMdiHost());
		}

		/// <summary>
		/// Switches the workspace to use a tabbed MDI container.
		/// </summary>
		public void SwitchToTabbedMdi() {
			if (!(this.Content is TabbedMdiHost)) this.SynchronizeContainerItemsSource(new TabbedMdiHost());
		}

		/// <summary>
		/// Gets the unique ID of this <see cref="Workspace"/>.
		/// </summary>
		public Guid UniqueId {
			get { return (Guid)GetValue(DockSite.UniqueIdProperty); }
			internal set { this.SetValue(DockSite.DockSiteKey, value); }
		}

		/// <summary>
		/// Sets the <see cref="Workspace"/> on the specified object.
		/// </summary>
		/// <param name="obj">The dependency object from which to retrieve the <see cref="Workspace"/>.</param>
		/// <param name="value">
		/// The <see cref="Workspace"/> for the specified object or <c>null</c> to unset the property.
		/// </param>
		private static void SetWorkspace(DependencyObject obj, Workspace value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(Workspace.WorkspacePropertyKey, value);
		}
	}
}
