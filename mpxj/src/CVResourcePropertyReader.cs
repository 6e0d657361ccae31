/*
 * Copies a resource's CV number from MPXJ onto the sal resource as a double.
 */
namespace mpxj {
         internal class CVResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceCV resourceCV = null;

                   java.lang.Number cv = aMPXJResource.getCV();
                   if (cv != null) {
                        double cvValue = cv.doubleValue();
                        // Null and zero both leave CV null, so a CV of 0 cannot be told apart from
                        // a missing one.
                        if (cvValue != 0) {
                             resourceCV = new sal.ResourceCV(cvValue);
                        }
                   }

                   aResource.CV = resourceCV;
              }
         }
    }
