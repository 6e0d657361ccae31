/*
 * Marks a sal resource as a budget resource when the MPXJ resource reports getBudget as true.
 */
namespace mpxj {
         internal class IsBudgetResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceIsBudget resourceIsBudget = null;

                   bool isBudgetResource = aMPXJResource.getBudget();
                   // A non-budget resource leaves IsBudget null rather than holding false.
                   if (isBudgetResource) {
                        resourceIsBudget = new sal.ResourceIsBudget(isBudgetResource);
                   }

                   aResource.IsBudget = resourceIsBudget;
              }
         }
    }
