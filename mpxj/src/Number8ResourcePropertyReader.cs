/*
 * Copies custom number 8 of an MPXJ resource onto the sal resource as a double. A null number or a
 * value of exactly zero sets Number8 to null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class Number8ResourcePropertyReader : ResourcePropertyReader {
    public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ResourceNumber8 number8 = null;
      java.lang.Number value = aMPXJResource.getNumber(8);
      if (value != null)
      {
        double doubleValue = value.doubleValue();
        if (doubleValue != 0)
        {
          number8 = new sal.ResourceNumber8(doubleValue);
        }
      }
      aResource.Number8 = number8;
    }
  }

}
