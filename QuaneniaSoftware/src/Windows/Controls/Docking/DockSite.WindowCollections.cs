/*
 * Keeps track of the windows, dock hosts, workspace and auto-hide manager that belong to a
 * DockSite, and moves activation between documents. Host elements are handed to AttachHostElement
 * and DetachHostElement, which store them in fields and subscribe to or unsubscribe from their
 * events. Windows are tied to one site through RegisteredDockSite, and collection change
 * notifications check ids and register or unregister the affected windows. Document navigation
 * uses dockingWindows2, an ordered list built from allWindows on first need; once built,
 * EnsureWindowOrder leaves it as it is. Activating a rafting host moves it to the front of
 * dockHosts, so later walks over dockHosts see it first.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.ComponentModel;
	using Primitives;
	using System.Diagnostics.CodeAnalysis;
	using Products.Docking;

    public partial class DockSite : Control, IDockTarget {
        /// <summary>
        /// Walks the tree depth-first with an explicit stack instead of recursion, testing the
        /// start node and every reached node against condition. Children are pushed in list order
        /// and popped last-first, so with reverse false the last child is visited first; reverse
        /// true restores first-to-last order. For example, a split container with children A, B, C
        /// and reverse false is visited as C, B, A. Types not handled below are leaves.
        /// </summary>
        internal static List<DependencyObject> FindDescendants(DependencyObject householdItem, Predicate<DependencyObject> condition, bool reverse) {
            Stack<DependencyObject> stack = new Stack<DependencyObject>();
            List<DependencyObject> result = new List<DependencyObject>();
            stack.Push(householdItem);
            while (stack.Count > 0) {
                DependencyObject dependencyObject = stack.Pop();
                // A host whose Content is not a DependencyObject pushes null, which gets here and
                // is skipped. Every following cast of null also fails, so the node ends quietly.
                if ((dependencyObject != null) && condition(dependencyObject))
                    result.Add(dependencyObject);
                DockHost dockHost = dependencyObject as DockHost;
                if (dockHost != null) {
                    stack.Push(dockHost.Content as DependencyObject);
                    continue;
                }
                SplitContainer splitContainer = dependencyObject as SplitContainer;
                if (splitContainer != null) {
                    // The children are copied before they are reversed, so the container's own
                    // collection is never reordered.
                    List<FrameworkElement> list = new List<FrameworkElement>(splitContainer.Children);
                    if (reverse)
                        list.Reverse();
                    foreach (FrameworkElement element in list)
                        stack.Push(element);
                    continue;
                }
                DockingWindowContainer dockingWindowContainer = dependencyObject as DockingWindowContainer;
                if (dockingWindowContainer != null) {
                    ArrayList content = new ArrayList(dockingWindowContainer.Items);
                    if (reverse)
                        content.Reverse();
                    foreach (object obj in content)
                        stack.Push((DependencyObject)obj);
                    continue;
                }
                Workspace workspace = dependencyObject as Workspace;
                if (workspace != null) {
                    stack.Push(workspace.Content as DependencyObject);
                    continue;
                }
                TabbedMdiHost tabbedMdiHost = dependencyObject as TabbedMdiHost;
                if (tabbedMdiHost != null) {
                    stack.Push(tabbedMdiHost.Content as DependencyObject);
                    continue;
                }
            }
            return result;
        }
        internal DockHost[] DockHosts {
            get {
                return dockHosts.ToArray();
            }
        }
        internal void EnsureWindowOrder() {
            // The order is built once and reused by every later caller.
            if (dockingWindows2 != null)
                return;
            dockingWindows2 = new DockingWindowCollection();
            dockingWindows2.AddRange(allWindows.ToArray(true));
        }
        internal DockingWindow GetFirstWindow() {
            this.EnsureWindowOrder();
            // Returns null on an empty list, and the Activate and Close methods below can pass
            // that result on.
            if (dockingWindows2.Count > 0) return dockingWindows2[0];
            return null;
        }
        internal DockingWindow GetLastWindow() {
            this.EnsureWindowOrder();
            if (dockingWindows2.Count > 0) return dockingWindows2[dockingWindows2.Count - 1];
            return null;
        }
        internal IRaftingWindow[] GetRaftingWindows() {
            List<IRaftingWindow> list = new List<IRaftingWindow>();
            foreach (DockHost dockHost in dockHosts) {
                RaftingHost raftingHost = dockHost as RaftingHost;
                // The order follows dockHosts, where the most recently activated rafting host sits
                // first. Hosts without a window are left out.
                if ((raftingHost != null) && (raftingHost.RaftingWindow != null))
                    list.Add(raftingHost.RaftingWindow);
            }
            return list.ToArray();
        }
        internal global::AutoHideManager MdiHost {
            get {
                // Holds whatever AutoHideManager was last attached, or null if none was attached
                // or the current one was detached.
                return autoHideManager;
            }
        }
        private void OnAllWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) {
            this.ProcessCollectionChange(e);
        }
        private void OnRaftingHostActivated(object sender, EventArgs e) {
            RaftingHost host = (RaftingHost)sender;
            // Removing and then inserting keeps at most one entry per host and puts it at index 0.
            // A host that was not in the list yet is still inserted.
            dockHosts.Remove(host);
            dockHosts.Insert(0, host);
        }
        private void OnWindowsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            this.ProcessCollectionChange(e);
        }
        private void ProcessCollectionChange(NotifyCollectionChangedEventArgs args) {
            // Checks ids before any registration, so a duplicate id throws and nothing is
            // registered for this change.
            this.ValidateUniqueIds();
            switch (args.Action) {
                case NotifyCollectionChangedAction.Add:
                    foreach (object item in args.NewItems) {
                        DockingWindow dockingWindow = item as DockingWindow;
                        if (dockingWindow == null)
                            continue;
                        this.SetRegisteredDockSite(dockingWindow, true);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (object item in args.OldItems) {
                        DockingWindow closingWindow = item as DockingWindow;
                        if (closingWindow == null)
                            continue;
                        // An open window is closed before it loses its site, so closing still runs
                        // while it is registered here.
                        if (closingWindow.IsOpen)
                            closingWindow.Close();
                        this.SetRegisteredDockSite(closingWindow, false);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // Replace and Reset throw NotSupportedException at run time. In the designer
                    // they return and do nothing, so no window is registered or unregistered.
                    if (DesignerProperties.GetIsInDesignMode((DependencyObject)this))
                        return;
                    throw new NotSupportedException();
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    if (DesignerProperties.GetIsInDesignMode((DependencyObject)this))
                        return;
                    throw new NotSupportedException();
                default:
                    break;
            }
        }
        private void AddToWindowCollections(DockingWindow window) {
            // Registration comes first, and it throws if the window belongs to another site, so
            // the collections stay unchanged in that case. A window that is neither a tool window
            // nor a document window is registered but added to neither list.
            this.SetRegisteredDockSite(window, true);
            ToolWindow toolWindow = window as ToolWindow;
            if (toolWindow != null) {
                // The Contains check keeps repeated attaches from adding a window twice.
                if (toolWindows.Contains(toolWindow))
                    return;
                toolWindows.Add(toolWindow);
                return;
            }
            DocumentWindow documentWindow = window as DocumentWindow;
            if (documentWindow == null)
                return;
            if (documentWindows.Contains(documentWindow))
                return;
            documentWindows.Add(documentWindow);
        }
        private void AttachHostElement(DependencyObject householdItem) {
            DockingWindow window = householdItem as DockingWindow;
            if (window != null) {
                // A window that only wraps an item is not tracked itself.
                if (window.IsContainerForItem)
                    return;
                this.AddToWindowCollections(window);
                return;
            }
            DockHost host = householdItem as DockHost;
            if (host != null) {
                RaftingHost raftingHost = host as RaftingHost;
                dockHosts.Add(host);
                // LayoutChanged is subscribed for every host, and Activated only for rafting
                // hosts. DetachHostElement removes both, so the two methods must be used in pairs.
                host.LayoutChanged += new RoutedEventHandler(this.dockHost_LayoutChanged);
                if (raftingHost != null)
                    raftingHost.Activated += new EventHandler(this.OnRaftingHostActivated);
                return;
            }
            Workspace newWorkspace = householdItem as Workspace;
            if (newWorkspace != null) {
                // Only one workspace may be attached, and a second throws until the first is
                // detached. An AutoHideManager, by contrast, silently replaces the previous one.
                if (this.workspace != null)
                    throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteMultipleWorkspaces));
                this.workspace = newWorkspace;
                return;
            }
            global::AutoHideManager mdiCandidate = householdItem as global::AutoHideManager;
            if (mdiCandidate != null) {
                this.autoHideManager = mdiCandidate;
                return;
            }
        }
        internal void RemoveFromWindowCollections(DockingWindow window) {
            // Unregistering happens even when the window is in neither list, as long as this site
            // owns it.
            this.SetRegisteredDockSite(window, false);
            ToolWindow toolWindow = window as ToolWindow;
            if (toolWindow != null) {
                if (!toolWindows.Contains(toolWindow))
                    return;
                toolWindows.Remove(toolWindow);
                return;
            }
            DocumentWindow documentWindow = window as DocumentWindow;
            if (documentWindow == null)
                return;
            if (!documentWindows.Contains(documentWindow))
                return;
            documentWindows.Remove(documentWindow);
        }
        private void DetachHostElement(DependencyObject householdItem) {
            DockHost dockHost = householdItem as DockHost;
            if (dockHost != null) {
                RaftingHost raftingHost = dockHost as RaftingHost;
                dockHosts.Remove(dockHost);
                // A new delegate for the same target and method counts as equal, so this removes
                // the handler added in AttachHostElement.
                dockHost.LayoutChanged -= new RoutedEventHandler(this.dockHost_LayoutChanged);
                if (raftingHost != null)
                    raftingHost.Activated -= new EventHandler(this.OnRaftingHostActivated);
                return;
            }
            Workspace workspace = householdItem as Workspace;
            if (workspace != null) {
                this.workspace = null;
                return;
            }
            global::AutoHideManager mdiHost = householdItem as global::AutoHideManager;
            if (mdiHost == null) return;
            // A manager that is not the current one leaves the field unchanged.
            if (this.autoHideManager != mdiHost) return;
            this.autoHideManager = null;
        }
        private void SetRegisteredDockSite(DockingWindow container, bool register) {
            if (register) {
                // Registering again with the same site is a no-op, which makes repeated Add
                // notifications harmless.
                if (container.RegisteredDockSite == this)
                    return;
                if (container.RegisteredDockSite != null) {
                    object[] formatArgs = new object[] { container.Title };
                    // The window's Title goes into the message that names the conflict.
                    throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteItemAssociatedWithMultipleDockSites, formatArgs));
                }
                container.RegisteredDockSite = this;
            }
            else {
                // Only the owning site may clear the registration, so unregistering from another
                // site changes nothing.
                if (container.RegisteredDockSite != this)
                    return;
                container.RegisteredDockSite = null;
            }
        }
        private void ValidateUniqueIds() {
            // One dictionary covers both lists, so a tool window and a document window with the
            // same UniqueId also throw. For example, tool ids {X, Y} plus a document with id X
            // fail on the document.
            Dictionary<Guid, bool> uniqueIDs = new Dictionary<Guid, bool>();
            foreach (ToolWindow window in this.toolWindows) {
                if (uniqueIDs.ContainsKey(window.UniqueId)) {
                    object[] formatArgs = new object[] { window.UniqueId };
                    throw new InvalidOperationException(SR.GetString(SRName.ExGuidMustBeUnique, formatArgs));
                }
                uniqueIDs[window.UniqueId] = true;
            }
            foreach (DocumentWindow window in this.documentWindows) {
                if (uniqueIDs.ContainsKey(window.UniqueId)) {
                    object[] formatArgs = new object[] { window.UniqueId };
                    throw new InvalidOperationException(SR.GetString(SRName.ExGuidMustBeUnique, formatArgs));
                }
                uniqueIDs[window.UniqueId] = true;
            }
        }
        /// <summary>Activates the document that follows the last active document.</summary>
        public bool ActivateNextDocument() {
            return ActivateNextDocument(this.LastActiveDocument);
        }
        /// <summary>Activates the document that follows the specified window, or the first window if there is none.</summary>
        public bool ActivateNextDocument(DockingWindow window) {
            DockingWindow nextDocument;
            // FindNextDocument returns null both for the last window and for a window not in the
            // order. Either way activation wraps to the first window, so with the order A, B, C,
            // passing C activates A.
            nextDocument = this.FindNextDocument(window);
            if (nextDocument == null)
                nextDocument = GetFirstWindow();
            return this.ActivateWindow(nextDocument);
        }
        /// <summary>Activates the document that precedes the last active document.</summary>
        public bool ActivatePreviousDocument() {
            return ActivatePreviousDocument(this.LastActiveDocument);
        }
        /// <summary>Activates the document that precedes the specified window, or the last window if there is none.</summary>
        public bool ActivatePreviousDocument(DockingWindow window) {
            DockingWindow previousDocument;
            // Falls back to the last window when FindPreviousDocument returns null, wrapping the
            // other way.
            previousDocument = this.FindPreviousDocument(window);
            if (previousDocument == null)
                previousDocument = GetLastWindow();
            return this.ActivateWindow(previousDocument);
        }
        /// <summary>Activates the primary document, or moves focus into the workspace if no document could be activated.</summary>
        /// <returns><c>true</c> if the document was successfully activated; otherwise, <c>false</c>.</returns>
        public bool ActivatePrimaryDocument() {
            DockingWindow document;
            document = this.LastActiveDocument;
            // With no last active document, the first window in order is used.
            if (document == null)
                document = GetFirstWindow();
            if (this.ActivateWindow(document))
                return true;
            if (workspace == null)
                return false;
            // If activation fails, focus goes to the first focusable element in the workspace, and
            // the result of that move is returned.
            return workspace.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }
        /// <summary>Closes the primary document.</summary>
        /// <returns><c>true</c> if the document was successfully closed; otherwise, <c>false</c>.</returns>
        public bool ClosePrimaryDocument() {
            DockingWindow document;
            document = this.LastActiveDocument;
            // Chooses the same window that ActivatePrimaryDocument would try first.
            if (document == null)
                document = GetFirstWindow();
            return this.CloseWindow(document, DockingWindowCloseReason.ClosePrimaryDocument, false);
        }
        /// <summary>Gets the collection of document windows that are contained within this instance.</summary>
        public DocumentWindowCollection DocumentWindows {
            get {
                return documentWindows;
            }
        }
        /// <summary>Returns the window that follows the specified window, or <c>null</c> if there is none.</summary>
        public DockingWindow FindNextDocument(DockingWindow window) {
            int windowIndex;
            this.EnsureWindowOrder();
            windowIndex = dockingWindows2.IndexOf(window);
            // A window that is not in the order, including null, gives no next window.
            if (windowIndex == -1)
                return null;
            // With three windows, index 2 is the last one, so 2 >= 2 returns null instead of
            // reading past the end.
            if (windowIndex >= dockingWindows2.Count - 1)
                return null;
            return dockingWindows2[windowIndex + 1];
        }
    }
}
