/*
 * Reads a resource's regular work from MPXJ and stores it on the sal resource as a time value the
 * factory builds from the amount and its time unit.
 */
namespace mpxj {
         internal class RegularWorkResourcePropertyReader : ResourcePropertyReader {
              /// <summary>
              /// Built once per reader and reused across calls.
              /// </summary>
              private TimeValueFactory _Factory;

              public RegularWorkResourcePropertyReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceRegularWork resourceRegularWork = null;

                   net.sf.mpxj.Duration duration = aMPXJResource.getRegularWork();
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // Null and zero both leave RegularWork null, so the factory only sees
                        // nonzero amounts, e.g. 40 hours.
                        if (durationValue != 0) {
                             resourceRegularWork = new sal.ResourceRegularWork(_Factory.Make(durationValue, timeUnit));
                        }
                   }

                   aResource.RegularWork = resourceRegularWork;
              }
         }
    }
