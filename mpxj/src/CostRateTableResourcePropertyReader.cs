/*
 * Fills a resource's cost rate tables by handing every argument to a CostRateTableReader and
 * storing whatever it returns on the sal resource.
 */
namespace mpxj {
         internal class CostRateTableResourcePropertyReader : ResourcePropertyReader {
              private CostRateTableReader _Reader;

              public CostRateTableResourcePropertyReader() {
                   _Reader = new CostRateTableReader();
              }

              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   // The result is assigned as returned, with no null check here.
                   aResource.CostRateTables = _Reader.Read(aMPXJResource, aResource, aMPXJProjectFile, aProject, aFinderBag);
              }
         }
    }
