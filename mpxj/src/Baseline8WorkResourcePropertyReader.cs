/*
 * Reads baseline 8 work for a resource from MPXJ and stores it on the sal resource as a time value
 * built from the amount and its MPXJ time unit.
 */
namespace mpxj {
         internal class Baseline8WorkResourcePropertyReader : ResourcePropertyReader {
              private TimeValueFactory _Factory;

              public Baseline8WorkResourcePropertyReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceBaseline8Work resourceBaselineWork = null;

                   net.sf.mpxj.Duration duration = aMPXJResource.getBaselineWork(8);
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // Both a null duration and a zero amount leave Baseline8Work null; the
                        // unit is read before the check but only used for nonzero amounts.
                        if (durationValue != 0) {
                             resourceBaselineWork = new sal.ResourceBaseline8Work(_Factory.Make(durationValue, timeUnit));
                        }
                   }

                   aResource.Baseline8Work = resourceBaselineWork;
              }
         }
    }
