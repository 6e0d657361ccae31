/*
 * Finds neighbouring tabbed MDI containers in the split-container tree, tracks and applies docking
 * window states, reorders windows inside their container, and creates the hosts, drop targets,
 * previews and floating windows used while docking. The before/after searches scan siblings inside
 * a SplitContainer and climb through parents until a container with windows turns up. Window
 * states are kept in per-state caches keyed by unique id: TrackWindowState fills or prunes them,
 * ApplyWindowLayout detaches and collapses items missing from the cache for their state, and
 * ApplyWindowStates pushes stored states onto open windows. Preview hosts are cached per target
 * element and stay alive until ClearPreviews disposes them.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using QuaneniaSoftware.Windows.Controls.Docking.Preview;
    using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
    using QuaneniaSoftware.Windows.Themes;

    public partial class DockSite : Control, IDockTarget {

        /// <summary>
        /// Returns the first <see cref="TabbedMdiContainer"/> with windows that follows the specified element.
        /// </summary>
        internal static TabbedMdiContainer FindContainerAfter(FrameworkElement element) {

            // A null element ends the climb. This happens when a parent is not a FrameworkElement,
            // and the method then returns null.
            if (element != null) {
                // An element whose parent is not a SplitContainer has no siblings to scan, so the
                // search goes straight to the recursive call that moves up a level.
                SplitContainer splitContainer = element.Parent as SplitContainer;
                if (splitContainer != null) {
                    int index = splitContainer.Children.IndexOf(element);
                    if (index != -1) {
                        // Scanning starts at the sibling just after the element. Example: with
                        // children [A, B, C, D] and element B, C is checked first and then D.
                        index++;
                        while (index < splitContainer.Children.Count) {
                            TabbedMdiContainer tabbedMdiContainer = splitContainer.Children[index] as TabbedMdiContainer;
                            if (tabbedMdiContainer != null) {
                                // An empty tabbed container is skipped so the search keeps looking
                                // for one that holds windows.
                                if (tabbedMdiContainer.HasWindows) return tabbedMdiContainer;
                            }
                            else {
                                SplitContainer splitContainer2 = splitContainer.Children[index] as SplitContainer;
                                if (splitContainer2 != null) {
                                    // A nested split container is inspected only one level deep
                                    // through its direct children. Any other kind of child is
                                    // passed over.
                                    TabbedMdiContainer result = FindAdjacentContainer(splitContainer2, splitContainer2.Orientation);
                                    if (result != null) return result;
                                }
                            }

                            index++;
                        }
                    }
                }

                // If nothing after the element in this split container qualifies, the same search
                // runs from the parent. This finds containers that come later at an outer level of
                // the layout.
                return FindContainerAfter(element.Parent as FrameworkElement);
            }

            return null;
        }

        /// <summary>
        /// Returns the first <see cref="TabbedMdiContainer"/> with windows within the specified container.
        /// </summary>
        private static TabbedMdiContainer FindAdjacentContainer(FrameworkElement container, Orientation orientation) {
            // Anything that is not a SplitContainer yields null. Grandchildren are never visited.
            SplitContainer splitContainer = container as SplitContainer;
            if (splitContainer != null) {
                // Counts the direct children that are tabbed containers holding windows. A count
                // of exactly one lets a match be returned even when the orientations differ.
                int tabbedMdiContainerCount = 0;
                for (int index = 0; index < splitContainer.Children.Count; index++) {
                    TabbedMdiContainer tabbedMdiContainer = splitContainer.Children[index] as TabbedMdiContainer;
                    if ((tabbedMdiContainer != null) && (tabbedMdiContainer.HasWindows))
                        tabbedMdiContainerCount++;
                }

                // Both callers pass the split container's own orientation, so for those calls the
                // first test is met and the first qualifying child is returned. Example: children
                // [empty tabbed, tabbed with windows, tabbed with windows] returns the second
                // child.
                if ((splitContainer.Orientation == orientation) || (tabbedMdiContainerCount == 1)) {
                    for (int index = 0; index < splitContainer.Children.Count; index++) {
                        TabbedMdiContainer tabbedMdiContainer = splitContainer.Children[index] as TabbedMdiContainer;
                        if ((tabbedMdiContainer != null) && (tabbedMdiContainer.HasWindows))
                            return tabbedMdiContainer;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first <see cref="TabbedMdiContainer"/> with windows that precedes the specified element.
        /// </summary>
        internal static TabbedMdiContainer FindContainerBefore(FrameworkElement element) {
            if (element != null) {
                SplitContainer splitContainer = element.Parent as SplitContainer;
                if (splitContainer != null) {
                    // Mirrors FindContainerAfter but walks the earlier siblings from nearest to
                    // farthest, then climbs through the parents.
                    int index = splitContainer.Children.IndexOf(element);
                    if (index != -1) {
                        index--;
                        while (index >= 0) {
                            TabbedMdiContainer tabbedMdiContainer = splitContainer.Children[index] as TabbedMdiContainer;
                            if (tabbedMdiContainer != null) {
                                if (tabbedMdiContainer.HasWindows) return tabbedMdiContainer;
                            }
                            else {
                                SplitContainer splitContainer2 = splitContainer.Children[index] as SplitContainer;
                                if (splitContainer2 != null) {
                                    // The backward variant returns the last qualifying child,
                                    // which is the one nearest the element on this side.
                                    TabbedMdiContainer result = FindAdjacentContainerBackward(splitContainer2, splitContainer2.Orientation);
                                    if (result != null) return result;
                                }
                            }

                            index--;
                        }
                    }
                }

                // Climbs a level when no earlier sibling qualifies. A null parent ends the search
                // with null.
                return FindContainerBefore(element.Parent as FrameworkElement);
            }

            return null;
        }

        /// <summary>
        /// Returns the last <see cref="TabbedMdiContainer"/> with windows within the specified container.
        /// </summary>
        private static TabbedMdiContainer FindAdjacentContainerBackward(FrameworkElement container, Orientation orientation) {
            SplitContainer splitContainer = container as SplitContainer;
            if (splitContainer != null) {
                int tabbedMdiContainerCount = 0;
                // Counting in reverse gives the same total as a forward count. Only the direction
                // of the second loop changes the result.
                for (int index = splitContainer.Children.Count - 1; index >= 0; index--) {
                    TabbedMdiContainer tabbedMdiContainer = splitContainer.Children[index] as TabbedMdiContainer;
                    if ((tabbedMdiContainer != null) && (tabbedMdiContainer.HasWindows))
                        tabbedMdiContainerCount++;
                }

                if ((splitContainer.Orientation == orientation) || (tabbedMdiContainerCount == 1)) {
                    for (int index = splitContainer.Children.Count - 1; index >= 0; index--) {
                        TabbedMdiContainer tabbedMdiContainer = splitContainer.Children[index] as TabbedMdiContainer;
                        if ((tabbedMdiContainer != null) && (tabbedMdiContainer.HasWindows))
                            return tabbedMdiContainer;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps the specified <see cref="DependencyObject"/> in a new <see cref="DockingWindowContainer"/> if it is a <see cref="DockingWindow"/>.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> to wrap.</param>
        /// <param name="wantTabbedMdiContainer">Indicates if the new container must be a <see cref="TabbedMdiContainer"/>.</param>
        /// <returns>The new container, or the specified <see cref="DependencyObject"/> if it is not a <see cref="DockingWindow"/>.</returns>
        private static DependencyObject WrapInContainer(DependencyObject obj, bool wantTabbedMdiContainer) {
            // Any object that is not a DockingWindow is returned unchanged, so callers can pass
            // existing containers or other elements straight through.
            DockingWindow window = obj as DockingWindow;
            if (window != null) {
                DockingWindowContainer container;
                if (wantTabbedMdiContainer)
                    container = new TabbedMdiContainer();
                else
                    container = new ToolWindowContainer();

                // The window's size is copied to the new container before the window is added, so
                // the container takes the window's dimensions.
                CopyControlSize(window, container);
                container.Items.Add(window);
                return container;
            }

            return obj;
        }

        /// <summary>
        /// Returns the window cache for the specified <see cref="DockingWindowState"/>.
        /// </summary>
        /// <param name="state">The <see cref="DockingWindowState"/> for which to retrieve a window cache.</param>
        /// <returns>The window cache for the specified <see cref="DockingWindowState"/>.</returns>
        private Dictionary<Guid, DockItem> GetWindowsByState(DockingWindowState state) {
            // Undocked and Floating share the floating cache. Any other state returns null, which
            // callers treat as a state that is not tracked.
            switch (state) {
                case DockingWindowState.Docked   : return this.dockedWindows;
                case DockingWindowState.Undocked : return this.floatingWindows;
                case DockingWindowState.Floating : return this.floatingWindows;
            }

            return null;
        }

        /// <summary>
        /// Moves the specified <see cref="DockingWindow"/> to the specified index within its parent container.
        /// </summary>
        /// <param name="window">The <see cref="DockingWindow"/> to move.</param>
        /// <param name="index">The new index.</param>
        internal static void MoveWindowToIndex(DockingWindow window, int index) {
            // The window is registered before the move so the registry can report it when the
            // layout-changed notification is raised at the end.
            DockHostRegistry registry = new DockHostRegistry();
            registry.RegisterDockHost(window);

            DockingWindowContainer container = window.ParentContainer;
            // If the window is not among its container's items, the method throws before any
            // change is made. The target index is not checked here.
            int currentIndex = container.Items.IndexOf(window);
            if (currentIndex < 0)
                throw new ArgumentOutOfRangeException();
            if (currentIndex >= container.Items.Count)
                throw new ArgumentOutOfRangeException();

            // Moving to the current index is a no-op and raises no layout notification.
            if (currentIndex == index)
                return;

            try {
                // BeginInit and EndInit bracket the remove and insert so the container handles
                // them as one batch. The finally block runs EndInit even if Insert throws, and in
                // that case RaiseLayoutChanged is not reached.
                container.BeginInit();
                // The selection flag is read before removal and written back after insertion, so
                // the moved window keeps whatever selection state it had.
                bool isSelected = window.IsSelected;
                container.Items.RemoveAt(currentIndex);
                // Insert uses the requested index after the removal. Example: moving the item at 0
                // to 2 in [a, b, c] first gives [b, c] and then [b, c, a].
                container.Items.Insert(index, window);
                window.IsSelected = isSelected;
            }
            finally {
                container.EndInit();
            }

            registry.RaiseLayoutChanged();
        }

        /// <summary>
        /// Detaches all cached windows which are no longer tracked for their current state.
        /// </summary>
        /// <param name="registry">The <see cref="DockHostRegistry"/> that records the affected windows.</param>
        private void ApplyWindowLayout(DockHostRegistry registry) {
            // The predicate delegate is created on first use and kept in a field, so repeated
            // layout passes reuse the same instance.
            if (isActivePredicate == null)
                isActivePredicate = new Predicate<DependencyObject>(IsActiveItem);

            List<DependencyObject> items = this.FindDockTargets(isActivePredicate, false);
            // The foreach casts every returned element to DockItem, so the search is expected to
            // yield only DockItem instances.
            foreach (DockItem item in items) {
                DockingWindowState state = DockingWindow.GetState(item);
                Dictionary<Guid, DockItem> windows = this.GetWindowsByState(state);
                if (windows != null) {
                    // An item whose unique id is missing from the cache for its current state is
                    // registered and then detached and collapsed. Items whose state has no cache
                    // are left alone.
                    if (!windows.ContainsKey(item.GetUniqueId())) {
                        registry.RegisterDockHost(item);
                        DetachAndCollapse(item);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the stored states to all matching windows below the specified element.
        /// </summary>
        private static void RefreshWindowStates(DependencyObject element) {
            if (element == null)
                return;

            // Like the active predicate, this one is created lazily and reused on later calls.
            if (isPinnedPredicate == null)
                isPinnedPredicate = new Predicate<DependencyObject>(IsPinnedItem);

            // The descendants matched by the pinned predicate are collected and then handed to
            // ApplyWindowStates, which expects each of them to be a DockingWindow.
            List<DependencyObject> windows = FindDescendants(element, isPinnedPredicate, true);
            ApplyWindowStates(windows);
        }

        /// <summary>
        /// Sets the <see cref="DockingWindow.State"/> of each open window in the list to its stored state.
        /// </summary>
        private static void ApplyWindowStates(IList windows) {
            if (windows != null) {
                foreach (DockingWindow window in windows) {
                    DockingWindowState state = DockingWindow.GetState(window);
                    // Only open windows are changed, and only when their current State differs
                    // from the stored one. This avoids reassigning an equal value.
                    if (window.IsOpen && window.State != state)
                        window.State = state;
                }
            }
        }

        /// <summary>
        /// Records the specified window in the window cache for the specified state.  The window will not actually be transitioned to the specified state.
        /// </summary>
        /// <param name="window">The <see cref="DependencyObject"/> about to be transitioned.</param>
        /// <param name="state">The new <see cref="DockingWindowState"/>.</param>
        internal void TrackWindowState(DependencyObject window, DockingWindowState state) {
            Dictionary<Guid, DockItem> windowCache = this.GetWindowsByState(state);
            // A state that has no cache leaves all caches unchanged.
            if (windowCache == null)
                return;

            DockItem item = window as DockItem;
            if (item != null) {
                // The indexer adds or replaces the entry, so tracking the same item again
                // overwrites it instead of throwing on a duplicate key.
                windowCache[item.GetUniqueId()] = item;
                return;
            }

            // A DockableWindow that is not a DockItem is removed from the cache for the given
            // state instead of being added. Any other object is ignored.
            if (!(window is DockableWindow))
                return;

            windowCache.Remove(GetUniqueId(window));
        }

        internal static DockHost CreateDockHost() {
            return new DockHost();
        }

        internal static DockTargetBase CreateDockTarget(DependencyObject targetWindow, bool wantTabbedMdiContainer) {
            return new DocumentDropHandler(targetWindow, wantTabbedMdiContainer);
        }

        internal IPreviewWindow CreatePreview(DependencyObject initialDockTarget) {
            // The resolved hosted-rafting setting chooses the preview type: a DockPreviewWindow
            // when it is set, otherwise the default PreviewWindow.
            if (this.UseHostedRaftingWindowsResolved) return new DockPreviewWindow(initialDockTarget);
            return CreateDefaultPreview(initialDockTarget);
        }

        private static IPreviewWindow CreateDefaultPreview(DependencyObject initialDockTarget) {
            return new PreviewWindow(initialDockTarget);
        }

        internal RaftingHost CreateRaftingHost() {
            // The new host is tied to this site through its DockSite property before it is
            // returned.
            RaftingHost raftingHost = new RaftingHost();
            ((DockHost)raftingHost).DockSite = this;
            return raftingHost;
        }

        /// <summary>
        /// Instantiates a new <see cref="IRaftingWindow"/> used for floating tool windows.
        /// </summary>
        /// <param name="raftingHost">The <see cref="RaftingHost"/> to host.</param>
        /// <returns>A new <see cref="IRaftingWindow"/>.</returns>
        private IRaftingWindow BindRaftingWindow(RaftingHost raftingHost) {
            RaftingToolWindow toolWindow = new RaftingToolWindow(raftingHost);

            // Each tool-window option, the splitter size, DataContext and the theme are bound from
            // this site onto the floating window. Settings changed on the site therefore also
            // reach floating tool windows, and their content shares the site's data context and
            // theme.
            toolWindow.SetBinding(DockSite.CanToolWindowsAttachProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsAttachProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsAutoHideProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsAutoHideProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsBecomeDocumentsProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsBecomeDocumentsProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsCloseProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsCloseProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsDockBottomProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsDockBottomProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsDockLeftProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsDockLeftProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsDockRightProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsDockRightProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsDockTopProperty, DockingHelper.CreateBinding(this,DockSite.CanToolWindowsDockTopProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsDragProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsDragProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowsRaftProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowsRaftProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowTabsDragProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowTabsDragProperty));
            toolWindow.SetBinding(DockSite.CanToolWindowTabsToggleStateOnDoubleClickProperty, DockingHelper.CreateBinding(this, DockSite.CanToolWindowTabsToggleStateOnDoubleClickProperty));
            toolWindow.SetBinding(DockSite.SplitterSizeProperty, DockingHelper.CreateBinding(this, DockSite.SplitterSizeProperty));
            toolWindow.SetBinding(DockSite.ToolWindowsHaveOptionsProperty, DockingHelper.CreateBinding(this, DockSite.ToolWindowsHaveOptionsProperty));
            toolWindow.SetBinding(DockSite.ToolWindowsHaveTitleBarsProperty, DockingHelper.CreateBinding(this, DockSite.ToolWindowsHaveTitleBarsProperty));
            toolWindow.SetBinding(DockSite.ToolWindowTransitionSelectorProperty, DockingHelper.CreateBinding(this, DockSite.ToolWindowTransitionSelectorProperty));
            toolWindow.SetBinding(DockSite.DataContextProperty, DockingHelper.CreateBinding(this, DockSite.DataContextProperty));
            toolWindow.SetBinding(ThemeManager.ThemeProperty, DockingHelper.CreateBinding(this, ThemeManager.ThemeProperty));

            return toolWindow;
        }

        internal static DockTargetBase CreateHostedTarget(DependencyObject targetTabbedMdiContainer) {
            return new ToolWindowDropHandler(targetTabbedMdiContainer);
        }

        protected internal virtual IRaftingWindow CreateRaftingWindow(RaftingHost raftingHost) {
            // Hosted rafting windows use RaftingWindowControl. Otherwise a RaftingToolWindow with
            // bindings to this site is built. Because the method is virtual, derived sites can
            // supply their own window.
            if (this.UseHostedRaftingWindowsResolved) return new RaftingWindowControl(raftingHost);
            else return this.BindRaftingWindow(raftingHost);
        }

        /// <summary>
        /// Releases all cached preview hosts and clears the stored dock host and focus source.
        /// </summary>
        internal void ClearPreviews() {
            // Every cached preview host is disposed before the cache is emptied. Clearing after
            // the loop leaves the collection unchanged while its values are being enumerated.
            foreach (DockPreviewHost windowState in this.guideHosts.Values)
                windowState.Dispose();

            // The stored dock host and focus source are reset together with the previews, so a
            // later docking operation starts without them.
            this.dockHost = null;
            this.focusSource = null;

            this.guideHosts.Clear();
        }

        /// <summary>
        /// Returns the cached <see cref="DockPreviewHost"/> for the specified target window.  If it isn't already cached, it will be added to the cache.
        /// </summary>
        /// <param name="targetWindow">The target window.</param>
        /// <returns>The <see cref="DockPreviewHost"/> for the specified target window.</returns>
        private DockPreviewHost GetOrCreatePreview(UIElement targetWindow) {
            DockPreviewHost result;

            bool mustCreate = true;
            // A hit in the cache returns the existing host, so a target element has at most one
            // preview host until ClearPreviews runs.
            if (this.guideHosts.TryGetValue(targetWindow, out result)) mustCreate = false;
            if (mustCreate) {
                // The second argument is the negation of UseHostedPreviewsResolved, read only when
                // the host is created. A cached host keeps the value it was created with even if
                // the setting changes later.
                result = new DockPreviewHost(targetWindow, !UseHostedPreviewsResolved);

                this.guideHosts[targetWindow] = result;
            }

            return result;
        }
    }
}
