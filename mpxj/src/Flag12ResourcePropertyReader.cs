/*
 * Copies a resource's flag 12 from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class Flag12ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceFlag12 resourceFlag12 = null;

                   bool flag12 = aMPXJResource.getFlag(12);
                   // A false flag leaves Flag12 null, so only true is ever stored and false reads
                   // the same as unset.
                   if (flag12) {
                        resourceFlag12 = new sal.ResourceFlag12(flag12);
                   }

                   aResource.Flag12 = resourceFlag12;
              }
         }
    }
