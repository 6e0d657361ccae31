/*
 * Base for the per-field task readers: each subclass reads one property from an MPXJ task and
 * writes it onto the sal task.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal abstract class TaskPropertyReader
    {
        public abstract void
        Read(
                net.sf.mpxj.Task aMPXJTask,
                sal.Task aTask,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            );
    }
}
