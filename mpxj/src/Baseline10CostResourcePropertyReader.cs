/*
 * Copies a resource's baseline 10 cost from MPXJ onto the sal resource, skipping absent and zero
 * values.
 */
namespace mpxj {
         internal class Baseline10CostResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceBaseline10Cost resourceBaseline10Cost = null;
                   java.lang.Number cost = aMPXJResource.getBaselineCost(10);
                   if (cost != null) {
                        double costValue = cost.doubleValue();
                        // Zero counts as no value: a cost of 0 leaves Baseline10Cost null, while
                        // 250.5 yields a ResourceBaseline10Cost of 250.5.
                        if (costValue != 0) {
                             resourceBaseline10Cost = new sal.ResourceBaseline10Cost(costValue);
                        }
                   }

                   aResource.Baseline10Cost = resourceBaseline10Cost;
              }
         }
    }
