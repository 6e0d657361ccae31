/*
 * Converts a task's actual duration from MPXJ into a sal TaskActualDuration, turning the MPXJ
 * amount and its time unit into a sal time value through a factory built once per reader.
 */
namespace mpxj {
         internal class ActualDurationReader : TaskPropertyReader {
              private TimeValueFactory _Factory;

              public ActualDurationReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskActualDuration taskActualDuration = null;

                   net.sf.mpxj.Duration duration = aMPXJTask.getActualDuration();
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // A zero duration is treated like a missing one, so both leave
                        // ActualDuration null; e.g. 0 days gives null, 3 days gives a value.
                        if (durationValue != 0) {
                             taskActualDuration = new sal.TaskActualDuration(_Factory.Make(durationValue, timeUnit));
                        }
                   }
                   aTask.ActualDuration = taskActualDuration;
              }
         }
    }
