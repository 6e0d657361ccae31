/*
 * Copies a resource's actual work from MPXJ onto the sal resource. The MPXJ duration amount and
 * time unit are turned into a sal time value by a TimeValueFactory. A missing duration or an
 * amount of exactly zero sets ActualWork to null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class ActualWorkResourcePropertyReader : ResourcePropertyReader {
    /// <summary>
    /// Created once in the constructor and reused by every Read call on this reader.
    /// </summary>
    private TimeValueFactory _Factory;

    public ActualWorkResourcePropertyReader() {
      _Factory = new TimeValueFactory();
    }

    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceActualWork actualWork = null;
      net.sf.mpxj.Duration value = aMPXJResource.getActualWork();
      if (value != null)
      {
        net.sf.mpxj.TimeUnit units = value.getUnits();
        double durationAmount = value.getDuration();
        if (durationAmount != 0)
        {
          actualWork = new sal.ResourceActualWork(_Factory.Make(durationAmount, units));
        } 
      }
      aResource.ActualWork = actualWork;
    }
  }

}
