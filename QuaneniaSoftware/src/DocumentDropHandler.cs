/*
 * Decides whether a document container can be dropped onto a target while docking, and builds the
 * drop preview. The constructor records the element it serves, that element's DockHost, and
 * whether dropping onto itself is allowed. CanDockTo first applies the per-direction permissions
 * of the selected window, then requires the target to share the same DockHost. Finally it accepts
 * the element itself only through the flag, and otherwise only accepts other TabbedMdiContainers.
 * Host-level drops are always refused.
 */
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

internal class DocumentDropHandler : DockTargetBase
{
    private bool _canDockToSelf;
    private DependencyObject _target;
    private DockHost _host;

    public DocumentDropHandler(DependencyObject target, bool canDockToSelf)
    {
        this._target = target;
        // The host is resolved once here; CanDockTo compares each target's host to it by
        // reference, so targets under another DockHost are refused.
        this._host = DockHost.GetDockHost(target);
        this._canDockToSelf = canDockToSelf;
    }

    internal override bool CanDockTo(DependencyObject target, Direction direction)
    {
        if (target == null || direction == Direction.None)
            return false;

        // The per-direction checks run only when the stored element is a TabbedMdiContainer with a
        // selected window; otherwise they are skipped entirely.
        TabbedMdiContainer tabbedMdiContainer = this._target as TabbedMdiContainer;
        if (tabbedMdiContainer != null)
        {
            DockingWindow dockingWindow = tabbedMdiContainer.SelectedWindow;
            if (dockingWindow != null)
            {
                switch (direction)
                {
                    case Direction.Left:
                        if (!dockingWindow.CanDockLeftResolved)
                            return false;
                        break;
                    case Direction.Right:
                        if (!dockingWindow.CanDockRightResolved)
                            return false;
                        break;
                    case Direction.Top:
                        if (!dockingWindow.CanDockTopResolved)
                            return false;
                        break;
                    case Direction.Bottom:
                        if (!dockingWindow.CanDockBottomResolved)
                            return false;
                        break;
                    case Direction.Content:
                        if (!dockingWindow.CanAttachResolved || !DockTargetBase.IsAttachable(target))
                            return false;
                        break;
                }
            }
        }

        if ((object)DockHost.GetDockHost(target) != (object)this._host)
            return false;

        // The host check above still applies, so a self-drop succeeds only when the host matches
        // and the flag is set.
        if ((object)target == (object)this._target)
            return this._canDockToSelf;

        return target is TabbedMdiContainer;
    }

    /// <summary>
    /// Drops onto a dock host's outer guides are never offered for documents.
    /// </summary>
    internal override bool CanDockTo(DockHost host, Direction direction)
    {
        return false;
    }

    internal override UIElement GetDockElement(UIElement element, Direction direction)
    {
        DocumentDockedDropTarget documentDockedDropTarget = new DocumentDockedDropTarget();
        bool flag;
        // For example, a Content drop onto an element 120 wide shows a tab and one 80 wide does
        // not; side directions never show one.
        if (direction == Direction.Content)
            flag = element.RenderSize.Width > 90.0;
        else
            flag = false;
        documentDockedDropTarget.IsTabVisible = flag;
        return documentDockedDropTarget;
    }
}
