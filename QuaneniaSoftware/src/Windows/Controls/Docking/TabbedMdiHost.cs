using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.ComponentModel;
using System.Security.Permissions;
using QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container that hosts a tabbed multiple-document interface (MDI) layout.
	/// </summary>
	public class TabbedMdiHost : HierarchyRootContainer, AutoHideManager {
		// Dependency Properties
		/// <summary>
		/// Identifies the <see cref="CanDocumentsAttach"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanDocumentsAttachProperty = DependencyProperty.RegisterAttached("CanDocumentsAttach", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="CanDocumentsDockBottom"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanDocumentsDockBottomProperty = DependencyProperty.RegisterAttached("CanDocumentsDockBottom", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="CanDocumentsDockLeft"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanDocumentsDockLeftProperty = DependencyProperty.RegisterAttached("CanDocumentsDockLeft", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="CanDocumentsDockRight"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanDocumentsDockRightProperty = DependencyProperty.RegisterAttached("CanDocumentsDockRight", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="CanDocumentsDockTop"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanDocumentsDockTopProperty = DependencyProperty.RegisterAttached("CanDocumentsDockTop", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="CanDocumentsDrag"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanDocumentsDragProperty = DependencyProperty.RegisterAttached("CanDocumentsDrag", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="IsCloseButtonOnTab"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCloseButtonOnTabProperty = DependencyProperty.RegisterAttached("IsCloseButtonOnTab", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="IsImageOnTab"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsImageOnTabProperty = DependencyProperty.RegisterAttached("IsImageOnTab", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="TabPlacement"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TabPlacementProperty = DependencyProperty.RegisterAttached("TabPlacement", typeof(TabPlacement), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.Inherits));

		// Define default DP values
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiHost() {
			DockSite.HostedRaftingWindowsProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true));
			DockSite.RaftingWindowsProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(typeof(TabbedMdiHost)));
			VisibilityProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(Visibility.Hidden));
		}

		#region AutoHideManager Members (INTERNAL)

		/// <summary>
		/// Attempts to open the specified dockable window.
		/// </summary>
		/// <param name="window">The dockable window.</param>
		/// <param name="focus">Whether the content is focused (if possible).</param>
		/// <returns>
		/// <c>true</c> if the window is opened; otherwise,<c>false</c>.
		/// </returns>
		bool AutoHideManager.ActivateDockableWindow(DockingWindow window, bool focus) {
			return this.ActivateDockableWindow(window, focus);
		}

		/// <summary>
		/// Returns a value indicating whether this target can dock the specified window.
		/// </summary>
		/// <param name="window">The docking window instance to check.</param>
		bool AutoHideManager.CanDockDockableWindow(DockingWindow window) {
			return this.CanDockDockableWindow(window);
		}

		/// <summary>
		/// Returns an array of child containers.
		/// </summary>
		DockWindowGroup[] AutoHideManager.Containers {
			get {
				return this.Containers;
			}
		}

		/// <summary>
		/// Removes a dockable window.
		/// </summary>
		/// <param name="window">The dockable window.</param>
		void AutoHideManager.RemoveDockableWindow(DockingWindow window) {
			this.RemoveDockableWindow(window);
		}

		/// <summary>
		/// Returns a value indicating whether this target has any dockable containers.
		/// </summary>
		bool AutoHideManager.HasContainers {
			get {
				return this.HasContainers;
			}
		}

		/// <summary>
		/// Adds a dockable window.
		/// </summary>
		/// <param name="window">The dockable window.</param>
		void AutoHideManager.AddDockableWindow(DockingWindow window) {
			this.AddDockableWindow(window);
		}

		#endregion

		/// <summary>
		/// Attempts to open the specified dockable window.
		/// </summary>
		/// <param name="window">The dockable window.</param>
		/// <param name="focus">Whether the content is focused (if possible).</param>
		/// <returns>
		/// <c>true</c> if the window is opened; otherwise,<c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool ActivateDockableWindow(DockingWindow window, bool focus) {
			// Activate this document window
			if ((window != null) && (window.IsOpen)) {
				window.IsSelected = true;
				if (!focus)
					return true;

				if (window.ParentContainer != null)
					return window.ParentContainer.FocusSelectedWindow();
			}

			return false;
		}

		/// <summary>
		/// Returns a value indicating whether this target can dock the specified window.
		/// </summary>
		/// <param name="window">The docking window instance to check.</param>
		private bool CanDockDockableWindow(DockingWindow window) {
			DockSite dockSite = DockSite.GetDockSite(this);
			if ((dockSite != null) && ((object)dockSite.FindDockParent(window) == (object)window))
				dockSite.SynchronizeDockingWindows();

			return false;
		}

		/// <summary>
		/// Returns an array of child containers.
		/// </summary>
		private DockWindowGroup[] Containers {
			get {
				List<DependencyObject> containers = DockSite.FindDescendants(this, delegate(DependencyObject control) { return (control is TabbedMdiContainer); }, true);
				DockWindowGroup[] returnArray = new DockWindowGroup[containers.Count];
				for (int index = 0; index < returnArray.Length; index++)
					returnArray[index] = (DockWindowGroup)containers[index];
				return returnArray;
			}
		}

		/// <summary>
		/// Returns a value indicating whether this target has any dockable containers.
		/// </summary>
		private bool HasContainers {
			get {
				return ((this.Containers != null) && (this.Containers.Length > 0));
			}
		}

		/// <summary>
		/// Removes a dockable window.
		/// </summary>
		/// <param name="window">The dockable window.</param>
		private void RemoveDockableWindow(DockingWindow window) {
			// If the selected window is removed, activate the next document, the previous document or the last active tool window
			if (window.IsSelected) {
				DockSite dockSite = DockSite.GetDockSite(this);
				if (dockSite == null)
					return;
				if (dockSite.ActivateWindow(dockSite.FindNextDocument(window)))
					return;
				if (dockSite.ActivateWindow(dockSite.FindPreviousDocument(window)))
					return;
				dockSite.ActivateWindow((DockingWindow)dockSite.LastActiveToolWindow);
			}
		}

		/// <summary>
		/// Adds a dockable window.
		/// </summary>
		/// <param name="window">The dockable window.</param>
		private void AddDockableWindow(DockingWindow window) {
			DockWindowGroup[] containers = this.Containers;

			if (window.IsOpen) {
				// An open window must already be in one of the containers of this host
				TabbedMdiContainer tabbedMdiContainer = window.ParentContainer as TabbedMdiContainer;
				if ((tabbedMdiContainer == null) || (Array.IndexOf(containers, tabbedMdiContainer) == -1))
					throw new System.ArgumentException(SR.GetString(SRName.Exception_DocumentWindowNotInTabbedMdiHost, window.Title));
				return;
			}

			DockSite dockSite = DockSite.GetDockSite(this);
			if (dockSite == null)
				return;

			if (containers.Length <= 0) {
				// There is no container yet... create one
				TabbedMdiContainer controlContainer = new TabbedMdiContainer();
				this.Content = controlContainer;
				dockSite.FindDropTarget((DependencyObject)window, (IDockTarget)controlContainer, Direction.Content);
			}
			else {
				// Dock into the active container, or else the first one
				Workspace workspace = Workspace.GetWorkspace(this);
				TabbedMdiContainer activeContainer = (workspace != null ? workspace.ActiveContainer as TabbedMdiContainer : null);

				if (activeContainer == null)
					dockSite.FindDropTarget((DependencyObject)window, (IDockTarget)(TabbedMdiContainer)containers[0], Direction.Content);
				else
					dockSite.FindDropTarget((DependencyObject)window, (IDockTarget)activeContainer, Direction.Content);
			}

			dockSite.SynchronizeDockingWindows();
		}

		/// <summary>
		/// Gets or sets a value indicating whether a document can be attached to this container.
		/// </summary>
		/// <value>
		/// <c>true</c> if a document can be attached to this container; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsAttach {
			get { return (bool)GetValue(CanDocumentsAttachProperty); }
			set { SetValue(CanDocumentsAttachProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether documents can be docked to the bottom side of this container.
		/// </summary>
		/// <value>
		/// <c>true</c> if documents can be docked to the bottom side of this container; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockBottom {
			get { return (bool)GetValue(CanDocumentsDockBottomProperty); }
			set { SetValue(CanDocumentsDockBottomProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether documents can be docked to the left side of this container.
		/// </summary>
		/// <value>
		/// <c>true</c> if documents can be docked to the left side of this container; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockLeft {
			get { return (bool)GetValue(CanDocumentsDockLeftProperty); }
			set { SetValue(CanDocumentsDockLeftProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether documents can be docked to the right side of this container.
		/// </summary>
		/// <value>
		/// <c>true</c> if documents can be docked to the right side of this container; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockRight {
			get { return (bool)GetValue(CanDocumentsDockRightProperty); }
			set { SetValue(CanDocumentsDockRightProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether documents can be docked to the top side of this container.
		/// </summary>
		/// <value>
		/// <c>true</c> if documents can be docked to the top side of this container; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockTop {
			get { return (bool)GetValue(CanDocumentsDockTopProperty); }
			set { SetValue(CanDocumentsDockTopProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether documents can be dragged within the layout.
		/// </summary>
		/// <value>
		/// <c>true</c> if documents can be dragged within the layout; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDrag {
			get { return (bool)GetValue(CanDocumentsDragProperty); }
			set { SetValue(CanDocumentsDragProperty, value); }
		}

		/// <summary>
		/// Returns a value indicating if the close button should be visible on each tab.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the close button should be visible on each tab; otherwise, <c>false</c>.
		/// </value>
		public bool IsCloseButtonOnTab {
			get {
				return (bool)GetValue(IsCloseButtonOnTabProperty);
			}
			set {
				SetValue(IsCloseButtonOnTabProperty, value);
			}
		}

		/// <summary>
		/// Gets the value of the <see cref="IsCloseButtonOnTab"/> attached dependency property from a specified dependency object.
		/// </summary>
		/// <param name="obj">The dependency object from which the value of the <see cref="IsCloseButtonOnTab"/> attached property is to be retrieved.</param>
		/// <returns>The value of the <see cref="IsCloseButtonOnTab"/> attached property.</returns>
		/// <exception cref="System.ArgumentNullException"><c>obj</c> is <c>null</c>.</exception>
		public static bool GetIsCloseButtonOnTab(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsCloseButtonOnTabProperty);
		}

		/// <summary>
		/// Sets the value of <see cref="IsCloseButtonOnTab"/> attached dependency property to a specified dependency object.
		/// </summary>
		/// <param name="obj">The dependency object to which the <see cref="IsCloseButtonOnTab"/> attached property is written.</param>
		/// <param name="value">The new value of the <see cref="IsCloseButtonOnTab"/> attached property to write to the specified dependency object.</param>
		/// <exception cref="System.ArgumentNullException"><c>obj</c> is <c>null</c>.</exception>
		public static void SetIsCloseButtonOnTab(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsCloseButtonOnTabProperty, value);
		}

		/// <summary>
		/// Returns a value indicating if the image (if available) should be visible on each tab.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the image (if available) should be visible on each tab; otherwise, <c>false</c>.
		/// </value>
		public bool IsImageOnTab {
			get {
				return (bool)GetValue(IsImageOnTabProperty);
			}
			set {
				SetValue(IsImageOnTabProperty, value);
			}
		}

		/// <summary>
		/// Gets the value of the <see cref="IsImageOnTab"/> attached dependency property from a specified dependency object.
		/// </summary>
		/// <param name="obj">The dependency object from which the value of the <see cref="IsImageOnTab"/> attached property is to be retrieved.</param>
		/// <returns>The value of the <see cref="IsImageOnTab"/> attached property.</returns>
		/// <exception cref="System.ArgumentNullException"><c>obj</c> is <c>null</c>.</exception>
		public static bool GetIsImageOnTab(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsImageOnTabProperty);
		}

		/// <summary>
		/// Sets the value of <see cref="IsImageOnTab"/> attached dependency property to a specified dependency object.
		/// </summary>
		/// <param name="obj">The dependency object to which the <see cref="IsImageOnTab"/> attached property is written.</param>
		/// <param name="value">The new value of the <see cref="IsImageOnTab"/> attached property to write to the specified dependency object.</param>
		/// <exception cref="System.ArgumentNullException"><c>obj</c> is <c>null</c>.</exception>
		public static void SetIsImageOnTab(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsImageOnTabProperty, value);
		}

		/// <summary>
		/// Called when the content property changes on the origin object.
		/// </summary>
		/// <param name="oldContent">The old content.</param>
		/// <param name="newContent">The new content.</param>
		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);

			// Only show the host while it has content
			Visibility = (newContent != null ? Visibility.Visible : Visibility.Hidden);
		}

		/// <summary>
		/// Gets or sets the tab placement for the documents.
		/// </summary>
		/// <value>
		/// The placement for the documents; either bottom, left, right, or top.
		/// </value>
		public TabPlacement TabPlacement {
			get {
				return (TabPlacement)GetValue(TabPlacementProperty);
			}
			set {
				SetValue(TabPlacementProperty, value);
			}
		}

		/// <summary>
		/// Gets the value of the <see cref="TabPlacement"/> attached dependency property to a specified dependency object.
		/// </summary>
		/// <param name="obj">The dependency object from which the value of the <see cref="TabPlacement"/> attached property is to be retrieved.</param>
		/// <returns>The value of the <see cref="TabPlacement"/> attached property.</returns>
		/// <exception cref="ArgumentNullException"><c>obj</c> is <c>null</c>.</exception>
		public static TabPlacement GetTabPlacement(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (TabPlacement)obj.GetValue(TabPlacementProperty);
		}

		/// <summary>
		/// Sets the value of <see cref="TabPlacement"/> attached dependency property to a specified dependency object.
		/// </summary>
		/// <param name="obj">The dependency object to which the <see cref="TabPlacement"/> attached property is written.</param>
		/// <param name="value">The new value of the <see cref="TabPlacement"/> attached property to write to the specified dependency object.</param>
		/// <exception cref="ArgumentNullException"><c>obj</c> is <c>null</c>.</exception>
		public static void SetTabPlacement(DependencyObject obj, TabPlacement value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(TabPlacementProperty, value);
		}

		/// <summary>
		/// Gets the <see cref="Workspace"/> to which this container belongs.
		/// </summary>
		/// <value>
		/// The <see cref="Workspace"/> to which this container belongs.
		/// </value>
		public Workspace Workspace {
			get {
				return Workspace.GetWorkspace(this);
			}
		}
	}
}
