/*
 * Reads a resource's duration 3 from MPXJ and stores it on the sal resource as a time value the
 * factory builds from the amount and its time unit.
 */
namespace mpxj {
         internal class Duration3ResourcePropertyReader : ResourcePropertyReader {
              private TimeValueFactory _Factory;

              public Duration3ResourcePropertyReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceDuration3 resourceDuration3 = null;

                   net.sf.mpxj.Duration duration = aMPXJResource.getDuration(3);
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // Null and zero both leave Duration3 null, so only nonzero durations reach
                        // the factory.
                        if (durationValue != 0) {
                             resourceDuration3 = new sal.ResourceDuration3(_Factory.Make(durationValue, timeUnit));
                        }
                   }

                   // Assigned in every case, so an earlier value is replaced.
                   aResource.Duration3 = resourceDuration3;
              }
         }
    }
