/*
 * Copies a resource's date 10 from MPXJ onto the sal resource, converting the java.util.Date
 * through JavaDate.
 */
namespace mpxj {
         internal class Date10ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceDate10 resourceDate10 = null;

                   java.util.Date date10 = aMPXJResource.getDate(10);
                   // Only a null date is skipped; every other date is wrapped in a ResourceDate10.
                   if (date10 != null) {
                        JavaDate aJavaDate = new JavaDate(date10);
                        resourceDate10 = new sal.ResourceDate10(aJavaDate.Value);
                   }

                   aResource.Date10 = resourceDate10;
              }
         }
    }
