/*
 * Maps an MPXJ resource type to a sal resource type object by its integer value: 0 gives material,
 * 1 gives work and 2 gives cost.
 */
using mpxj;

namespace mpxj {

  internal class ResourceTypeFactory {
    private const int MaterialValue = 0;
    private const int WorkValue = 1;
    private const int CostValue = 2;

    public sal.resourcetype.Enumeration Make(net.sf.mpxj.ResourceType aResourceType) {
      sal.resourcetype.Enumeration salResourceType;
      switch (aResourceType.getValue())
      {
        case MaterialValue:
          salResourceType = new sal.resourcetype.MaterialResource();
          break;
        case WorkValue:
          salResourceType = new sal.resourcetype.WorkResource();
          break;
        case CostValue:
          salResourceType = new sal.resourcetype.CostResource();
          break;
        // Any other integer returns null rather than throwing, so callers must handle a null
        // resource type.
        default:
          salResourceType = null;
          break;
      }
      return salResourceType;
    }
  }

}
