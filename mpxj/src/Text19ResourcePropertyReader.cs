/*
 * Copies custom text 19 of an MPXJ resource onto the sal resource. A null or empty string sets
 * Text19 to null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Text19ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceText19 text19 = null;
      string value = aMPXJResource.getText(19);
      if (value != null && value != string.Empty)
      {
        text19 = new sal.ResourceText19(value);
      }
      aResource.Text19 = text19;
    }
  }

}
