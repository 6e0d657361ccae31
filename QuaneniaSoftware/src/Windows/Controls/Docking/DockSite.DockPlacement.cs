using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Products = QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Attaches the docking windows within the specified element to the MDI host.
		/// </summary>
		/// <param name="element">The element whose docking windows are attached.</param>
		private void AttachMdiWindows(DependencyObject element) {
			// Throws when no MDI host is present, before any window is moved.
			if (!HasMdi)
				throw new InvalidOperationException(Products.SR.GetString(Products.SRName.ExDockSiteNoMdiHost));

			if (DockingWindow.b(element))
				GetDockedWindow(element);

			// The predicate is created on first use and then cached for later calls.
			if (hostFilter == null)
				hostFilter = new Predicate<DependencyObject>(DockSite.e);
			foreach (DockingWindow window in FindDescendants(element, hostFilter, true))
				autoHideManager.c(window);
		}

		/// <summary>
		/// Finds the auto-hide container and the index at which a tool window should be inserted.
		/// </summary>
		/// <param name="toolWindow">The tool window that is moved.</param>
		/// <param name="dock">The dock the tool window is moved to.</param>
		/// <param name="toolWindowContainer">The destination container.</param>
		/// <param name="itemIndex">The index within the destination container.</param>
		private void ComputeInsertIndex(ToolWindow toolWindow, Dock dock, ref ToolWindowContainer toolWindowContainer, ref int itemIndex) {
			// Check for tool container
			if (toolWindow == null)
				return;
			ToolWindowContainer sourceToolWindowContainer = toolWindow.ParentContainer as ToolWindowContainer;
			if (sourceToolWindowContainer == null)
				return;

			// Get the destination container from the first tracked item that has one
			foreach (DockItem trackItem in sourceToolWindowContainer.TrackItems) {
				toolWindowContainer = AutoHideHost.a(trackItem.a(), dock);
				if (toolWindowContainer != null)
					break;
			}
			if (toolWindowContainer == null)
				return;

			// Get the index of the tool window
			int toolWindowIndex = sourceToolWindowContainer.Items.IndexOf(toolWindow);

			// Look at the tracked items to see where they are located in the destination container
			DockItem[] trackItems = sourceToolWindowContainer.TrackItems;
			for (int i = 0; i < trackItems.Length; i++) {
				DockItem childToolWindow = trackItems[i];
				int sourceToolWindowIndex = sourceToolWindowContainer.Items.IndexOf(childToolWindow);
				int destToolWindowIndex = toolWindowContainer.Items.IndexOf(toolWindowContainer.FindWindowByUniqueId(childToolWindow.a()));
				// Tracked items that are not present in the destination container give no position
				// and are skipped.
				if (destToolWindowIndex < 0)
					continue;

				// The tool window goes before the first tracked item that follows it in the source
				// container, taking that item's destination index; until one is found, each
				// earlier tracked item moves the index to just after it.
				if (toolWindowIndex <= sourceToolWindowIndex) {
					// Found a tracked item that is located after the tool window
					itemIndex = destToolWindowIndex;
					break;
				}
				itemIndex = destToolWindowIndex + 1;
			}

			// Keep the index within the destination container
			if (itemIndex < 0)
				itemIndex = 0;
			else if (itemIndex > toolWindowContainer.Items.Count)
				itemIndex = toolWindowContainer.Items.Count;
		}

		#region GetDockSide

		/// <summary>
		/// Computes the side the element should be docked to, based on its location in the layout.
		/// </summary>
		/// <param name="element">The element that will be moved.</param>
		/// <returns>A <see cref="Dock"/> value.</returns>
		internal Dock GetDockSide(DependencyObject element) {
			DockHost dockHost = DockHost.GetDockHost(element);

			#region Use Left if no DockHost
			if (dockHost == null)
				return Dock.Left;
			#endregion

			// Get nested split containers that the element and the workspace are in
			SplitContainer[] splitContainers;
			int[] splitContainerIndexes;
			CollectSplitPath(element, out splitContainers, out splitContainerIndexes);
			SplitContainer[] workspaceSplitContainers;
			int[] workspaceSplitContainerIndexes;
			CollectSplitPath(workspace, out workspaceSplitContainers, out workspaceSplitContainerIndexes);

			SplitContainer splitContainer = null;
			int elementIndex = 0;
			int pivotIndex = 0;

			#region Find the deepest SplitContainer shared with the workspace
			// Walks both root-first paths in step while they hold the same split container, so the
			// last match is the deepest container shared by the element and the workspace; the
			// element's index and the workspace's index in that container are then compared to
			// pick the side.
			for (int splitContainerIndex = 0; (splitContainerIndex < splitContainers.Length) && (splitContainerIndex < workspaceSplitContainers.Length)
				&& (splitContainers[splitContainerIndex] == workspaceSplitContainers[splitContainerIndex]); splitContainerIndex++) {
				splitContainer = splitContainers[splitContainerIndex];
				elementIndex = splitContainerIndexes[splitContainerIndex];
				pivotIndex = workspaceSplitContainerIndexes[splitContainerIndex];
			}
			#endregion

			#region Get the SplitContainer based on size when none is shared
			// Only runs when the element lies inside at least one split container; with an empty
			// path the method falls through to Left.
			if ((splitContainer == null) && (splitContainers.Length > 0)) {
				// Stops before the last entry; the innermost container is handled after the loop
				// as the fallback.
				for (int dockIndex = 0; dockIndex < splitContainers.Length - 1; dockIndex++) {
					splitContainer = splitContainers[dockIndex];
					elementIndex = splitContainerIndexes[dockIndex];
					// With no shared container, the middle child acts as the pivot: with 3
					// displayed children the pivot is (3 + 1) / 2 = 2, so indexes 0 and 1 dock
					// Left or Top and index 2 docks Right or Bottom.
					pivotIndex = (splitContainer.GetDisplayedChildren().Count + 1) / 2;

					// Stop at the first split container where the element takes less than half of the size
					if ((splitContainer.Orientation == Orientation.Horizontal) && (splitContainer.Children[elementIndex].ActualWidth < splitContainer.ActualWidth / 2.0))
						break;
					if ((splitContainer.Orientation == Orientation.Vertical) && (splitContainer.Children[elementIndex].ActualHeight < splitContainer.ActualHeight / 2.0))
						break;

					// Cleared so that an outer container where the element fills half or more is
					// never chosen and the fallback below runs.
					splitContainer = null;
				}

				// Use the innermost split container if none was found
				if (splitContainer == null) {
					int lastIndex = splitContainers.Length - 1;
					splitContainer = splitContainers[lastIndex];
					elementIndex = splitContainerIndexes[lastIndex];
					pivotIndex = (splitContainer.GetDisplayedChildren().Count + 1) / 2;
				}
			}
			#endregion

			// Use Left if not found
			if (splitContainer == null)
				return Dock.Left;

			if (splitContainer.Orientation == Orientation.Horizontal)
				return (elementIndex < pivotIndex ? Dock.Left : Dock.Right);
			return (elementIndex < pivotIndex ? Dock.Top : Dock.Bottom);
		}

		/// <summary>
		/// Gets nested split containers.
		/// </summary>
		/// <param name="element">The element for which to retrieve the nested split containers.</param>
		/// <param name="splitContainers">An array of <see cref="SplitContainer"/> objects that were found.</param>
		/// <param name="splitContainerIndexes">A corresponding array of child indexes for each split container.</param>
		private static void CollectSplitPath(DependencyObject element, out SplitContainer[] splitContainers, out int[] splitContainerIndexes) {
			List<SplitContainer> splitContainersList = new List<SplitContainer>();
			List<int> splitContainerIndexesList = new List<int>();

			// Keep going until we reached the DockHost
			DependencyObject lastElement = null;
			while (element != null) {
				lastElement = element;

				DependencyObject parentElement = LogicalTreeHelper.GetParent(element);
				// The walk stops under the DockHost, so split containers outside this host are
				// never part of the path.
				if (parentElement is DockHost)
					break;
				if (parentElement is SplitContainer) {
					// If SplitContainer, insert at beginning of list since results are stored in order from top-level to child level
					splitContainersList.Insert(0, parentElement as SplitContainer);
					// Holds the child index of the element that was just below this container on
					// the way up.
					splitContainerIndexesList.Insert(0, ((SplitContainer)parentElement).Children.IndexOf(lastElement as FrameworkElement));
				}

				element = parentElement;
			}

			// Store data
			splitContainers = splitContainersList.ToArray();
			splitContainerIndexes = splitContainerIndexesList.ToArray();
		}

		#endregion

		/// <summary>
		/// Docks the element to the side computed from its location in the layout.
		/// </summary>
		/// <param name="element">The element to dock.</param>
		/// <returns>The resulting element.</returns>
		internal DependencyObject DockElement(DependencyObject element) {
			return InsertDockedElement(element, GetDockSide(element));
		}

		/// <summary>
		/// Docks the element to the specified side.
		/// </summary>
		/// <param name="element">The element to dock.</param>
		/// <param name="dock">The dock to position the element at.</param>
		/// <returns>The resulting element.</returns>
		internal DependencyObject InsertDockedElement(DependencyObject element, Dock dock) {
			// The element is registered both before and after it moves, so layout changes are
			// raised for the old location and for the new one.
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(element);
			// Resolving may replace the element with its docked window or a new container; the
			// returned value is used from this point on.
			element = ResolveDockTarget(element, dock);
			ApplyWindowLayout(registry);
			registry.RegisterDockHost(element);
			registry.RaiseLayoutChanged();
			RefreshWindowStates(element);
			return element;
		}

		/// <summary>
		/// Updates the default dock of the tool windows in the auto-hide containers.
		/// </summary>
		internal void ApplyAutoHideDefaults() {
			for (int i = 0; i < AutoHideHost.LeftContainers.Count; i++) {
				ToolWindowContainer toolWindowContainer = AutoHideHost.LeftContainers[i];
				foreach (ToolWindow toolWindow in toolWindowContainer.VisualItems)
					toolWindow.DefaultDock = Dock.Left;
			}
			for (int i = 0; i < AutoHideHost.TopContainers.Count; i++) {
				ToolWindowContainer toolWindowContainer = AutoHideHost.TopContainers[i];
				foreach (ToolWindow toolWindow in toolWindowContainer.VisualItems)
					toolWindow.DefaultDock = Dock.Top;
			}
			for (int i = 0; i < AutoHideHost.RightContainers.Count; i++) {
				ToolWindowContainer toolWindowContainer = AutoHideHost.RightContainers[i];
				foreach (ToolWindow toolWindow in toolWindowContainer.VisualItems)
					toolWindow.DefaultDock = Dock.Right;
			}
			for (int i = 0; i < AutoHideHost.BottomContainers.Count; i++) {
				ToolWindowContainer toolWindowContainer = AutoHideHost.BottomContainers[i];
				foreach (ToolWindow toolWindow in toolWindowContainer.VisualItems)
					toolWindow.DefaultDock = Dock.Bottom;
			}
		}

		/// <summary>
		/// Moves the element into an auto-hide container at the specified dock.
		/// </summary>
		/// <param name="element">The element to move.</param>
		/// <param name="dock">The dock to position the element at.</param>
		/// <returns>The resulting element.</returns>
		private DependencyObject ResolveDockTarget(DependencyObject element, Dock dock) {
			if (!NeedsReDock(element, dock))
				return element;

			// Find an existing container and index for tool windows
			int itemIndex = 0;
			ToolWindowContainer toolWindowContainer = null;
			// Must run while the element is still a ToolWindow in its source container, before
			// GetDockedWindow changes it, because the index comes from the source container's
			// tracked items.
			ComputeInsertIndex(element as ToolWindow, dock, ref toolWindowContainer, ref itemIndex);
			element = GetDockedWindow(element);

			if (toolWindowContainer != null) {
				// Add the item to the specific index
				toolWindowContainer.Items.Insert(itemIndex, element);
			}
			else {
				// Only tool windows and tool window containers can be wrapped and added to an
				// auto-hide side; anything else throws.
				if (!(element is ToolWindow) && !(element is ToolWindowContainer))
					throw new InvalidOperationException(Products.SR.GetString(Products.SRName.ExDockSiteInvalidDockElement, element.GetType()));

				// Wrap in a container and add it to the auto-hide containers
				element = WrapInContainer(element, false);
				AutoHideHost.a(dock).Add((ToolWindowContainer)element);
			}

			// Run after every move so the tool windows in all four auto-hide sides take their side
			// as their default dock.
			ApplyAutoHideDefaults();
			return element;
		}

		/// <summary>
		/// Returns a value indicating whether the element must be moved to the specified dock.
		/// </summary>
		/// <param name="element">The element to check.</param>
		/// <param name="dock">The dock to position the element at.</param>
		/// <returns>
		/// <c>true</c> if the element must be moved; otherwise, <c>false</c>.
		/// </returns>
		private bool NeedsReDock(DependencyObject element, Dock dock) {
			// A null element is returned unchanged by ResolveDockTarget.
			if (element == null)
				return false;
			
			Dock currentDock;
			// An element that is not in any auto-hide container always has to be moved.
			if (!AutoHideHost.TryGetDock(element, out currentDock))
				return true;
			return (currentDock != dock);
		}

		/// <summary>
		/// Clears the current layout.
		/// </summary>
		/// <param name="registry">Tracks the affected elements.</param>
		internal void ResetLayout(DockHostRegistry registry) {
			// Close the tool windows
			foreach (ToolWindow window in toolWindows) {
				registry.RegisterDockHost(window);
				// Each tool window is registered before it closes, so the registry still records
				// it after it leaves the layout.
				CloseWindow(window, DockingWindowCloseReason.LayoutCleared, true);
			}

			// Detach the remaining items
			if (isSelectedPredicate == null)
				isSelectedPredicate = new Predicate<DependencyObject>(DockSite.d);
			foreach (DockItem item in FindDockTargets(isSelectedPredicate, false)) {
				registry.RegisterDockHost(item);
				DetachAndCollapse(item);
			}

			// The docked and floating lists are cleared only after the closes above have run over
			// them.
			dockedWindows.Clear();
			floatingWindows.Clear();

			// Clear any open rafting windows of it's DockSite
			foreach (DockHost dockHost in DockHosts) {
				RaftingHost raftingHost = dockHost as RaftingHost;
				if (raftingHost == null)
					continue;
				// The rafting window is closed before its host is detached from this DockSite.
				if (raftingHost.RaftingWindow != null)
					raftingHost.RaftingWindow.Close(DockingWindowCloseReason.LayoutCleared);
				dockHost.DockSite = null;
			}

			ClearClosedWindowReferences();
		}
		
		private static DependencyObject CreateCopy(DependencyObject source) {
			// Needs a public parameterless constructor on the source type; only the control size
			// is copied to the new instance.
			DependencyObject clone = source.GetType().GetConstructor(System.Type.EmptyTypes).Invoke(null) as DependencyObject;
			CopyControlSize(source, clone);
			return clone;
		}
	}
}
