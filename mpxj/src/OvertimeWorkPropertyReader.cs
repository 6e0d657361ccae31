/*
 * Copies an assignment's overtime work from MPXJ onto the sal assignment. The duration amount and
 * time unit are converted into a sal time value by a TimeValueFactory. A missing duration or an
 * amount of exactly zero sets OvertimeWork to null.
 */
namespace mpxj {
  internal class OvertimeWorkPropertyReader : AssignmentPropertyReader {
    /// <summary>
    /// Created once in the constructor and reused on every Read call.
    /// </summary>
    private TimeValueFactory _Factory;

    public OvertimeWorkPropertyReader() {
      _Factory = new TimeValueFactory();
    }

    public override void Read(net.sf.mpxj.ResourceAssignment aMPXJAssignment, sal.Assignment aAssignment, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset) {
      sal.AssignmentOvertimeWork overtimeWork = null;
      net.sf.mpxj.Duration value = aMPXJAssignment.getOvertimeWork();
      if (value != null)
      {
        net.sf.mpxj.TimeUnit units = value.getUnits();
        double durationAmount = value.getDuration();
        if (durationAmount != 0)
        {
          overtimeWork = new sal.AssignmentOvertimeWork(_Factory.Make(durationAmount, units));
        }
      }
      aAssignment.OvertimeWork = overtimeWork;
    }
  }

}
