/*
 * Copies custom duration 1 of an MPXJ resource onto the sal resource. The MPXJ amount and time
 * unit go through a TimeValueFactory to build the sal time value. A missing duration or a zero
 * amount sets Duration1 to null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Duration1ResourcePropertyReader : ResourcePropertyReader {
    /// <summary>
    /// Created once in the constructor and shared by every Read call.
    /// </summary>
    private TimeValueFactory _Factory;

    public Duration1ResourcePropertyReader() {
      _Factory = new TimeValueFactory();
    }

    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceDuration1 duration1 = null;
      net.sf.mpxj.Duration value = aMPXJResource.getDuration(1);
      if (value != null)
      {
        net.sf.mpxj.TimeUnit units = value.getUnits();
        double durationAmount = value.getDuration();
        if (durationAmount != 0)
        {
          duration1 = new sal.ResourceDuration1(_Factory.Make(durationAmount, units));
        } 
      }
      aResource.Duration1 = duration1;
    }
  }

}
