using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.ComponentModel;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.Windows.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container that hosts documents in a multiple-document interface (MDI) tabbed-layout.
	/// </summary>
	public class TabbedMdiContainer : DockingWindowContainer, IDockTarget, DockWindowGroup {

		// Define default DP values
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiContainer() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TabbedMdiContainer), new FrameworkPropertyMetadata(typeof(TabbedMdiContainer)));
			EventManager.RegisterClassHandler(typeof(TabbedMdiContainer), PopupButton.PopupClosedEvent, new RoutedEventHandler(TabbedMdiContainer_PopupClosedEventHandler));
			EventManager.RegisterClassHandler(typeof(TabbedMdiContainer), PopupButton.PopupOpeningEvent, new EventHandler<CancelRoutedEventArgs>(TabbedMdiContainer_PopupOpeningEventHandler));

			// Register Command Handlers
			CommandManager.RegisterClassCommandBinding(typeof(TabbedMdiContainer), new CommandBinding(DockingCommands.OpenDocumentsMenu,
				TabbedMdiContainer_OpenDocumentsMenuExecuted,
				TabbedMdiContainer_OpenDocumentsMenuCanExecute
			));
		}

		/// <summary>
		/// Gets the windows contained in this group.
		/// </summary>
		DockingWindow[] DockWindowGroup.Windows {
			get {
				return this.VisualItems;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this group contains any windows.
		/// </summary>
		bool DockWindowGroup.HasWindows {
			get {
				return this.HasWindows;
			}
		}

		/// <summary>
		/// Returns a value indicating if this container is closed when the last item is removed.
		/// </summary>
		/// <value>
		/// A <see cref="bool"/> value specifying when this container is closed when the last item is removed; otherwise, <c>false</c>.
		/// </value>
		protected override bool ClosePerContainer {
			get {
				// Override to bypass base
				return false;
			}
		}

		/// <summary>
		/// Creates the element that is used to display an item.
		/// </summary>
		/// <returns>
		/// A new <see cref="DocumentWindow"/> used as the item container.
		/// </returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new DocumentWindow(true);
		}

		/// <summary>
		/// Creates a <see cref="ContextMenu"/> based on the <see cref="VisualItems"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="ContextMenu"/> object representing the context menu.
		/// </returns>
		private ContextMenu GetOpenedDocumentsMenu() {
			// Create the menu
			DockingWindowContextMenuEventArgs e = new DockingWindowContextMenuEventArgs(null, DockSite.WindowContextMenuEvent, this);
			e.ContextMenu = new ContextMenu();
			DockingWindow[] windows = new DockingWindow[this.VisualItems.Length];
			Array.Copy(this.VisualItems, windows, windows.Length);

			// Sort them by title
			Array.Sort(windows, delegate(DockingWindow w1, DockingWindow w2) {
				return string.Compare(w1.Title, w2.Title, StringComparison.OrdinalIgnoreCase);
			});

			// Iterate the windows and add a menu item for each
			foreach (DockingWindow dockingWindow in windows) {
				MenuItem item = new MenuItem();
				item.Command = DockingCommands.ActivateWindow;
				item.CommandTarget = dockingWindow;
				item.IsEnabled = dockingWindow.IsEnabled;
				item.Header = dockingWindow.Title;

				if (dockingWindow.ImageSource != null) {
					item.Icon = new Image() {
						Width = 16,
						Height = 16,
						Stretch = Stretch.Uniform,
						Source = dockingWindow.ImageSource
					};
				}

				e.ContextMenu.Items.Add(item);
			}

			// Let the dock site raise the context menu event
			if (this.DockSite != null)
				this.DockSite.OnWindowContextMenu(e, this);

			return (!e.Cancel) && (e.ContextMenu != null) && (e.ContextMenu.Items.Count > 0) ? e.ContextMenu : null;
		}

		/// <summary>
		/// Returns a value indicating whether this <see cref="TabbedMdiContainer"/> is active.
		/// </summary>
		/// <value>
		/// <c>true</c> if this <see cref="TabbedMdiContainer"/> is active; otherwise, <c>false</c>.
		/// </value>
		public bool IsActive {
			get {
				// Return the IsActive property value
				return Workspace.GetIsActive(this);
			}
		}

		/// <summary>
		/// Determines if the item is its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// <c>true</c> if the item is its own container; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			// Return true if the item is a DockingWindow instance
			return (item is DockingWindow);
		}

		/// <summary>
		/// Called before the IsKeyboardFocusWithin property changes to true.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			if (this.IsKeyboardFocusWithin) {
				// Make this the active container of the workspace
				Workspace workspace = this.Workspace;
				if (workspace != null)
					workspace.SetActiveContainer(this);
			}
		}

		/// <summary>
		/// Returns a <see cref="String" /> representation of this container.
		/// </summary>
		/// <returns>
		/// A <see cref="String" /> representation of this container.
		/// </returns>
		public override string ToString() {
			return String.Format(CultureInfo.CurrentCulture, @"{0}: Count = {1}, Unique ID = {2}", this.GetType(), this.VisualItems.Length, this.UniqueId);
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

		#region Event Handlers

		/// <summary>
		/// Called when the Execute method is invoked on the OpenDocument command binding for a tabbed MDI host.
		/// </summary>
		/// <param name="sender">The instance containing the event data.</param>
		/// <param name="e">The event data.</param>
		private static void TabbedMdiContainer_OpenDocumentsMenuExecuted(object sender, ExecutedRoutedEventArgs e) {
			TabbedMdiContainer tabbedMdiContainer = ((TabbedMdiContainer)sender);
			UIElement parameter = e.Parameter as UIElement;
			
			// Get/create the menu
			ContextMenu menu = tabbedMdiContainer.GetOpenedDocumentsMenu();

			// If there is none, simply return
			if (menu == null)
				return;

			// Show the context menu relative to the mouse
			if (parameter == null) {
				menu.PlacementTarget = tabbedMdiContainer;
				menu.Placement = PlacementMode.Relative;
				Point mousePosition = Mouse.GetPosition(tabbedMdiContainer);
				menu.HorizontalOffset = mousePosition.X;
				menu.VerticalOffset = mousePosition.Y;
			}
			// Position the menu relative to the parameter
			else {
				menu.PlacementTarget = parameter;
				menu.Placement = PlacementMode.Bottom;
				menu.HorizontalOffset = 0;
				menu.VerticalOffset = 0;
			}

			// Show the menu
			menu.IsOpen = true;
			e.Handled = true;
		}

		/// <summary>
		/// Called when the CanExecute method is invoked on the OpenDocument command binding for a tabbed MDI host.
		/// </summary>
		/// <param name="sender">The instance containing the event data.</param>
		/// <param name="e">The event data.</param>
		private static void TabbedMdiContainer_OpenDocumentsMenuCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockSite dockSite = ((TabbedMdiContainer)sender).DockSite;
			e.CanExecute = (dockSite != null) && (dockSite.HasDocuments);
			e.Handled = true;
		}

		/// <summary>
		/// Called when popup is closed for the document opened menu.
		/// </summary>
		/// <param name="sender">The instance containing the event data.</param>
		/// <param name="e">The event data.</param>
		private static void TabbedMdiContainer_PopupClosedEventHandler(object sender, RoutedEventArgs e) {
			// If the control is a TitleBarButton, clear its popup menu
			TitleBarButton button = e.OriginalSource as TitleBarButton;
			if (button != null) {
				if (button.Command == DockingCommands.OpenDocumentsMenu)
					button.PopupMenu = null;
			}
		}

		/// <summary>
		/// Called when popup is opening for the document opened menu.
		/// </summary>
		/// <param name="sender">The instance containing the event data.</param>
		/// <param name="e">The event data.</param>
		private static void TabbedMdiContainer_PopupOpeningEventHandler(object sender, CancelRoutedEventArgs e) {
			TabbedMdiContainer container = (TabbedMdiContainer)sender;
			TitleBarButton button = e.OriginalSource as TitleBarButton;

			if (button != null) {
				// If the control is a TitleBarButton, supply the opened documents menu
				if (button.Command == DockingCommands.OpenDocumentsMenu) {
					ContextMenu menu = container.GetOpenedDocumentsMenu();
					button.PopupMenu = menu;
					e.Handled = true;
				}
			}
		}

		#endregion
	}
}
