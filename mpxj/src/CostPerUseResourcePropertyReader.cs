/*
 * Copies a resource's cost per use onto the sal resource as a double. A null value or a value of
 * exactly zero sets CostPerUse to null rather than wrapping a zero.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class CostPerUseResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceCostPerUse costPerUse = null;
      java.lang.Number value = aMPXJResource.getCostPerUse();
      if (value != null)
      {
        double doubleValue = value.doubleValue();
        if (doubleValue != 0)
        {
          costPerUse = new sal.ResourceCostPerUse(doubleValue);
        }
      }
      aResource.CostPerUse = costPerUse;
    }
  }

}
