/*
 * Base for the per-field resource readers: each subclass reads one property from an MPXJ resource
 * and writes it onto the sal resource.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal abstract class ResourcePropertyReader
    {
        public abstract void
        Read(
                net.sf.mpxj.Resource aMPXJResource,
                sal.Resource aResource,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            );
    }
}
