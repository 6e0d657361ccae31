/*
 * Copies a resource's start date from MPXJ onto the sal resource, converting the java.util.Date
 * through JavaDate into a DateTime.
 */
namespace mpxj {
         internal class StartDateResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceStartDate resourceStartDate = null;

                   java.util.Date resourceStart = aMPXJResource.getStart();
                   // A missing date leaves StartDate null; there is no other filtering of date
                   // values.
                   if (resourceStart != null) {
                        JavaDate aJavaDate = new JavaDate(resourceStart);
                        resourceStartDate = new sal.ResourceStartDate(aJavaDate.Value);
                   }

                   aResource.StartDate = resourceStartDate;
              }
         }
    }
