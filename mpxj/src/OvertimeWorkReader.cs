/*
 * Reads a task's overtime work from MPXJ and stores it on the sal task as a time value the factory
 * builds from the amount and its time unit.
 */
namespace mpxj {
         internal class OvertimeWorkReader : TaskPropertyReader {
              private TimeValueFactory _Factory;

              public OvertimeWorkReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskOvertimeWork taskOvertimeWork = null;

                   net.sf.mpxj.Duration duration = aMPXJTask.getOvertimeWork();
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // Zero overtime is treated like none, leaving OvertimeWork null; e.g. 4
                        // hours yields a value, 0 hours does not.
                        if (durationValue != 0) {
                             taskOvertimeWork = new sal.TaskOvertimeWork(_Factory.Make(durationValue, timeUnit));
                        }
                   }

                   aTask.OvertimeWork = taskOvertimeWork;
              }
         }
    }
