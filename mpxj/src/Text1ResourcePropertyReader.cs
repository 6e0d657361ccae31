/*
 * Copies a resource's text 1 field from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class Text1ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceText1 resourceText1 = null;

                   string text1 = aMPXJResource.getText(1);
                   // Null and empty strings leave Text1 null; any other string is stored as given.
                   if (text1 != string.Empty && text1 != null) {
                        resourceText1 = new sal.ResourceText1(text1);
                   }

                   aResource.Text1 = resourceText1;
              }
         }
    }
