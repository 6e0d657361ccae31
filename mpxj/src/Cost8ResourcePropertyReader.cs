/*
 * Copies the MPXJ resource's cost 8 field onto the sal resource as a ResourceCost8. A missing
 * value or a value of exactly zero stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Cost8ResourcePropertyReader : ResourcePropertyReader
    {
        public override void
        Read(
                net.sf.mpxj.Resource aMPXJResource,
                sal.Resource aResource,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            ResourceCost8 lCost8 = null;

            java.lang.Number lNumber = aMPXJResource.getCost(8);
            if (lNumber != null)
            {
                double lValue = lNumber.doubleValue();
                // doubleValue normalises the MPXJ Number. A cost of 0 then yields null, and any
                // other amount, negative included, is stored.
                if (lValue != 0f)
                {
                    lCost8 = new ResourceCost8(lValue);
                }
            }
            aResource.Cost8 = lCost8;
        }
    }
}
