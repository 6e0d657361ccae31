/*
 * Copies outline code 4 of an MPXJ resource onto the sal resource. A null or empty code string
 * sets OutlineCode4 to null instead of wrapping it.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class OutlineCode4ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceOutlineCode4 outlineCode4 = null;
      string value = aMPXJResource.getOutlineCode4();
      if (value != null && value != string.Empty)
      {
        outlineCode4 = new sal.ResourceOutlineCode4(value);
      }
      aResource.OutlineCode4 = outlineCode4;
    }
  }

}
