/*
 * Copies the MPXJ resource's inactive setting onto the sal resource.
 */
namespace mpxj {
         internal class InactiveResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceInactive resourceInactive = null;

                   bool inactive = aMPXJResource.getInactive();
                   // An active resource leaves Inactive null; only an inactive one gets a
                   // ResourceInactive, which then holds true.
                   if (inactive) {
                        resourceInactive = new sal.ResourceInactive(inactive);
                   }

                   aResource.Inactive = resourceInactive;
              }
         }
    }
