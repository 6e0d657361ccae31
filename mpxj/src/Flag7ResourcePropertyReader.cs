/*
 * Copies a resource's flag 7 from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class Flag7ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceFlag7 resourceFlag7 = null;

                   bool flag7 = aMPXJResource.getFlag(7);
                   // False is not stored: it leaves Flag7 null, so null stands for false.
                   if (flag7) {
                        resourceFlag7 = new sal.ResourceFlag7(flag7);
                   }

                   aResource.Flag7 = resourceFlag7;
              }
         }
    }
