/*
 * Workspace type with no members of its own that ProjectViewModel's Gantt view command can add to
 * its workspaces.
 */
using ProjectLibrary.Mpp;

namespace ProjectViewer.ViewModel
{
    public class GanttViewModel : WorkspaceViewModel
    {
    }
}
