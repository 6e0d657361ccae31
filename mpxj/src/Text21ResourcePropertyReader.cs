/*
 * Copies a resource's text 21 field from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class Text21ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceText21 resourceText21 = null;

                   string text21 = aMPXJResource.getText(21);
                   // Null and empty strings both leave Text21 null; text with only spaces still
                   // counts as a value.
                   if (text21 != string.Empty && text21 != null) {
                        resourceText21 = new sal.ResourceText21(text21);
                   }

                   aResource.Text21 = resourceText21;
              }
         }
    }
