/*
 * Copies a resource's flag 20 from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class Flag20ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceFlag20 resourceFlag20 = null;

                   bool flag20 = aMPXJResource.getFlag(20);
                   // Only a true flag creates a ResourceFlag20; false leaves the property null,
                   // the same as a resource that never had the flag.
                   if (flag20) {
                        resourceFlag20 = new sal.ResourceFlag20(flag20);
                   }

                   aResource.Flag20 = resourceFlag20;
              }
         }
    }
