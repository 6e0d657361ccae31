/*
 * Copies a resource's number 16 from MPXJ onto the sal resource as a double.
 */
namespace mpxj {
         internal class Number16ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceNumber16 resourceNumber16 = null;

                   java.lang.Number number16 = aMPXJResource.getNumber(16);
                   if (number16 != null) {
                        double number16Value = number16.doubleValue();
                        // Zero is treated as unset, so 0 and a missing value both leave Number16
                        // null; e.g. 4.2 yields a ResourceNumber16 of 4.2.
                        if (number16Value != 0) {
                             resourceNumber16 = new sal.ResourceNumber16(number16Value);
                        }
                   }

                   aResource.Number16 = resourceNumber16;
              }
         }
    }
