/*
 * Copies an MPXJ resource's peak units onto the sal resource's Peak property as a double.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class PeakResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourcePeak value = default(sal.ResourcePeak);
            java.lang.Number val = aMPXJResource.getPeakUnits();
            if ((val != null))
            {
                double temp = val.doubleValue();
                // A peak of exactly 0 is dropped like a null, so only non-zero peaks such as 1.5
                // are stored.
                if ((temp != 0))
                {
                    value = new sal.ResourcePeak(temp);
                }
            }
            aResource.Peak = value;
        }
    }
}
