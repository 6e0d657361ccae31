/*
 * Copies a resource's finish date 8 from MPXJ onto the sal resource, converting it through
 * JavaDate.
 */
namespace mpxj {
         internal class FinishDate8ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceFinishDate8 finishDate8 = null;

                   java.util.Date date8 = aMPXJResource.getFinish(8);
                   // Only a null date is skipped, so FinishDate8 is null exactly when MPXJ reports
                   // no date.
                   if (date8 != null) {
                        JavaDate aJavaDate = new JavaDate(date8);
                        finishDate8 = new sal.ResourceFinishDate8(aJavaDate.Value);
                   }

                   aResource.FinishDate8 = finishDate8;
              }
         }
    }
