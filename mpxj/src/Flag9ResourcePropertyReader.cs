/*
 * Copies custom flag 9 of an MPXJ resource onto the sal resource. Only a true flag is wrapped; a
 * false flag leaves Flag9 null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Flag9ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceFlag9 flag9 = null;
      bool value = aMPXJResource.getFlag(9);
      if (value)
      {
        flag9 = new sal.ResourceFlag9(value);
      }
      aResource.Flag9 = flag9;
    }
  }

}
