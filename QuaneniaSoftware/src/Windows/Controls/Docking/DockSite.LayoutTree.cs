using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public partial class DockSite : Control, IDockTarget {
		/// <summary>
		/// Moves all docking windows found within the specified element into the specified container.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to search for docking windows.</param>
		/// <param name="dockableElement">The <see cref="DockingWindowContainer"/> that receives the windows.</param>
		private static void RehomeWindows(DependencyObject dependencyObject, DependencyObject dockableElement) {
			DockingWindowContainer targetContainer = (DockingWindowContainer)dockableElement;

			List<DependencyObject> destinationElementList;
			// Keyed by UniqueId so each source container gets exactly one BeginInit, and therefore
			// exactly one matching EndInit below, however many of its windows are moved.
			Dictionary<Guid, DockingWindowContainer> containerList;
			DockingWindowContainer container;
			if (containerFilter == null)
				containerFilter = new Predicate<DependencyObject>(IsDockingWindow);
			// The filter predicate is built once and cached in a static field, then reused on
			// later calls.
			destinationElementList = FindDescendants(dependencyObject, containerFilter, true);
			containerList = new Dictionary<Guid, DockingWindowContainer>();
			// Windows with no ParentContainer are not removed from anything, but they are still
			// added to the target below.
			foreach (DockingWindow destinationWindow in destinationElementList) {
				container = destinationWindow.ParentContainer;
				if (container != null) {
					// Initialize container, but only once per container
					if (!containerList.ContainsKey(container.UniqueId)) {
						containerList[container.UniqueId] = container;
						container.BeginInit();
					}

					// Remove from parent
					container.Items.Remove(destinationWindow);
				}
			}

			// Now that all windows have been removed, end the container inits
			foreach (DockingWindowContainer endContainer in containerList.Values)
				endContainer.EndInit();

			// Windows are added only after every source container has ended its init, so the
			// target never receives a window that is still listed in another container's Items.
			foreach (DockingWindow destinationWindow in destinationElementList)
				targetContainer.Items.Add(destinationWindow);
		}

		/// <summary>
		/// Docks the specified element into the specified root container.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> that is being docked.</param>
		/// <param name="dockableElement">The <see cref="HierarchyRootContainer"/> that is the docking target.</param>
		/// <param name="direction">The <see cref="Direction"/> to dock.</param>
		private void DockToRoot(DependencyObject dependencyObject, DependencyObject dockableElement, Direction direction) {
			HierarchyRootContainer hierarchyRootContainer = (HierarchyRootContainer)dockableElement;

			// A root whose content is a chain of single-child splits is reduced to the innermost
			// element, so docking acts on what is actually shown rather than on a wrapper split.
			DependencyObject childElement = this.UnwrapSingleChild((hierarchyRootContainer.Content as FrameworkElement), direction);
			// A new container is created only for this site's own DockHost; other root containers
			// fall through and pass a null child on.
			if ((childElement == null) && (hierarchyRootContainer == this.DockHost)) {
				ToolWindow tool = dependencyObject as ToolWindow;
				if (tool != null) {
					// If we don't have a child element, we need to create one now
					childElement = new ToolWindowContainer();
					// For a tool window, an empty ToolWindowContainer becomes the root content and
					// then serves as the dock target passed on below.
					hierarchyRootContainer.Content = childElement;
				}
				else {
					// An unparented container becomes the content directly
					ToolWindowContainer toolContainer = dependencyObject as ToolWindowContainer;
					// A container that already has a logical parent is not taken as content here,
					// because WPF allows an element only one logical parent.
					if ((toolContainer != null) && (toolContainer.Parent == null)) {
						hierarchyRootContainer.Content = toolContainer;
						return;
					}
				}
			}

			this.ResolveDockTarget(dependencyObject, childElement, direction);
		}

		/// <summary>
		/// Sets the content of the specified rafting host to the wrapped element.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to place in the host.</param>
		/// <param name="childElement">The <see cref="RaftingHost"/> that receives the element.</param>
		private static void FillRaftingHost(DependencyObject dependencyObject, DependencyObject childElement) {
			((RaftingHost)childElement).Content = WrapInContainer(dependencyObject, false);
		}

		/// <summary>
		/// Inserts the specified element into a split next to the destination element.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> that is being docked.</param>
		/// <param name="dockableElement">The destination <see cref="DependencyObject"/>.</param>
		/// <param name="direction">The <see cref="Direction"/> to dock.</param>
		[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		private static void InsertIntoSplit(DependencyObject dependencyObject, DependencyObject dockableElement, Direction direction) {
			DependencyObject parent = LogicalTreeHelper.GetParent(dockableElement);
			SplitContainer parentSplitContainer = parent as SplitContainer;

			// Insertion needs a parent split or a root to put a new split into; any other parent
			// throws.
			if ((parentSplitContainer == null) && !(parent is HierarchyRootContainer))
				throw new InvalidOperationException(SR.GetString(SRName.Docking_DockableInsert_InvalidParent, parent.GetType()));

			bool orientationIsHorizontal = (direction == Direction.Left) || (direction == Direction.Right);
			bool orientationIsVertical = (direction == Direction.Top) || (direction == Direction.Bottom);
			bool insertAfter = (direction == Direction.Right) || (direction == Direction.Bottom);

			SplitContainer splitContainer = dockableElement as SplitContainer;

			// If the destination is already a split running the same way as the dock direction,
			// the new element goes beside its first or last child instead of nesting a further
			// split.
			if ((splitContainer != null) &&
				((orientationIsHorizontal && (splitContainer.Orientation == Orientation.Horizontal)) ||
				(orientationIsVertical && (splitContainer.Orientation == Orientation.Vertical)))) {
				// Dock next to the outermost child of the destination split
				dockableElement = splitContainer.Children[insertAfter ? splitContainer.Children.Count - 1 : 0];
			}
			else {
				// Work with the parent of this element
				splitContainer = parentSplitContainer;
				// A new split is made when there is no parent split or when the parent runs the
				// other way, e.g. docking Top next to an element inside a horizontal split.
				if ((splitContainer == null) ||
					(orientationIsHorizontal && (splitContainer.Orientation != Orientation.Horizontal)) ||
					(orientationIsVertical && (splitContainer.Orientation != Orientation.Vertical))) {
					splitContainer = new SplitContainer();
					splitContainer.Orientation = orientationIsHorizontal ? Orientation.Horizontal : Orientation.Vertical;

					// Remember the current value set
					Size childElementSize = GetControlSize(dockableElement);

					ReplaceDockItem(splitContainer, dockableElement);
					// The destination is appended only after the new split has taken its place in
					// the tree, so it is never parented twice.
					splitContainer.AppendChild(dockableElement as FrameworkElement, childElementSize);
				}
			}

			SplitContainer sourceSplitContainer = dependencyObject as SplitContainer;
			// A source split running the same way has its children moved in directly, which avoids
			// nesting a split inside a split of the same orientation.
			if ((sourceSplitContainer != null) && (sourceSplitContainer.Orientation == splitContainer.Orientation)) {
				splitContainer.TransferChild(sourceSplitContainer, dockableElement as FrameworkElement, insertAfter);
			}
			else {
				// Dock the element next to the destination element
				splitContainer.InsertChildRelativeTo(WrapInContainer(dependencyObject, dockableElement is TabbedMdiContainer) as FrameworkElement, dockableElement as FrameworkElement, insertAfter);
			}
		}

		/// <summary>
		/// Finds the 'deepest' split within the specified logical object.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to search.</param>
		/// <returns>The 'deepest' <see cref="SplitContainer"/> that is in a dockable position.</returns>
		private DependencyObject UnwrapSingleChild(DependencyObject dependencyObject, Direction direction) {
			SplitContainer splitContainer = dependencyObject as SplitContainer;
			if (splitContainer != null) {
				List<FrameworkElement> children = splitContainer.GetDisplayedChildren();
				// Recurses through any depth of single-child splits; a split showing zero or two
				// or more children is returned as it is.
				if (children.Count == 1) return UnwrapSingleChild(children[0], direction);
				return dependencyObject;
			}

			return dependencyObject;
		}

		/// <summary>
		/// Checks to see if the source object can dock into the target.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> which is being docked.</param>
		/// <param name="targetElement">The <see cref="DependencyObject"/> which is the docking target.</param>
		/// <param name="direction">The <see cref="Direction"/> to dock.</param>
		/// <returns>
		/// <see langword="true"/> if docking is possible; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool CanDockInto(DependencyObject dependencyObject, DependencyObject targetElement, Direction direction) {
			// Is the source being docked to itself?
			if ((dependencyObject == null) || (targetElement == null) || (dependencyObject == targetElement)) return false;

			// None means no dock target was chosen, so nothing can be docked.
			if (direction == Direction.None) return false;

			// Is the content being docked into a source where it already exists?
			DockingWindowContainer targetContainer = targetElement as DockingWindowContainer;
			// Content docking into the container that already lists the source would add a
			// duplicate, so it is refused.
			if ((direction == Direction.Content) && (targetContainer != null) && (targetContainer.Items.Contains(dependencyObject)))
				return false;

			return true;
		}

		/// <summary>
		/// Removes the specified element from its parent and collapses emptied parents.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to remove.</param>
		private void DetachAndCollapse(DependencyObject dependencyObject) {
			SplitContainer shallowSplitContainer;
			HierarchyRootContainer hierarchyRootContainer;
			DockingWindowContainer dockingWindowContainer;

			DockingHelper.ResetKeyboardFocus(dependencyObject);

			DependencyObject parentElement = LogicalTreeHelper.GetParent(dependencyObject);
			AutoHideHost autoHideHost = parentElement as AutoHideHost;
			if (autoHideHost != null) {
				// Auto-hidden windows are held in the host's container collections rather than as
				// logical children, so removal goes through those collections.
				ToolWindowContainerCollection containers = autoHideHost.GetContainersOf(dependencyObject);
				containers.Remove(dependencyObject as ToolWindowContainer);
				return;
			}

			hierarchyRootContainer = parentElement as HierarchyRootContainer;
			if (hierarchyRootContainer != null) {
				hierarchyRootContainer.Content = null;
				return;
			}

			shallowSplitContainer = parentElement as SplitContainer;
			if (shallowSplitContainer != null) {
				shallowSplitContainer.RemoveChild(dependencyObject as FrameworkElement);
				// An emptied split is removed from its own parent in turn, which can collapse
				// several levels up the tree.
				if (shallowSplitContainer.Children.Count == 0) {
					DetachAndCollapse(shallowSplitContainer);
				}
				else if (shallowSplitContainer.Children.Count == 1) {
					// A split left with one child is replaced by that child so that no single-item
					// split remains.
					FrameworkElement singleElement = shallowSplitContainer.Children[0];
					shallowSplitContainer.RemoveChild(singleElement);
					ReplaceDockItem(singleElement, shallowSplitContainer);
				}

				return;
			}

			dockingWindowContainer = parentElement as DockingWindowContainer;
			if (dockingWindowContainer == null)
				throw new InvalidOperationException(SR.GetString(SRName.Docking_DockableRemove_InvalidParent, parentElement.GetType()));

			// EndInit in the finally block keeps BeginInit and EndInit paired even if Remove
			// throws.
			try {
				dockingWindowContainer.BeginInit();
				dockingWindowContainer.Items.Remove(dependencyObject);
			}
			finally {
				dockingWindowContainer.EndInit();
			}

			// Containers marked RemoveOnEmptyContainer are detached as well, but only once no
			// items remain.
			if (dockingWindowContainer.RemoveOnEmptyContainer && dockingWindowContainer.Items.IsEmpty)
				DetachAndCollapse(dockingWindowContainer);
		}

		/// <summary>
		/// Detaches the specified window.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to detach.</param>
		/// <returns>The detached <see cref="DependencyObject"/>.</returns>
		private DependencyObject DetachWindow(DependencyObject dependencyObject) {
			DetachAndCollapse(dependencyObject);
			return dependencyObject;
		}

		/// <summary>
		/// Detaches the specified container.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to detach.</param>
		/// <returns>The container, or <see langword="null"/> if it holds no items.</returns>
		private DependencyObject DetachContainer(DependencyObject dependencyObject) {
			DockingWindowContainer container = (DockingWindowContainer)dependencyObject;

			this.DetachAndCollapse(container);

			// Check to see if there are no items left
			if (container.Items.IsEmpty) return null;
			return container;
		}

		/// <summary>
		/// Moves the children of the specified split into a copy and re-adds their transformed forms.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to transform.</param>
		/// <returns>The split, or <see langword="null"/> if it holds no children.</returns>
		private DependencyObject MoveChildrenToNewSplit(DependencyObject dependencyObject) {
			SplitContainer splitContainer = dependencyObject as SplitContainer;
			SplitContainer cloneSplitContainer = this.CreateCopy(splitContainer) as SplitContainer;
			cloneSplitContainer.Orientation = splitContainer.Orientation;
			// The copy takes the original's place in the tree before any children move, so the
			// site keeps a split there throughout.
			ReplaceDockItem(cloneSplitContainer, splitContainer);

			// A snapshot of the children is taken because the loop changes the live collection.
			List<FrameworkElement> originalChildrenList = new List<FrameworkElement>(splitContainer.Children);
			foreach (FrameworkElement originalChild in originalChildrenList) {
				// Move to new splitter
				splitContainer.Children.Remove(originalChild);
				cloneSplitContainer.Children.Add(originalChild);
			}

			// Each child is transformed only after it has moved to the copy; null results are
			// skipped, so a split whose every child is dropped returns null.
			List<DependencyObject> transformedChildrenList = originalChildrenList.ConvertAll<DependencyObject>(this.TransformElement);
			foreach (DependencyObject transformedChild in transformedChildrenList) {
				FrameworkElement childElement = (FrameworkElement)transformedChild;
				if (childElement != null)
					splitContainer.Children.Add(childElement);
			}

			if (splitContainer.Children.Count > 0) return splitContainer;
			return null;
		}

		/// <summary>
		/// Detaches a document or wraps the specified element in a new dock item.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to transform.</param>
		/// <returns>The transformed <see cref="DependencyObject"/>.</returns>
		private DependencyObject WrapAsDocument(DependencyObject dependencyObject) {
			// Documents are only detached; any other window is first placed in a new DockItem that
			// takes its position.
			if (DockingWindow.GetState(dependencyObject) == DockingWindowState.Document) {
				this.DetachAndCollapse(dependencyObject);
				return dependencyObject;
			}

			// Need to create a container and pin
			DockItem pinnedToolWindow = new DockItem(dependencyObject);
			ReplaceDockItem(pinnedToolWindow, dependencyObject);
			return dependencyObject;
		}

		/// <summary>
		/// Moves the items of the specified container into a copy and re-adds their transformed forms.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to transform.</param>
		/// <returns>The container, or <see langword="null"/> if it holds no items.</returns>
		private DependencyObject CloneToolContainer(DependencyObject dependencyObject) {
			ToolWindowContainer container = dependencyObject as ToolWindowContainer;
			// Same move-then-transform pattern as for splits, with both containers held in init
			// until every item has been moved and re-added.
			ToolWindowContainer cloneContainer = this.CreateCopy(container) as ToolWindowContainer;
			ReplaceDockItem(cloneContainer, container);

			try {
				container.BeginInit();
				cloneContainer.BeginInit();

				// The items are copied into a separate list so that they can be removed from the
				// container while the loop runs.
				List<object> originalItemsList = new List<object>(new ArrayList(container.Items).ToArray());
				foreach (object item in originalItemsList) {
					// Move to new container
					container.Items.Remove(item);
					cloneContainer.Items.Add(item);
				}

				List<object> transformedItemsList = originalItemsList.ConvertAll<object>(this.TransformElement);
				foreach (object transformedItem in transformedItemsList) {
					if (transformedItem != null)
						container.Items.Add(transformedItem);
				}
			}
			finally {
				// EndInit runs in the reverse order of BeginInit, and it runs even when a
				// transform throws.
				cloneContainer.EndInit();
				container.EndInit();
			}

			if (container.Items.IsEmpty) return null;
			return container;
		}

		/// <summary>
		/// Closes all rafting windows registered with this <see cref="DockSite"/>.
		/// </summary>
		/// <param name="closeReason">The <see cref="DockingWindowCloseReason"/>.</param>
		internal void CloseRaftingWindows(DockingWindowCloseReason closeReason) {
			IRaftingWindow[] registeredChildWindows = this.GetRaftingWindows();
			IRaftingWindow registeredChildWindow;
			for (int index = 0; index < registeredChildWindows.Length; index++) {
				registeredChildWindow = registeredChildWindows[index];
				// Windows already closing are skipped so that Close is not called on them a second
				// time.
				if (registeredChildWindow.IsClosing) continue;

				registeredChildWindow.Close(closeReason);
			}
		}

		/// <summary>
		/// Transforms the specified element according to its type.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> to transform.</param>
		/// <returns>The transformed <see cref="DependencyObject"/>.</returns>
		private DependencyObject ResolveDockTarget(DependencyObject dependencyObject) {
			// Order matters: the specific types are tested before their base types, e.g.
			// ToolWindowContainer before DockingWindowContainer.
			if (dependencyObject is SplitContainer) return this.MoveChildrenToNewSplit(dependencyObject);
			else if (dependencyObject is ToolWindowContainer) return this.CloneToolContainer(dependencyObject);
			else if (dependencyObject is ToolWindow) return this.WrapAsDocument(dependencyObject);
			else if (dependencyObject is DockingWindowContainer) return this.DetachContainer(dependencyObject);
			else if (dependencyObject is DockingWindow) return this.DetachWindow(dependencyObject);
			else if (dependencyObject is DockItem) return null;

			throw new InvalidOperationException(SR.GetString(SRName.Docking_DockablePreTransform_InvalidType, dependencyObject.GetType()));
		}

		/// <summary>
		/// Docks the specified element to this <see cref="DockSite"/> and refreshes the window layout.
		/// </summary>
		/// <param name="dockableElement">A <see cref="DependencyObject"/> that can be docked.</param>
		/// <param name="dock">A value indicating whether to dock the element.</param>
		/// <param name="createGlyphHint">An (optional) point where the glyph hint should be centered.</param>
		/// <param name="shiftKeyDown">A value indicating whether the shift key is down.</param>
		/// <returns>The dockable item, which could have been changed based on the current hierarchy.</returns>
		internal DependencyObject DockWithPlacement(DependencyObject dockableElement, bool dock, Point? createGlyphHint, bool shiftKeyDown) {
			// The host is registered both before and after rafting because RaftDockingWindow may
			// return a different element, and both the old and the new hosts must be refreshed.
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(dockableElement);

			dockableElement = this.RaftDockingWindow(dockableElement, dock, createGlyphHint, shiftKeyDown);
			// The layout is applied before the new host is registered and the layout change is
			// raised.
			this.ApplyWindowLayout(registry);
			registry.RegisterDockHost(dockableElement);
			registry.RaiseLayoutChanged();
			RefreshWindowStates(dockableElement);

			return dockableElement;
		}
	}
}
