/*
 * Copies custom date 9 of an MPXJ resource onto the sal resource, converting the Java date through
 * JavaDate. When no date is set, Date9 is assigned null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Date9ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceDate9 date9 = null;
      java.util.Date value = aMPXJResource.getDate(9);
      if (value != null)
      {
        JavaDate date = new JavaDate(value);
        date9 = new sal.ResourceDate9(date.Value);
      }
      aResource.Date9 = date9;
    }
  }

}
