/*
 * Decides where the tool windows inside a dragged element may dock, and builds the drop preview.
 * Each ToolWindow under the source must permit the requested direction before any target is
 * considered. After that, rules by target type decide the answer. Targets can be a DockHost, a
 * Workspace, a ToolWindowContainer, or a dock host's outer guides. A static filter for finding
 * tool windows is created on first use and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

internal class ToolWindowDropHandler : DockTargetBase
{
    /// <summary>
    /// The dragged element; its ToolWindow descendants supply the permissions, and it can never be
    /// its own target.
    /// </summary>
    private DependencyObject _host;
    private static Predicate<DependencyObject> _toolWindowFilter;

    public ToolWindowDropHandler(DependencyObject host)
    {
        this._host = host;
    }

    internal override bool CanDockTo(DependencyObject target, Direction direction)
    {
        if (target == null)
            return false;
        if ((object)target == (object)this._host)
            return false;
        if (direction == Direction.None)
            return false;
        // A single tool window that refuses the direction blocks the whole drop.
        if (!CanToolWindowsDockTo(this._host, target, direction))
            return false;

        DockHost dockHost = target as DockHost;
        if (dockHost != null)
            return dockHost.Content == null;

        if (target is Workspace)
            return !(direction == Direction.Content);

        if (!(target is ToolWindowContainer))
            return false;

        // A source that is not a RaftingHost may dock to any ToolWindowContainer; a rafting source
        // is refused for containers inside that same rafting host.
        RaftingHost raftingHost = this._host as RaftingHost;
        if (raftingHost == null)
            return true;

        RaftingHost targetRaftingHost = RaftingHost.GetRaftingHost(target);
        return !((object)raftingHost == (object)targetRaftingHost);
    }

    internal override bool CanDockTo(DockHost host, Direction direction)
    {
        if (host == null)
            return false;
        if ((object)host == (object)this._host)
            return false;
        // Drops onto a host's outer guides also require that host to enable them.
        if (!host.AllowOuterDockGuides)
            return false;
        if (direction == Direction.None)
            return false;
        return CanToolWindowsDockTo(this._host, (DependencyObject)host, direction);
    }

    internal override UIElement GetDockElement(UIElement element, Direction direction)
    {
        ToolWindowDockedDropTarget toolWindowDockedDropTarget = new ToolWindowDockedDropTarget();
        bool flag;
        if (direction == Direction.Content)
            flag = element.RenderSize.Width > 50.0;
        else
            flag = false;
        toolWindowDockedDropTarget.IsTabVisible = flag;
        return toolWindowDockedDropTarget;
    }

    private static bool CanToolWindowsDockTo(DependencyObject source, DependencyObject target, Direction direction)
    {
        // The predicate is static and built lazily, so every handler reuses the same instance.
        if (_toolWindowFilter == null)
            _toolWindowFilter = new Predicate<DependencyObject>(IsToolWindow);

        List<DependencyObject> toolWindows = DockSite.FindDescendants(source, _toolWindowFilter, false);
        // If the source holds no tool windows the loop does not run and the method returns true.
        foreach (DependencyObject item in toolWindows)
        {
            ToolWindow toolWindow = (ToolWindow)item;
            // Direction values not listed here impose no check.
            switch (direction)
            {
                case Direction.Left:
                    if (!toolWindow.CanDockLeftResolved)
                        return false;
                    break;
                case Direction.Right:
                    if (!toolWindow.CanDockRightResolved)
                        return false;
                    break;
                case Direction.Top:
                    if (!toolWindow.CanDockTopResolved)
                        return false;
                    break;
                case Direction.Bottom:
                    if (!toolWindow.CanDockBottomResolved)
                        return false;
                    break;
                case Direction.Content:
                    if (!toolWindow.CanAttachResolved)
                        return false;
                    // Attaching needs both the tool window's permission and an attachable target.
                    if (!DockTargetBase.IsAttachable(target))
                        return false;
                    break;
            }
        }
        return true;
    }

    private static bool IsToolWindow(DependencyObject element)
    {
        return element is ToolWindow;
    }
}
