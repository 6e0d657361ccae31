/*
 * Copies a resource's outline code 6 string from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class OutlineCode6ResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceOutlineCode6 resourceOutlineCode = null;

                   string outlineCode6 = aMPXJResource.getOutlineCode6();
                   // Null and empty strings both leave OutlineCode6 null; any other text,
                   // including spaces, is stored unchanged.
                   if (outlineCode6 != string.Empty && outlineCode6 != null) {
                        resourceOutlineCode = new sal.ResourceOutlineCode6(outlineCode6);
                   }

                   aResource.OutlineCode6 = resourceOutlineCode;
              }
         }
    }
