/*
 * Copies the resource's group name onto the sal resource. A null or empty group string sets Group
 * to null, so an empty value is never wrapped.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class GroupResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceGroup group = null;
      string value = aMPXJResource.getGroup();
      if (value != string.Empty && value != null)
      {
        group = new sal.ResourceGroup(value);
      }
      aResource.Group = group;
    }
  }

}
