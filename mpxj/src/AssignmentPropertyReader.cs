/*
 * Abstract base for readers that each copy one property from an MPXJ resource assignment onto a
 * sal assignment.
 */
namespace mpxj {
  internal abstract class AssignmentPropertyReader {
    public abstract void Read(net.sf.mpxj.ResourceAssignment aMPXJAssignment, sal.Assignment aAssignment, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset);
  }

}
