/*
 * Copies custom cost field 7 of an MPXJ resource onto the sal resource as a ResourceCost7 value.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Cost7ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceCost7 value = null;
            java.lang.Number num = aMPXJResource.getCost(7);
            // A null cost or exactly 0.0 leaves Cost7 null on the resource; negative costs are
            // kept.
            if (num != null)
            {
                double d = num.doubleValue();
                if (d != 0.0)
                {
                    value = new sal.ResourceCost7(d);
                }
            }
            aResource.Cost7 = value;
        }
    }
}
