/*
 * Copies a resource's remaining overtime cost onto the sal resource as a double. A null value or a
 * value of exactly zero sets RemainingOvertimeCost to null rather than wrapping a zero.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class RemainingOvertimeCostResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceRemainingOvertimeCost remainingOvertimeCost = null;
      java.lang.Number value = aMPXJResource.getRemainingOvertimeCost();
      if (value != null)
      {
        double doubleValue = value.doubleValue();
        if (doubleValue != 0)
        {
          remainingOvertimeCost = new sal.ResourceRemainingOvertimeCost(doubleValue);
        }
      }
      aResource.RemainingOvertimeCost = remainingOvertimeCost;
    }
  }

}
