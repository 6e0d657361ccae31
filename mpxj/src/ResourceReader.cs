using System.Collections.Generic;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    /// <summary>
    /// Builds sal resources from every resource in the MPXJ project file. For each one, every
    /// property reader in ResourcePropertyReaderList fills a new sal.Resource in turn, and then the
    /// resource is linked to the project. Each resource is added to the returned set and registered
    /// with exactly one finder in aFinderBag, chosen by aResourcePool. Resources whose unique ID is
    /// 0 are skipped entirely.
    /// </summary>
    internal class ResourceReader
    {
        public
        ResourceReader()
        {
            // The reader list is created once and reused for every resource in every Read call.
            _ResourcePropertyReaderList = new ResourcePropertyReaderList();
        }

        public Set<sal.Resource>
        Read(
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag,
                bool aResourcePool
            )
        {
            Set<sal.Resource> lResourceSet = new Set<sal.Resource>();

            java.util.List lResourceList = aMPXJProjectFile.getAllResources();

            java.util.ListIterator lIterator = lResourceList.listIterator();
            while (lIterator.hasNext())
            {
                net.sf.mpxj.Resource lMPXJResource = lIterator.next() as net.sf.mpxj.Resource;

                int lResourceID = lMPXJResource.getUniqueID().intValue();

                // A resource with unique ID 0 is not converted, is not returned and is not added
                // to either finder.
                if (lResourceID != 0)
                {
                    sal.Resource lResource = new sal.Resource();
                    foreach (ResourcePropertyReader lPropertyReader in _ResourcePropertyReaderList)
                    {
                        lPropertyReader.Read(lMPXJResource, lResource, aMPXJProjectFile, aProject, aFinderBag);
                    }

                    // The Project link is set after all property readers have run, and before the
                    // resource is added to the set and the finder.
                    lResource.Project = new ResourceProject(aProject);

                    lResourceSet.Add(lResource);

                    // When true, the resource goes to ResourcePoolFinder; otherwise it goes to
                    // ResourceFinder. It is never added to both.
                    if (aResourcePool)
                    {
                        aFinderBag.ResourcePoolFinder.Add(lResource);
                    }
                    else
                    {
                        aFinderBag.ResourceFinder.Add(lResource);
                    }
                }
            }
            return lResourceSet;
        }

        private ResourcePropertyReaderList _ResourcePropertyReaderList;
    }
}
