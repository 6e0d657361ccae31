/*
 * Copies a resource's ACWP number from the MPXJ resource onto the sal resource, leaving the
 * property null when MPXJ reports none.
 */
namespace mpxj {
         internal class ACWPResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceACWP resourceACWP = null;

                   java.lang.Number acwp = aMPXJResource.getACWP();
                   // Only null is filtered here, so a zero ACWP still becomes a ResourceACWP.
                   if (acwp != null) {
                        resourceACWP = new sal.ResourceACWP(acwp.doubleValue());
                   }

                   aResource.ACWP = resourceACWP;
              }
         }
    }
