/*
 * Reads baseline 2 work for a resource from MPXJ and stores it on the sal resource as a time value
 * built from the MPXJ amount and unit.
 */
namespace mpxj {
         internal class Baseline2WorkResourcePropertyReader : ResourcePropertyReader {
              /// <summary>
              /// Created once in the constructor and reused for every Read call on this reader.
              /// </summary>
              private TimeValueFactory _Factory;

              public Baseline2WorkResourcePropertyReader() {
                   _Factory = new TimeValueFactory();
              }

              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceBaseline2Work resourceBaselineWork = null;

                   net.sf.mpxj.Duration duration = aMPXJResource.getBaselineWork(2);
                   if (duration != null) {
                        net.sf.mpxj.TimeUnit timeUnit = duration.getUnits();
                        double durationValue = duration.getDuration();
                        // Zero work is dropped like missing work, so Baseline2Work ends up null in
                        // both cases.
                        if (durationValue != 0) {
                             resourceBaselineWork = new sal.ResourceBaseline2Work(_Factory.Make(durationValue, timeUnit));
                        }
                   }

                   aResource.Baseline2Work = resourceBaselineWork;
              }
         }
    }
