/*
 * Copies a resource's baseline 6 cost from MPXJ onto the sal resource, skipping absent and zero
 * values.
 */
namespace mpxj {
         internal class Baseline6CostResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceBaseline6Cost resourceBaseline6Cost = null;

                   java.lang.Number cost = aMPXJResource.getBaselineCost(6);
                   if (cost != null) {
                        double costValue = cost.doubleValue();
                        // A zero cost is treated as unset, so the property stays null; any other
                        // value, including a negative one, is wrapped.
                        if (costValue != 0) {
                             resourceBaseline6Cost = new sal.ResourceBaseline6Cost(costValue);
                        }
                   }

                   aResource.Baseline6Cost = resourceBaseline6Cost;
              }
         }
    }
