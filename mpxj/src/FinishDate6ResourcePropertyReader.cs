/*
 * Copies custom finish date 6 of an MPXJ resource onto the sal resource, converting the Java date
 * through JavaDate. When no date is set, FinishDate6 is assigned null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class FinishDate6ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceFinishDate6 finishDate6 = null;
      java.util.Date value = aMPXJResource.getFinish(6);
      if (value != null)
      {
        JavaDate date = new JavaDate(value);
        finishDate6 = new sal.ResourceFinishDate6(date.Value);
      }
      aResource.FinishDate6 = finishDate6;
    }
  }

}
