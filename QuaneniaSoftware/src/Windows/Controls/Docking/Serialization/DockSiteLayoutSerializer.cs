/*
 * Converts a DockSite's live layout into a tree of Xml* nodes and back, and supplies the
 * XmlSerializer that turns that tree into XML. Saving starts at CreateRootNodeFor, which walks the
 * tool windows, the dock host content, the auto-hide host and each rafting window, and sends every
 * element through SerializeObject by its runtime type. Loading starts at ApplyTo, which resets the
 * site and rebuilds controls through the matching DeserializeObject dispatch. Tool windows are
 * never created on load: existing windows are matched by Name or UniqueId, and references whose
 * window is absent are dropped. Each builder raises the serialized or deserialized handler after
 * its children, so handlers see nodes bottom-up, and the workspace field is only set while
 * ApplyLayout runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
    /// <summary>
    /// Serializes a <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" /> layout to and 
    /// from an XML stream.
    /// </summary>
    public class DockSiteLayoutSerializer : XmlSerializerBase<DockSite, XmlDockSiteLayout>
    {
        /// <summary>
        /// Existing workspace, captured from the dock site at the start of ApplyLayout and cleared
        /// in its finally block. DeserializeWorkspace moves this same instance into the rebuilt
        /// tree instead of creating a new one, and returns null while this is null.
        /// </summary>
        private Workspace workspace;
        /// <summary>
        /// Set once ApplyLayout has reopened the document-state tool windows, so that pass runs at
        /// most once per call. It is reset to false at the start of each ApplyLayout.
        /// </summary>
        private bool documentWindowsOpened;

        /// <summary>
        /// Initializes a new instance of the <see cref="DockSiteLayoutSerializer" /> class.
        /// </summary>
        public DockSiteLayoutSerializer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DockSiteLayoutSerializer" /> class.
        /// </summary>
        /// <param name="layout">The layout from which to initialize.</param>
        public DockSiteLayoutSerializer(XmlDockSiteLayout layout) : base(layout)
        {
        }

        /// <summary>
        /// Rebuilds the auto-hide tool window containers, one XmlAutoHideTabStrip per side, and
        /// appends them to the matching side collection of the dock site's AutoHideHost. Placement
        /// comes from each strip's Side, not from its position in the XML, so strips may appear in
        /// any order.
        /// </summary>
        private void DeserializeAutoHideHost(DockSite dockSite, XmlAutoHideHost xmlHost)
        {
            foreach (XmlAutoHideTabStrip child in xmlHost.Children)
            {
                // A fresh collection per strip gathers that strip's containers, which are then
                // added to their side in a single AddRange.
                ToolWindowContainerCollection toolWindowContainers = new ToolWindowContainerCollection();
                foreach (XmlToolWindowContainer port in child.Children)
                {
                    ToolWindowContainer toolWindowContainer = this.DeserializeToolWindowContainer(dockSite, port);
                    // A container comes back empty when none of its referenced windows exist in
                    // the site. Such containers are dropped rather than added to a side.
                    if (toolWindowContainer == null || toolWindowContainer.Items.Count <= 0)
                    {
                        continue;
                    }
                    toolWindowContainers.Add(toolWindowContainer);
                }
                Dock side = child.Side;
                // The continue statements inside this switch continue the outer foreach over
                // strips. A Side outside the four handled values discards that strip's containers.
                switch (side)
                {
                    case Dock.Left:
                    {
                        dockSite.AutoHideHost.LeftContainers.AddRange(toolWindowContainers);
                        continue;
                    }
                    case Dock.Top:
                    {
                        dockSite.AutoHideHost.TopContainers.AddRange(toolWindowContainers);
                        continue;
                    }
                    case Dock.Right:
                    {
                        dockSite.AutoHideHost.RightContainers.AddRange(toolWindowContainers);
                        continue;
                    }
                    case Dock.Bottom:
                    {
                        dockSite.AutoHideHost.BottomContainers.AddRange(toolWindowContainers);
                        continue;
                    }
                    default:
                    {
                        continue;
                    }
                }
            }
            // Runs once after all strips are placed, and also when the XML has no strips at all.
            dockSite.ApplyAutoHideDefaults();
            if (base.ObjectDeserializedHandler == null)
            {
                return;
            }
            base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockSite.AutoHideHost, xmlHost));
        }

        /// <summary>
        /// Copies the four per-state sizes and the current ControlSize from the XML node onto the
        /// control. StoreSizes writes the same five values in the other direction, so a size added
        /// to one must be added to the other to round-trip.
        /// </summary>
        private static void ApplySizes(DependencyObject target, XmlSizedDockingObject source)
        {
            DockSite.SetControlSizeForState(target, source.AutoHideSize, DockingWindowState.AutoHide);
            DockSite.SetControlSizeForState(target, source.DockedSize, DockingWindowState.Docked);
            DockSite.SetControlSizeForState(target, source.DocumentSize, DockingWindowState.Document);
            DockSite.SetControlSizeForState(target, source.UndockedSize, DockingWindowState.Undocked);
            target.SetValue(DockSite.ControlSizeProperty, source.Size);
        }

        /// <summary>
        /// Dispatches an XML node to its builder by runtime type, testing in a fixed order so that
        /// the first matching type wins. A node of any other type, including XmlToolWindowRef and
        /// XmlTrack, yields null, which callers either skip or assign as empty content.
        /// </summary>
        private object DeserializeObject(DockSite dockSite, XmlObjectBase xmlObject)
        {
            XmlSplitContainer xmlSplitContainers = xmlObject as XmlSplitContainer;
            if (xmlSplitContainers != null)
            {
                return this.DeserializeSplitContainer(dockSite, xmlSplitContainers);
            }
            XmlToolWindowContainer xmlToolWindowContainers = xmlObject as XmlToolWindowContainer;
            if (xmlToolWindowContainers != null)
            {
                return this.DeserializeToolWindowContainer(dockSite, xmlToolWindowContainers);
            }
            XmlWorkspace xmlWorkspaces = xmlObject as XmlWorkspace;
            if (xmlWorkspaces != null)
            {
                return this.DeserializeWorkspace(dockSite, xmlWorkspaces);
            }
            XmlTabbedMdiHost xmlTabbedMdiHosts = xmlObject as XmlTabbedMdiHost;
            if (xmlTabbedMdiHosts != null)
            {
                return this.DeserializeTabbedMdiHost(dockSite, xmlTabbedMdiHosts);
            }
            XmlTabbedMdiContainer xmlTabbedMdiContainers = xmlObject as XmlTabbedMdiContainer;
            if (xmlTabbedMdiContainers != null)
            {
                return this.DeserializeTabbedMdiContainer(dockSite, xmlTabbedMdiContainers);
            }
            XmlStandardMdiHost xmlStandardMdiHosts = xmlObject as XmlStandardMdiHost;
            if (xmlStandardMdiHosts == null)
            {
                return null;
            }
            return this.DeserializeStandardMdiHost(dockSite, xmlStandardMdiHosts);
        }

        /// <summary>
        /// Replaces the dock site's layout with the one described by layout. The existing workspace
        /// is captured before ResetLayout. Tool window properties, including UniqueId, are applied
        /// before any container is rebuilt, because the containers resolve their windows through
        /// dockSite.ToolWindows by the stored UniqueId. Auto-hide, main content and rafting hosts
        /// are rebuilt after that.
        /// </summary>
        private void ApplyLayout(DockSite dockSite, XmlDockSiteLayout layout)
        {
            // The registry is passed to ResetLayout. Its layout-changed notification is raised
            // only once, at the end, after every part has been rebuilt.
            global::DockHostRegistry registry = new global::DockHostRegistry();
            // Captured before ResetLayout so that DeserializeWorkspace can reinsert this instance
            // wherever the XML places a workspace node.
            this.workspace = dockSite.Workspace;
            this.documentWindowsOpened = false;
            try
            {
                dockSite.ResetLayout(registry);
                Dictionary<Guid, XmlToolWindow> guids = new Dictionary<Guid, XmlToolWindow>();
                foreach (XmlToolWindow toolWindow in layout.ToolWindows)
                {
                    // Windows are matched by Name, the persist name that SerializeToolWindow
                    // requires. Saved entries with no window of that name in the site are not
                    // applied.
                    ToolWindow toolWindow1 = dockSite.ToolWindows[toolWindow.Name];
                    if (toolWindow1 != null)
                    {
                        this.ApplyToolWindow(toolWindow, toolWindow1);
                    }
                    else
                    {
                        guids.Add(toolWindow.UniqueId, toolWindow);
                    }
                }
                if (layout.AutoHideHost != null)
                {
                    this.DeserializeAutoHideHost(dockSite, layout.AutoHideHost);
                }
                if (layout.Content != null)
                {
                    // Whatever DeserializeObject returns becomes the dock site's content,
                    // including null for an unrecognized node.
                    dockSite.Content = this.DeserializeObject(dockSite, layout.Content);
                }
                // Each rafting host is created, filled and docked by DeserializeRaftingHost. Hosts
                // whose content comes back null are discarded there.
                foreach (XmlRaftingHost raftingHost in layout.RaftingHosts)
                {
                    this.DeserializeRaftingHost(dockSite, raftingHost);
                }
                // Opens document windows explicitly when, after rebuilding, the workspace's
                // content is an AutoHideManager. Every saved tool window that was open and in
                // Document state, and that still exists by Name, has Open() called on it. The flag
                // then stops this pass from repeating.
                if (!this.documentWindowsOpened && dockSite.Workspace != null && dockSite.Workspace.Content is global::AutoHideManager)
                {
                    foreach (XmlToolWindow toolWindow2 in layout.ToolWindows)
                    {
                        if (!toolWindow2.IsOpen || toolWindow2.State != DockingWindowState.Document)
                        {
                            continue;
                        }
                        ToolWindow documentWindow = dockSite.ToolWindows[toolWindow2.Name];
                        if (documentWindow == null)
                        {
                            continue;
                        }
                        documentWindow.Open();
                    }
                    this.documentWindowsOpened = true;
                }
                // Raised before the dock site's own deserialized event, so that handler runs after
                // the registry has reported the change.
                registry.RaiseLayoutChanged();
                if (base.ObjectDeserializedHandler != null)
                {
                    base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockSite, layout));
                }
            }
            finally
            {
                // Cleared even when deserialization throws, so a later call cannot pick up the
                // workspace of an earlier dock site.
                this.workspace = null;
            }
        }

        /// <summary>
        /// Creates a rafting host from the dock site, restores its undocked size, location and
        /// UniqueId, and fills it from the XML content. A host whose content is missing, or is not
        /// a DependencyObject, is detached by setting DockSite to null. It is then neither reported
        /// to the handler nor docked.
        /// </summary>
        private void DeserializeRaftingHost(DockSite dockSite, XmlRaftingHost xmlHost)
        {
            RaftingHost raftingHost = dockSite.CreateRaftingHost();
            DockSite.SetControlSizeForState(raftingHost, xmlHost.Size, DockingWindowState.Undocked);
            raftingHost.Location = xmlHost.Location;
            raftingHost.UniqueId = xmlHost.UniqueId;
            if (xmlHost.Content != null)
            {
                raftingHost.Content = this.DeserializeObject(dockSite, xmlHost.Content) as DependencyObject;
            }
            if (raftingHost.Content == null)
            {
                raftingHost.DockSite = null;
                return;
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(raftingHost, xmlHost));
            }
            // The deserialized event fires before docking. DockWithPlacement receives true only
            // when the saved state was Undocked, and it receives the restored Location as the
            // placement point.
            dockSite.DockWithPlacement(raftingHost, xmlHost.State == DockingWindowState.Undocked, raftingHost.Location, false);
        }

        /// <summary>
        /// Builds a SplitContainer with the saved orientation, id and sizes, then adds each child
        /// that deserializes to a FrameworkElement. Children that yield null or a non-element are
        /// skipped, so the child count can be lower than in the XML.
        /// </summary>
        private SplitContainer DeserializeSplitContainer(DockSite dockSite, XmlSplitContainer xmlContainer)
        {
            SplitContainer orientation = new SplitContainer()
            {
                Orientation = xmlContainer.Orientation,
                UniqueId = xmlContainer.UniqueId
            };
            DockSiteLayoutSerializer.ApplySizes(orientation, xmlContainer);
            using (IEnumerator<XmlObjectBase> enumerator = xmlContainer.Children.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlObjectBase current = enumerator.Current;
                    FrameworkElement frameworkElement = this.DeserializeObject(dockSite, current) as FrameworkElement;
                    if (frameworkElement == null)
                    {
                        continue;
                    }
                    // A child's splitter size comes from its current ControlSize, which ApplySizes
                    // has already set for children built through it. Width is used along a
                    // horizontal split and height along a vertical one. For example, a child
                    // restored with ControlSize 240x600 gets splitter size 240 in a horizontal
                    // container and 600 in a vertical one.
                    if (orientation.Orientation == System.Windows.Controls.Orientation.Horizontal)
                    {
                        SplitContainer.SetSplitterSize(frameworkElement, DockSite.GetControlSize(frameworkElement).Width);
                    }
                    else
                    {
                        SplitContainer.SetSplitterSize(frameworkElement, DockSite.GetControlSize(frameworkElement).Height);
                    }
                    orientation.Children.Add(frameworkElement);
                }
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(orientation, xmlContainer));
            }
            return orientation;
        }

        /// <summary>
        /// Rebuilds a standard MDI host from tool window references only. Any other child node,
        /// including tracks, is ignored, and references to windows absent from the site are
        /// skipped. No id or sizes are restored for this host.
        /// </summary>
        private StandardMdiHost DeserializeStandardMdiHost(DockSite dockSite, XmlStandardMdiHost xmlHost)
        {
            StandardMdiHost standardMdiHost = new StandardMdiHost();
            foreach (XmlObjectBase xmlObjectBase in xmlHost.Children)
            {
                XmlToolWindowRef xmlToolWindowRef = xmlObjectBase as XmlToolWindowRef;
                if (xmlToolWindowRef == null)
                {
                    continue;
                }
                ToolWindow toolWindow = this.DeserializeToolWindowRef(dockSite, xmlToolWindowRef);
                if (toolWindow == null)
                {
                    continue;
                }
                standardMdiHost.Items.Add(toolWindow);
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(standardMdiHost, xmlHost));
            }
            return standardMdiHost;
        }

        /// <summary>
        /// Rebuilds a tabbed MDI container and keeps the XML order for its items. Each reference
        /// resolves to an existing window, each track becomes a DockItem placeholder, and
        /// unresolved or unknown children are skipped.
        /// </summary>
        private TabbedMdiContainer DeserializeTabbedMdiContainer(DockSite dockSite, XmlTabbedMdiContainer xmlContainer)
        {
            TabbedMdiContainer tabbedMdiContainer = new TabbedMdiContainer();
            tabbedMdiContainer.UniqueId = xmlContainer.UniqueId;
            DockSiteLayoutSerializer.ApplySizes(tabbedMdiContainer, xmlContainer);
            using (IEnumerator<XmlObjectBase> enumerator = xmlContainer.Children.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlObjectBase current = enumerator.Current;
                    XmlToolWindowRef xmlToolWindowRef = current as XmlToolWindowRef;
                    if (xmlToolWindowRef != null)
                    {
                        ToolWindow toolWindow = this.DeserializeToolWindowRef(dockSite, xmlToolWindowRef);
                        if (toolWindow == null)
                        {
                            continue;
                        }
                        tabbedMdiContainer.Items.Add(toolWindow);
                        // Selection is restored by comparing each added window's reference id with
                        // the saved SelectedWindowUniqueId. If no reference matches, SelectedItem
                        // is left unset; if several match, the last one wins.
                        if (xmlToolWindowRef.UniqueId != xmlContainer.SelectedWindowUniqueId)
                        {
                            continue;
                        }
                        tabbedMdiContainer.SelectedItem = toolWindow;
                    }
                    else
                    {
                        XmlTrack xmlTracks = current as XmlTrack;
                        if (xmlTracks == null)
                        {
                            continue;
                        }
                        // A track is kept only when DeserializeTrack finds a tool window with its
                        // id, and it is added as a DockItem, not as the window.
                        global::DockItem dockItem = this.DeserializeTrack(dockSite, xmlTracks);
                        if (dockItem == null)
                        {
                            continue;
                        }
                        tabbedMdiContainer.Items.Add(dockItem);
                    }
                }
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(tabbedMdiContainer, xmlContainer));
            }
            return tabbedMdiContainer;
        }

        /// <summary>
        /// Only the content is restored. A node that deserializes to null, or to a
        /// non-DependencyObject, leaves Content null.
        /// </summary>
        private TabbedMdiHost DeserializeTabbedMdiHost(DockSite dockSite, XmlTabbedMdiHost xmlHost)
        {
            TabbedMdiHost tabbedMdiHost = new TabbedMdiHost();
            if (xmlHost.Content != null)
            {
                tabbedMdiHost.Content = this.DeserializeObject(dockSite, xmlHost.Content) as DependencyObject;
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(tabbedMdiHost, xmlHost));
            }
            return tabbedMdiHost;
        }

        /// <summary>
        /// Copies the saved last state, rafting location, title, UniqueId and sizes onto an
        /// existing tool window. The saved State and IsOpen are not applied here; ApplyLayout uses
        /// them only for its document-reopen pass.
        /// </summary>
        private ToolWindow ApplyToolWindow(XmlToolWindow xmlWindow, ToolWindow window)
        {
            DockingWindow assigned = window;
            assigned.LastState = xmlWindow.LastState;
            window.RaftingLocation = xmlWindow.RaftingLocation;
            window.Title = xmlWindow.Title;
            assigned.UniqueId = xmlWindow.UniqueId;
            DockSiteLayoutSerializer.ApplySizes(window, xmlWindow);
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(window, xmlWindow));
            }
            return window;
        }

        /// <summary>
        /// Uses the same steps as DeserializeTabbedMdiContainer, for tool window containers in
        /// split containers and in auto-hide strips. The result can be empty when none of the
        /// referenced windows exist, and DeserializeAutoHideHost drops such containers.
        /// </summary>
        private ToolWindowContainer DeserializeToolWindowContainer(DockSite dockSite, XmlToolWindowContainer xmlContainer)
        {
            ToolWindowContainer toolWindowContainer = new ToolWindowContainer()
            {
                UniqueId = xmlContainer.UniqueId
            };
            DockSiteLayoutSerializer.ApplySizes(toolWindowContainer, xmlContainer);
            using (IEnumerator<XmlObjectBase> enumerator = xmlContainer.Children.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlObjectBase current = enumerator.Current;
                    XmlToolWindowRef xmlToolWindowRef = current as XmlToolWindowRef;
                    if (xmlToolWindowRef != null)
                    {
                        ToolWindow toolWindow = this.DeserializeToolWindowRef(dockSite, xmlToolWindowRef);
                        if (toolWindow == null)
                        {
                            continue;
                        }
                        toolWindowContainer.Items.Add(toolWindow);
                        // Same selection rule as the tabbed MDI container: the last reference
                        // matching the saved id becomes SelectedItem.
                        if (xmlToolWindowRef.UniqueId != xmlContainer.SelectedWindowUniqueId)
                        {
                            continue;
                        }
                        toolWindowContainer.SelectedItem = toolWindow;
                    }
                    else
                    {
                        XmlTrack xmlTracks = current as XmlTrack;
                        if (xmlTracks == null)
                        {
                            continue;
                        }
                        global::DockItem dockItem = this.DeserializeTrack(dockSite, xmlTracks);
                        if (dockItem == null)
                        {
                            continue;
                        }
                        toolWindowContainer.Items.Add(dockItem);
                    }
                }
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindowContainer, xmlContainer));
            }
            return toolWindowContainer;
        }

        /// <summary>
        /// Resolves a reference by UniqueId only; the saved Name is ignored on load. Returns null,
        /// without raising an event, when no window matches.
        /// </summary>
        private ToolWindow DeserializeToolWindowRef(DockSite dockSite, XmlToolWindowRef xmlRef)
        {
            ToolWindow item = dockSite.ToolWindows[xmlRef.UniqueId];
            if (item == null)
            {
                return null;
            }
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(item, xmlRef));
            }
            return item;
        }

        /// <summary>
        /// A track is restored only if the site still has a tool window with that UniqueId. The
        /// result is a new DockItem that carries only the id, not the window itself.
        /// </summary>
        private global::DockItem DeserializeTrack(DockSite dockSite, XmlTrack xmlTrack)
        {
            if (dockSite.ToolWindows[xmlTrack.UniqueId] == null)
            {
                return null;
            }
            global::DockItem dockItem = new global::DockItem();
            dockItem.SetUniqueId(xmlTrack.UniqueId);
            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockItem, xmlTrack));
            }
            return dockItem;
        }

        /// <summary>
        /// Reinserts the captured workspace instead of building one. It is first detached from
        /// where it is now: cleared from the dock site's content if it is the root, otherwise
        /// removed from its parent SplitContainer. Any other parent, or no parent, throws
        /// ArgumentException. Only id and sizes come from the XML, and the workspace keeps its
        /// current content.
        /// </summary>
        private Workspace DeserializeWorkspace(DockSite dockSite, XmlWorkspace xmlWorkspace)
        {
            // Null when the dock site had no workspace when ApplyLayout started, or when this is
            // called outside ApplyLayout. The caller then gets null for this node.
            if (this.workspace == null)
            {
                return null;
            }
            if (dockSite.Content == this.workspace)
            {
                dockSite.Content = null;
            }
            else
            {
                SplitContainer parent = this.workspace.Parent as SplitContainer;
                if (parent == null)
                {
                    throw new ArgumentException(SR.GetString(SRName.XmlForWorkspaceRoot1, this.workspace.Parent));
                }
                parent.RemoveChild(this.workspace);
            }

            this.workspace.UniqueId = xmlWorkspace.UniqueId;
            DockSiteLayoutSerializer.ApplySizes(this.workspace, xmlWorkspace);

            if (base.ObjectDeserializedHandler != null)
            {
                base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(this.workspace, xmlWorkspace));
            }
            return this.workspace;
        }

        /// <summary>
        /// Writes one tab strip per side that has containers, in the order Left, Top, Right,
        /// Bottom. Sides with no containers produce no strip, and a null host throws.
        /// </summary>
        private XmlAutoHideHost SerializeAutoHideHost(QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlAutoHideHost xmlAutoHideHost = new XmlAutoHideHost();
            if (host.LeftContainers.Count > 0)
            {
                XmlAutoHideTabStrip xmlAutoHideTabStrip1 = this.SerializeAutoHideTabStrip(host.LeftContainers, Dock.Left);
                if (xmlAutoHideTabStrip1 != null)
                {
                    xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip1);
                }
            }
            if (host.TopContainers.Count > 0)
            {
                XmlAutoHideTabStrip xmlAutoHideTabStrip = this.SerializeAutoHideTabStrip(host.TopContainers, Dock.Top);
                if (xmlAutoHideTabStrip != null)
                {
                    xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
                }
            }
            if (host.RightContainers.Count > 0)
            {
                XmlAutoHideTabStrip xmlAutoHideTabStrip2 = this.SerializeAutoHideTabStrip(host.RightContainers, Dock.Right);
                if (xmlAutoHideTabStrip2 != null)
                {
                    xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip2);
                }
            }
            if (host.BottomContainers.Count > 0)
            {
                XmlAutoHideTabStrip xmlAutoHideTabStrip3 = this.SerializeAutoHideTabStrip(host.BottomContainers, Dock.Bottom);
                if (xmlAutoHideTabStrip3 != null)
                {
                    xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip3);
                }
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(host, xmlAutoHideHost));
            }
            return xmlAutoHideHost;
        }

        /// <summary>
        /// Serializes each container on one side into the strip and keeps their order. The handler
        /// receives the whole container collection as the source object.
        /// </summary>
        private XmlAutoHideTabStrip SerializeAutoHideTabStrip(ToolWindowContainerCollection containers, Dock side)
        {
            if (containers == null)
            {
                throw new ArgumentNullException();
            }
            XmlAutoHideTabStrip xmlAutoHideTabStrip = new XmlAutoHideTabStrip();
            xmlAutoHideTabStrip.Side = side;
            using (IEnumerator<ToolWindowContainer> enumerator = containers.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ToolWindowContainer current = enumerator.Current;
                    XmlToolWindowContainer xmlToolWindowContainer = this.SerializeToolWindowContainer(current);
                    if (xmlToolWindowContainer == null)
                    {
                        continue;
                    }
                    xmlAutoHideTabStrip.Children.Add(xmlToolWindowContainer);
                }
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(containers, xmlAutoHideTabStrip));
            }
            return xmlAutoHideTabStrip;
        }

        /// <summary>
        /// Reads the four per-state sizes and the current ControlSize. This must stay in step with
        /// ApplySizes so the values written here are the ones read back.
        /// </summary>
        private static void StoreSizes(XmlSizedDockingObject target, DependencyObject source)
        {
            target.AutoHideSize = DockSite.GetControlSizeForState(source, DockingWindowState.AutoHide);
            target.DockedSize = DockSite.GetControlSizeForState(source, DockingWindowState.Docked);
            target.DocumentSize = DockSite.GetControlSizeForState(source, DockingWindowState.Document);
            target.UndockedSize = DockSite.GetControlSizeForState(source, DockingWindowState.Undocked);
            target.Size = DockSite.GetControlSize(source);
        }

        /// <summary>
        /// Counterpart of DeserializeObject: the first matching runtime type wins. Any other
        /// object, including null, yields null, so callers omit it or store empty content.
        /// </summary>
        private XmlObjectBase SerializeObject(object obj)
        {
            SplitContainer splitContainer = obj as SplitContainer;
            if (splitContainer != null)
            {
                return this.SerializeSplitContainer(splitContainer);
            }
            ToolWindowContainer toolWindowContainer = obj as ToolWindowContainer;
            if (toolWindowContainer != null)
            {
                return this.SerializeToolWindowContainer(toolWindowContainer);
            }
            Workspace workspace = obj as Workspace;
            if (workspace != null)
            {
                return this.SerializeWorkspace(workspace);
            }
            TabbedMdiHost tabbedMdiHost = obj as TabbedMdiHost;
            if (tabbedMdiHost != null)
            {
                return this.SerializeTabbedMdiHost(tabbedMdiHost);
            }
            TabbedMdiContainer tabbedMdiContainer = obj as TabbedMdiContainer;
            if (tabbedMdiContainer != null)
            {
                return this.SerializeTabbedMdiContainer(tabbedMdiContainer);
            }
            StandardMdiHost standardMdiHost = obj as StandardMdiHost;
            if (standardMdiHost == null)
            {
                return null;
            }
            return this.SerializeStandardMdiHost(standardMdiHost);
        }

        /// <summary>
        /// Builds the root node from every non-null tool window, the dock host's content tree, the
        /// auto-hide host, and one node per rafting window. It throws SerializationException if any
        /// tool window lacks a name.
        /// </summary>
        private XmlDockSiteLayout SerializeLayout(DockSite dockSite)
        {
            if (dockSite == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlDockSiteLayout xmlDockSiteLayout = new XmlDockSiteLayout();
            for (int i = 0; i < dockSite.ToolWindows.Count; i++)
            {
                ToolWindow item = dockSite.ToolWindows[i];
                if (item == null)
                {
                    continue;
                }
                xmlDockSiteLayout.ToolWindows.Add(this.SerializeToolWindow(item));
            }
            // The content tree is read from DockHost.Content. On load, the rebuilt tree is
            // assigned to the dock site's Content.
            xmlDockSiteLayout.Content = this.SerializeObject(dockSite.DockHost.Content);
            xmlDockSiteLayout.AutoHideHost = this.SerializeAutoHideHost(dockSite.AutoHideHost);
            // Rafting hosts are reached through each rafting window. A window whose RaftingHost is
            // null makes SerializeRaftingHost throw.
            IRaftingWindow[] raftingWindowArray = dockSite.GetRaftingWindows();
            IRaftingWindow[] raftingWindowArray1 = raftingWindowArray;
            for (int i = 0; i < raftingWindowArray1.Length; i++)
            {
                IRaftingWindow raftingWindow = raftingWindowArray1[i];
                XmlRaftingHost xmlRaftingHost = this.SerializeRaftingHost(raftingWindow.RaftingHost);
                if (xmlRaftingHost == null)
                {
                    continue;
                }
                xmlDockSiteLayout.RaftingHosts.Add(xmlRaftingHost);
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(dockSite, xmlDockSiteLayout));
            }
            return xmlDockSiteLayout;
        }

        /// <summary>
        /// Records the host's rendered size, which DeserializeRaftingHost restores as the undocked
        /// size. It also records the location, docking state, id and content tree.
        /// </summary>
        private XmlRaftingHost SerializeRaftingHost(RaftingHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlRaftingHost xmlRaftingHost = new XmlRaftingHost()
            {
                Location = host.Location,
                Size = host.RenderSize,
                State = DockingWindow.GetDockingWindowState(host),
                UniqueId = host.UniqueId,
                Content = this.SerializeObject(host.Content)
            };
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(host, xmlRaftingHost));
            }
            return xmlRaftingHost;
        }

        /// <summary>
        /// Children are written in their current order, and unsupported element types are omitted.
        /// Splitter sizes are not stored, since loading derives them from each child's ControlSize.
        /// </summary>
        private XmlSplitContainer SerializeSplitContainer(SplitContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlSplitContainer xmlSplitContainer = new XmlSplitContainer()
            {
                Orientation = container.Orientation,
                UniqueId = container.UniqueId
            };
            DockSiteLayoutSerializer.StoreSizes(xmlSplitContainer, container);
            foreach (FrameworkElement child in container.Children)
            {
                XmlObjectBase item = this.SerializeObject(child);
                if (item == null)
                {
                    continue;
                }
                xmlSplitContainer.Children.Add(item);
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(container, xmlSplitContainer));
            }
            return xmlSplitContainer;
        }

        /// <summary>
        /// Writes only ToolWindow items, as references; other item types are skipped, and no id or
        /// sizes are stored.
        /// </summary>
        private XmlStandardMdiHost SerializeStandardMdiHost(StandardMdiHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlStandardMdiHost xmlStandardMdiHost = new XmlStandardMdiHost();
            foreach (object obj in host.Items)
            {
                ToolWindow toolWindow = obj as ToolWindow;
                if (toolWindow == null)
                {
                    continue;
                }
                XmlToolWindowRef xmlToolWindowRef = this.SerializeToolWindowRef(toolWindow);
                if (xmlToolWindowRef == null)
                {
                    continue;
                }
                xmlStandardMdiHost.Children.Add(xmlToolWindowRef);
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(host, xmlStandardMdiHost));
            }
            return xmlStandardMdiHost;
        }

        /// <summary>
        /// Writes the selected window's id, or Guid.Empty when none is selected. It then writes
        /// each item in order: tool windows as references and DockItem placeholders as tracks,
        /// skipping other items.
        /// </summary>
        private XmlTabbedMdiContainer SerializeTabbedMdiContainer(TabbedMdiContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlTabbedMdiContainer xmlTabbedMdiContainer = new XmlTabbedMdiContainer();
            xmlTabbedMdiContainer.UniqueId = container.UniqueId;
            DockSiteLayoutSerializer.StoreSizes(xmlTabbedMdiContainer, container);
            if (container.SelectedWindow == null)
            {
                xmlTabbedMdiContainer.SelectedWindowUniqueId = Guid.Empty;
            }
            else
            {
                xmlTabbedMdiContainer.SelectedWindowUniqueId = container.SelectedWindow.UniqueId;
            }
            foreach (object obj in container.Items)
            {
                ToolWindow toolWindow = obj as ToolWindow;
                if (toolWindow != null)
                {
                    XmlToolWindowRef xmlToolWindowRef = this.SerializeToolWindowRef(toolWindow);
                    if (xmlToolWindowRef == null)
                    {
                        continue;
                    }
                    xmlTabbedMdiContainer.Children.Add(xmlToolWindowRef);
                }
                else
                {
                    global::DockItem dockItem = obj as global::DockItem;
                    if (dockItem == null)
                    {
                        continue;
                    }
                    XmlTrack xmlTrack = this.SerializeTrack(dockItem);
                    if (xmlTrack == null)
                    {
                        continue;
                    }
                    xmlTabbedMdiContainer.Children.Add(xmlTrack);
                }
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(container, xmlTabbedMdiContainer));
            }
            return xmlTabbedMdiContainer;
        }

        /// <summary>
        /// Only the content tree is written, with no id or sizes, matching what
        /// DeserializeTabbedMdiHost reads.
        /// </summary>
        private XmlTabbedMdiHost SerializeTabbedMdiHost(TabbedMdiHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlTabbedMdiHost xmlTabbedMdiHost = new XmlTabbedMdiHost()
            {
                Content = this.SerializeObject(host.Content)
            };
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(host, xmlTabbedMdiHost));
            }
            return xmlTabbedMdiHost;
        }

        /// <summary>
        /// The name is required because ApplyLayout matches saved windows back to existing ones by
        /// Name. IsOpen and State are stored for the document-reopen pass in ApplyLayout.
        /// </summary>
        private XmlToolWindow SerializeToolWindow(ToolWindow window)
        {
            if (window == null)
            {
                throw new ArgumentNullException("obj");
            }
            if (string.IsNullOrEmpty(window.Name))
            {
                throw new SerializationException("A ToolWindow must have a persistable name, which can be accomplished using the PersistId attached property.");
            }
            XmlToolWindow xmlToolWindow = new XmlToolWindow()
            {
                Name = window.Name,
                IsOpen = window.IsOpen,
                LastState = window.LastState,
                RaftingLocation = window.RaftingLocation,
                State = window.State,
                Title = window.Title,
                UniqueId = window.UniqueId
            };
            DockSiteLayoutSerializer.StoreSizes(xmlToolWindow, window);
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(window, xmlToolWindow));
            }
            return xmlToolWindow;
        }

        /// <summary>
        /// Same item and selection handling as SerializeTabbedMdiContainer, for tool window
        /// containers in the docked tree and in auto-hide strips.
        /// </summary>
        private XmlToolWindowContainer SerializeToolWindowContainer(ToolWindowContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlToolWindowContainer xmlToolWindowContainer = new XmlToolWindowContainer()
            {
                UniqueId = container.UniqueId
            };
            DockSiteLayoutSerializer.StoreSizes(xmlToolWindowContainer, container);
            if (container.SelectedWindow == null)
            {
                xmlToolWindowContainer.SelectedWindowUniqueId = Guid.Empty;
            }
            else
            {
                xmlToolWindowContainer.SelectedWindowUniqueId = container.SelectedWindow.UniqueId;
            }
            foreach (object obj in container.Items)
            {
                ToolWindow toolWindow = obj as ToolWindow;
                if (toolWindow != null)
                {
                    XmlToolWindowRef xmlToolWindowRef = this.SerializeToolWindowRef(toolWindow);
                    if (xmlToolWindowRef == null)
                    {
                        continue;
                    }
                    xmlToolWindowContainer.Children.Add(xmlToolWindowRef);
                }
                else
                {
                    global::DockItem dockItem = obj as global::DockItem;
                    if (dockItem == null)
                    {
                        continue;
                    }
                    XmlTrack xmlTrack = this.SerializeTrack(dockItem);
                    if (xmlTrack == null)
                    {
                        continue;
                    }
                    xmlToolWindowContainer.Children.Add(xmlTrack);
                }
            }
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(container, xmlToolWindowContainer));
            }
            return xmlToolWindowContainer;
        }

        /// <summary>
        /// Stores both Name and UniqueId, although loading resolves the reference by UniqueId
        /// alone.
        /// </summary>
        private XmlToolWindowRef SerializeToolWindowRef(ToolWindow window)
        {
            if (window == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlToolWindowRef xmlToolWindowRef = new XmlToolWindowRef()
            {
                Name = window.Name,
                UniqueId = window.UniqueId
            };
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(window, xmlToolWindowRef));
            }
            return xmlToolWindowRef;
        }

        /// <summary>
        /// Stores only the id returned by GetUniqueId. On load, a track is kept only if a tool
        /// window with that id exists.
        /// </summary>
        private XmlTrack SerializeTrack(global::DockItem dockItem)
        {
            if (dockItem == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlTrack xmlTrack = new XmlTrack()
            {
                UniqueId = dockItem.GetUniqueId()
            };
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(dockItem, xmlTrack));
            }
            return xmlTrack;
        }

        /// <summary>
        /// Stores the workspace's id, sizes and content tree. On load, only the id and sizes are
        /// applied to the reused workspace.
        /// </summary>
        private XmlWorkspace SerializeWorkspace(Workspace workspace)
        {
            if (workspace == null)
            {
                throw new ArgumentNullException("obj");
            }
            XmlWorkspace xmlWorkspace = new XmlWorkspace();
            xmlWorkspace.UniqueId = workspace.UniqueId;
            DockSiteLayoutSerializer.StoreSizes(xmlWorkspace, workspace);
            xmlWorkspace.Content = this.SerializeObject(workspace.Content);
            if (base.ObjectSerializedHandler != null)
            {
                base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(workspace, xmlWorkspace));
            }
            return xmlWorkspace;
        }

        /// <summary>
        /// Applies the layout item to a <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" />.
        /// </summary>
        /// <param name="obj">The <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" /> on which to apply the layout item.</param>
        public override void ApplyTo(DockSite obj)
        {
            // Leaves the dock site unchanged when no root node has been loaded or created.
            if (base.RootNode == null)
            {
                return;
            }
            this.ApplyLayout(obj, base.RootNode);
        }

        /// <summary>
        /// Creates a layout structure for a <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" />.
        /// </summary>
        /// <param name="obj">The <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" /> for which to create the layout.</param>
        /// <returns>
        /// A <see cref="XmlDockSiteLayout" /> structure.
        /// </returns>
        public override XmlDockSiteLayout CreateRootNodeFor(DockSite obj)
        {
            // Builds the node tree from the live dock site; no XML is written here.
            return this.SerializeLayout(obj);
        }

        /// <summary>
        /// Creates a new XmlSerializer for the root type on each call. It registers the twelve
        /// built-in node types plus any CustomTypes as extra types, so nodes held in base-typed
        /// members can be written and read as their derived types.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetXmlSerializer()
        {
            List<Type> types = new List<Type>();
            List<Type> types1 = types;
            Type[] typeArray = new Type[] { typeof(XmlAutoHideHost), typeof(XmlAutoHideTabStrip), typeof(XmlRaftingHost), typeof(XmlSplitContainer), typeof(XmlStandardMdiHost), typeof(XmlTabbedMdiContainer), typeof(XmlTabbedMdiHost), typeof(XmlToolWindow), typeof(XmlToolWindowContainer), typeof(XmlToolWindowRef), typeof(XmlTrack), typeof(XmlWorkspace) };
            types1.AddRange(typeArray);
            if (base.CustomTypes.Count > 0)
            {
                types.AddRange(base.CustomTypes);
            }
            return new System.Xml.Serialization.XmlSerializer(typeof(XmlDockSiteLayout), types.ToArray());
        }
    }
}
