/*
 * Copies an MPXJ resource's remaining work onto the sal resource. The sal time value is built from
 * the amount and MPXJ unit by a TimeValueFactory held by each instance.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class RemainingWorkResourcePropertyReader : ResourcePropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public RemainingWorkResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceRemainingWork value = default(sal.ResourceRemainingWork);
            Duration val = aMPXJResource.getRemainingWork();
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // Zero remaining work is treated as unset, so 0 hours gives the default rather
                // than an explicit zero value.
                if ((temp != 0))
                {
                    value = new sal.ResourceRemainingWork(_Factory.Make(temp, units));
                }
            }
            aResource.RemainingWork = value;
        }
    }
}
