/*
 * Reads baseline 3 work for a task from MPXJ and stores it on the sal task as a time value
 * converted from the MPXJ amount and time unit.
 */
namespace mpxj {
         internal class Baseline3WorkReader : TaskPropertyReader {
              private TimeValueFactory _Factory;

              public Baseline3WorkReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskBaseline3Work taskBaseline3Work = null;

                   net.sf.mpxj.Duration duration = aMPXJTask.getBaselineWork(3);
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // Only nonzero work is kept; null or 0 leaves Baseline3Work null, e.g. 8
                        // hours yields a value, 0 hours does not.
                        if (durationValue != 0) {
                             taskBaseline3Work = new sal.TaskBaseline3Work(_Factory.Make(durationValue, timeUnit));
                        }
                   }
                   aTask.Baseline3Work = taskBaseline3Work;
              }
         }
    }
