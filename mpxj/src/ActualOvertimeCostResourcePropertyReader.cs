/*
 * Copies a resource's actual overtime cost from MPXJ onto the sal resource as a double.
 */
namespace mpxj {
         internal class ActualOvertimeCostResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceActualOvertimeCost resourceActualOvertimeCost = null;

                   java.lang.Number actualOvertimeCost = aMPXJResource.getActualOvertimeCost();
                   if (actualOvertimeCost != null) {
                        double actualOvertimeCostValue = actualOvertimeCost.doubleValue();
                        // Null and zero both leave the property null, so a resource with no
                        // overtime cost carries no ResourceActualOvertimeCost object.
                        if (actualOvertimeCostValue != 0) {
                             resourceActualOvertimeCost = new sal.ResourceActualOvertimeCost(actualOvertimeCostValue);
                        }
                   }

                   // Assigned unconditionally, so any earlier value on the resource is replaced,
                   // possibly with null.
                   aResource.ActualOvertimeCost = resourceActualOvertimeCost;
              }
         }
    }
