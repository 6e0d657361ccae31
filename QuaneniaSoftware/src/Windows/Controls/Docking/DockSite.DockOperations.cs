/*
 * Moves docking windows and their containers between the docked layout, undocked or floating
 * rafting windows, documents and auto-hide. DockItemInDirection picks the target state, either
 * from its argument or by toggling the current state. It then passes the content to
 * DockWindowInternal, PrepareDockWindow, AttachMdiWindows or ForwardDock. Each of these first
 * detaches the item from its current parent through GetDockedWindow and FindDockParent, which also
 * collapse any containers left empty or holding one child. Placeholders in dockedWindows and
 * floatingWindows, keyed by UniqueId, put windows back where they were before. Each touched host
 * is registered with one DockHostRegistry, which is passed to ApplyWindowLayout and then raises
 * the layout change once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

#pragma warning disable 1591

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a control that hosts a docking window hierarchy.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Content that is not a RaftingHost is rafted with no preset location. An existing
		/// RaftingHost gets its new state, a new rafting window is created around it, and the host
		/// itself is returned.
		/// </summary>
		private DependencyObject ShowRaftingWindow(DependencyObject content, bool undock, bool keepPlacement) {
			RaftingHost raftingHost = content as RaftingHost;
			if (raftingHost == null) {
				return RaftDockingWindow(content, undock, default(Point?), keepPlacement);
			}

			// Show the existing rafting host in a new window
			DockingWindow.SetState(raftingHost, (undock ? DockingWindowState.Undocked : DockingWindowState.Floating));
			IRaftingWindow raftingWindow = CreateRaftingWindow(raftingHost);
			// When keepPlacement is true, the window is shown without snapping it onto the screen.
			if (!keepPlacement) {
				raftingWindow.SnapToScreen();
			}
			raftingWindow.Show();
			return content;
		}

		private DependencyObject RaftDockingWindow(DependencyObject content, bool undock, Point? location, bool keepPlacement) {
			RaftingHost raftingHost;
			// Only Undocked or Floating content can reuse its current rafting window; content in
			// any other state always falls through to building a new one.
			DockingWindowState state = DockingWindow.GetState(content);
			switch (state) {
				case DockingWindowState.Undocked:
				case DockingWindowState.Floating:
					// Reuse a visible rafting window that holds only this content
					raftingHost = RaftingHost.GetRaftingHost(content);
					if ((raftingHost != null) && (raftingHost.IsVisible)) {
						IRaftingWindow existingWindow = raftingHost.RaftingWindow;
						// Reuse needs exactly one visual item in the window's single container. A
						// floating window holding two tabbed windows therefore gets a new rafting
						// window instead of only having its state switched.
						if ((existingWindow != null) && (existingWindow.SingleContainer != null) && (existingWindow.SingleContainer.VisualItems.Length == 1)) {
							DockingWindow.SetState(raftingHost, (undock ? DockingWindowState.Undocked : DockingWindowState.Floating));
							return content;
						}
					}
					break;
			}

			// Content that is already a RaftingHost serves as its own host; otherwise a new host
			// is created.
			raftingHost = content as RaftingHost;
			if (raftingHost == null) {
				raftingHost = CreateRaftingHost();
			}

			DockingWindow.SetState(raftingHost, (undock ? DockingWindowState.Undocked : DockingWindowState.Floating));
			// The window size comes from the content's undocked size. When placement is not kept
			// and the content is a container with windows, the undocked size of its first visual
			// item is used instead.
			Size containerSize = GetControlSizeForState(content, DockingWindowState.Undocked);
			if (!keepPlacement) {
				DockingWindowContainer container = content as DockingWindowContainer;
				if ((container != null) && (container.HasWindows)) {
					containerSize = GetControlSizeForState(container.VisualItems[0], DockingWindowState.Undocked);
				}
			}

			// Create the rafting window
			IRaftingWindow raftingWindow = CreateRaftingWindow(raftingHost);
			raftingWindow.Setup(location, containerSize);
			if (!keepPlacement) {
				raftingWindow.SnapToScreen();
			}

			// The content is moved into the host as its content, and the value ResolveDockTarget
			// returns becomes the method's result.
			content = ResolveDockTarget(content, raftingHost, Direction.Content);
			raftingWindow.Show();
			return content;
		}

		/// <summary>
		/// The first registration happens while content is still in its old parent. The second uses
		/// the item that GetDockedWindow returns after detaching it. Layout is applied between the
		/// two registrations, and the change is raised only at the end.
		/// </summary>
		private DependencyObject ProcessDockOperation(DependencyObject content) {
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(content);
			content = GetDockedWindow(content);
			ApplyWindowLayout(registry);
			registry.RegisterDockHost(content);
			registry.RaiseLayoutChanged();
			return content;
		}

		/// <summary>
		/// For a Document-state DockingWindow, the window is taken out of autoHideManager when that
		/// manager exists and is returned unchanged. Other Document content and every state other
		/// than AutoHide are detached through FindDockParent, and AutoHide content goes to
		/// ValidateDockable.
		/// </summary>
		private DependencyObject GetDockedWindow(DependencyObject content) {
			switch (DockingWindow.GetState(content)) {
				case DockingWindowState.Document: {
					DockingWindow window = content as DockingWindow;
					if ((autoHideManager != null) && (window != null)) {
						autoHideManager.RemoveWindow(window);
						return window;
					}
					return FindDockParent(content);
				}
				case DockingWindowState.AutoHide:
					return ValidateDockable(content);
				default:
					return FindDockParent(content);
			}
		}

		/// <summary>
		/// Content with no logical parent is returned as is. Otherwise focus is reset and removal
		/// depends on the parent type, and any parent type that is not handled throws
		/// InvalidOperationException.
		/// </summary>
		internal DependencyObject FindDockParent(DependencyObject content) {
			DependencyObject parent = LogicalTreeHelper.GetParent(content);
			if (parent == null) {
				return content;
			}

			DockingHelper.ResetKeyboardFocus(content);
			DependencyObject result = null;
			if (parent is HierarchyRootContainer) {
				result = ResolveWindowTarget(content);
			}
			else if (parent is SplitContainer) {
				result = CollapseSplitContainer(content);
			}
			else if (parent is DockingWindowContainer) {
				result = RemoveFromContainer(content);
			}
			else {
				throw new InvalidOperationException(SR.GetString(SRName.UnknownParentType, parent.GetType()));
			}
			return result;
		}

		/// <summary>
		/// A non-window item is removed directly from Items and returned, while a DockingWindow is
		/// passed to ResolveDockTarget after its selection moves away. If the container is then
		/// empty and RemoveOnEmptyContainer is set, the container itself is detached recursively,
		/// and the result of that call is discarded.
		/// </summary>
		private DependencyObject RemoveFromContainer(DependencyObject content) {
			DependencyObject result = null;
			DockingWindowContainer container = LogicalTreeHelper.GetParent(content) as DockingWindowContainer;
			DockingWindow window = content as DockingWindow;
			if (window == null) {
				result = content;
				container.Items.Remove(content);
			}
			else {
				// Move the selection away from the window being removed
				if ((window.IsSelected) && (container.SelectNextWindow() == null)) {
					// SelectNextWindow returns null when there is no next window to select, so
					// selection falls back to the previous one.
					container.SelectPreviousWindow();
				}
				result = ResolveDockTarget(window);
			}

			if ((container.RemoveOnEmptyContainer) && (container.Items.Count == 0)) {
				FindDockParent(container);
			}
			return result;
		}

		private DependencyObject ResolveWindowTarget(DependencyObject content) => ResolveDockTarget(content);

		private DependencyObject CollapseSplitContainer(DependencyObject content) {
			SplitContainer splitContainer = LogicalTreeHelper.GetParent(content) as SplitContainer;
			DependencyObject result = ResolveDockTarget(content);
			// After content is resolved out of the split, an empty split container is itself
			// detached from its parent. A split with one remaining child is replaced by that
			// child, so a split container is never left holding a single child.
			if (splitContainer.Children.Count == 0) {
				FindDockParent(splitContainer);
			}
			else if (splitContainer.Children.Count == 1) {
				// Replace the split container with its only child
				FrameworkElement child = splitContainer.Children[0];
				// The child is removed before ReplaceDockItem inserts it into the split
				// container's parent.
				splitContainer.RemoveChild(child);
				ReplaceDockItem(child, splitContainer);
			}
			return result;
		}

		/// <summary>
		/// Only AutoHide content is processed; anything else is returned untouched. Containers and
		/// windows are detached and collapsed, and any other type throws.
		/// </summary>
		private DependencyObject ValidateDockable(DependencyObject content) {
			if (DockingWindow.GetState(content) != DockingWindowState.AutoHide) {
				return content;
			}

			DockingHelper.ResetKeyboardFocus(content);
			if ((content is DockingWindowContainer) || (content is DockingWindow)) {
				DetachAndCollapse(content);
				return content;
			}
			throw new InvalidOperationException(SR.GetString(SRName.UnknownWindowType, content.GetType()));
		}

		/// <summary>
		/// Puts newItem in oldItem's place within a root, split or tabbed container and then copies
		/// oldItem's size onto it. Any other parent type throws.
		/// </summary>
		private static void ReplaceDockItem(DependencyObject newItem, DependencyObject oldItem) {
			DockingHelper.ResetKeyboardFocus(oldItem);
			DependencyObject parent = LogicalTreeHelper.GetParent(oldItem);
			HierarchyRootContainer rootContainer = parent as HierarchyRootContainer;
			if (rootContainer != null) {
				rootContainer.Content = newItem;
			}
			else {
				SplitContainer splitContainer = parent as SplitContainer;
				if (splitContainer != null) {
					splitContainer.ReplaceChild(newItem as FrameworkElement, oldItem as FrameworkElement);
				}
				else {
					DockingWindowContainer container = parent as DockingWindowContainer;
					if (container == null) {
						throw new InvalidOperationException(SR.GetString(SRName.UnknownReplaceParentType, parent.GetType()));
					}
					// BeginInit and EndInit bracket the remove and insert, and the finally block
					// runs EndInit even if either step throws.
					try {
						container.BeginInit();
						// oldItem must be in Items. Reusing its index keeps newItem in the same
						// position; for example, an item at index 2 of 4 is replaced at index 2.
						int index = container.Items.IndexOf(oldItem);
						container.Items.RemoveAt(index);
						container.Items.Insert(index, newItem);
					}
					finally {
						container.EndInit();
					}
				}
			}
			CopyControlSize(oldItem, newItem);
		}

		/// <summary>
		/// A null state makes DockItemInDirection toggle based on the content's current state.
		/// </summary>
		internal void ResetDockLocation(DependencyObject content) => DockItemInDirection(content, Direction.None, default(DockingWindowState?));

		internal void ApplyDockState(DependencyObject content, DockingWindowState? state) => DockItemInDirection(content, Direction.None, state);

		internal void DockItemInDirection(DependencyObject content, Direction direction, DockingWindowState? state) {
			DockHostRegistry registry = new DockHostRegistry();
			// The predicate is created once and cached in the field for later calls.
			if (floatingWindowFilter == null) {
				floatingWindowFilter = new Predicate<DependencyObject>(IsFloatingWindowItem);
			}
			List<DependencyObject> windows = FindDescendants(content, floatingWindowFilter, true);
			// Content with no matching descendants is left unchanged and no layout work is done.
			if (windows.Count == 0) {
				return;
			}

			registry.RegisterDockHost(RaftingHost.GetRaftingHost(content));

			// Decide on the new state
			DockingWindowState newState;
			// An explicit state always wins. Without one, content with no state set takes the
			// first found window's State, Docked becomes Undocked, Document stops here, and every
			// other state becomes Docked. So ResetDockLocation on a Floating window docks it.
			if (state.HasValue) {
				newState = state.Value;
			}
			else if (!DockingWindow.HasState(content)) {
				newState = ((DockingWindow)windows[0]).State;
			}
			else {
				DockingWindowState currentState = DockingWindow.GetState(content);
				if (currentState == DockingWindowState.Docked) {
					newState = DockingWindowState.Undocked;
				}
				else if (currentState == DockingWindowState.Document) {
					return;
				}
				else {
					newState = DockingWindowState.Docked;
				}
			}

			switch (newState) {
				case DockingWindowState.Docked:
					DockWindowInternal(content, registry, direction);
					break;
				case DockingWindowState.Undocked:
					PrepareDockWindow(content, registry, true);
					break;
				case DockingWindowState.Floating:
					PrepareDockWindow(content, registry, false);
					break;
				case DockingWindowState.Document:
					AttachMdiWindows(content);
					break;
				case DockingWindowState.AutoHide:
					ForwardDock(content, registry, direction);
					break;
			}

			// Layout and the change notification run once after the move, and then states are
			// applied to the windows found at the start.
			ApplyWindowLayout(registry);
			registry.RaiseLayoutChanged();
			ApplyWindowStates(windows);
		}

		/// <summary>
		/// The first window is wrapped by WrapInContainer and the rest are added to that container
		/// as tabs. Direction.None shows the group as an undocked rafting window; any other
		/// direction docks it against DockHost.
		/// </summary>
		private void DockItems(List<DependencyObject> windows, DockHostRegistry registry, Direction direction, bool wrapOption) {
			if (windows.Count <= 0) {
				return;
			}

			// Gather all windows into one container
			DockingWindowContainer container = null;
			foreach (DockingWindow window in windows) {
				if (container != null) {
					container.Items.Add(window);
				}
				else {
					container = WrapInContainer(window, wrapOption) as DockingWindowContainer;
				}
			}

			DependencyObject dockTarget;
			if (direction == Direction.None) {
				dockTarget = ShowRaftingWindow(container, true, false);
			}
			else {
				dockTarget = ResolveDockTarget(container, this.DockHost, direction);
			}
			registry.RegisterDockHost(dockTarget);
		}

		private void ForwardDock(DependencyObject content, DockHostRegistry registry, Direction direction) => DockWindowInternal(content, registry, direction);

		/// <summary>
		/// Each window is detached first. A window with a placeholder in dockedWindows takes that
		/// placeholder's place, and the others are collected to be docked together.
		/// </summary>
		private void DockWindowInternal(DependencyObject content, DockHostRegistry registry, Direction direction) {
			if (dockingWindowFilter == null) {
				dockingWindowFilter = new Predicate<DependencyObject>(IsDockingWindowItem);
			}
			List<DependencyObject> windows = FindDescendants(content, dockingWindowFilter, true);
			List<DependencyObject> windowsToDock = new List<DependencyObject>();
			registry.RegisterDockHost(content);

			foreach (DockingWindow window in windows) {
				DockItem placeholder = null;
				dockedWindows.TryGetValue(window.UniqueId, out placeholder);
				DependencyObject dockedWindow = GetDockedWindow(window);
				if (placeholder != null) {
					// Put the window back where it was docked before
					ReplaceDockItem(dockedWindow, placeholder);
				}
				else {
					windowsToDock.Add(dockedWindow);
					// While the direction is still Content or None, each tool window's DefaultDock
					// is converted. The first one that converts to another direction therefore
					// sets it for all collected windows.
					if ((direction == Direction.Content) || (direction == Direction.None)) {
						ToolWindow toolWindow = window as ToolWindow;
						if (toolWindow != null) {
							direction = DockingHelper.ToDirection(toolWindow.DefaultDock);
						}
					}
				}
				registry.RegisterDockHost(dockedWindow);
			}

			// Right is the fallback. For example, two windows without placeholders and with no
			// tool window default are both docked to the right.
			if ((direction == Direction.Content) || (direction == Direction.None)) {
				direction = Direction.Right;
			}
			DockItems(windowsToDock, registry, direction, false);
		}

		/// <summary>
		/// Opens content as an undocked or floating rafting window, first trying to restore it into
		/// the rafting host recorded in floatingWindows for its first window.
		/// </summary>
		private void PrepareDockWindow(DependencyObject content, DockHostRegistry registry, bool undock) {
			registry.RegisterDockHost(content);
			DependencyObject result = null;
			DockingWindow window = content as DockingWindow;
			DockingWindowContainer container = content as DockingWindowContainer;
			if ((window == null) && (container != null) && (container.HasWindows)) {
				window = container.VisualItems[0];
			}

			bool restored = false;
			Point? location = null;
			if (window != null) {
				DockItem placeholder = null;
				floatingWindows.TryGetValue(window.UniqueId, out placeholder);
				if (placeholder != null) {
					RaftingHost raftingHost = RaftingHost.GetRaftingHost(placeholder);
					if (raftingHost != null) {
						// The previous host's location is kept even when restoring fails. A
						// container of two windows is not restored, yet its new rafting window
						// opens at that location.
						location = raftingHost.Location;
						if ((content == window) || ((container != null) && (container.HasSingleWindow))) {
							// Put the window back into its previous rafting host
							result = ProcessDockOperation(window);
							ReplaceDockItem(result, placeholder);
							// A restored host that has no open window gets one now.
							if (raftingHost.RaftingWindow == null) {
								ShowRaftingWindow(raftingHost, undock, false);
							}
							restored = true;
						}
					}
				}
			}

			if (!restored) {
				result = RaftDockingWindow(content, undock, location, false);
			}
			registry.RegisterDockHost(result);
		}
	}
}
