/*
 * Copies the MPXJ resource's number 1 field onto the sal resource as a ResourceNumber1. A missing
 * or zero value stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Number1ResourcePropertyReader : ResourcePropertyReader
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
            ResourceNumber1 lNumber1 = null;

            java.lang.Number lNumber = aMPXJResource.getNumber(1);
            if (lNumber != null)
            {
                double lValue = lNumber.doubleValue();
                // doubleValue normalises the MPXJ Number. Zero then yields null, and any other
                // value, negative included, is stored.
                if (lValue != 0f)
                {
                    lNumber1 = new ResourceNumber1(lValue);
                }
            }
            aResource.Number1 = lNumber1;
        }
    }
}
