/*
 * Reads a resource's duration 10 from MPXJ and stores it on the sal resource as a time value the
 * factory builds from the amount and its time unit.
 */
namespace mpxj {
         internal class Duration10ResourcePropertyReader : ResourcePropertyReader {
              private TimeValueFactory _Factory;

              public Duration10ResourcePropertyReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceDuration10 resourceDuration10 = null;

                   net.sf.mpxj.Duration duration = aMPXJResource.getDuration(10);
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // A zero amount is treated like a missing duration, so Duration10 stays
                        // null; e.g. 2.5 weeks yields a value, 0 weeks does not.
                        if (durationValue != 0) {
                             resourceDuration10 = new sal.ResourceDuration10(_Factory.Make(durationValue, timeUnit));
                        }
                   }
                   
                   aResource.Duration10 = resourceDuration10;
              }
         }
    }
