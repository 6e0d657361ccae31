/*
 * Copies custom text 10 of an MPXJ resource onto the sal resource. A null or empty string sets
 * Text10 to null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Text10ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceText10 text10 = null;
      string value = aMPXJResource.getText(10);
      if (value != null && value != string.Empty)
      {
        text10 = new sal.ResourceText10(value);
      }
      aResource.Text10 = text10;
    }
  }

}
