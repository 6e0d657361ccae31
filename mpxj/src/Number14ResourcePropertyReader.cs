/*
 * Copies custom number 14 of an MPXJ resource onto the sal resource as a double. A null number or
 * a value of exactly zero sets Number14 to null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Number14ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceNumber14 number14 = null;
      java.lang.Number value = aMPXJResource.getNumber(14);
      if (value != null)
      {
        double doubleValue = value.doubleValue();
        if (doubleValue != 0)
        {
          number14 = new sal.ResourceNumber14(doubleValue);
        }
      }
      aResource.Number14 = number14;
    }
  }

}
