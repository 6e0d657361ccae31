/*
 * Copies an MPXJ resource's work onto the sal resource, passing the amount and its MPXJ time unit
 * to the TimeValueFactory created in the constructor.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class WorkResourcePropertyReader : ResourcePropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public WorkResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceWork value = default(sal.ResourceWork);
            Duration val = aMPXJResource.getWork();
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // Zero work is treated like missing work, so 0 hours leaves the default, and the
                // property is still assigned below.
                if ((temp != 0))
                {
                    value = new sal.ResourceWork(_Factory.Make(temp, units));
                }
            }
            aResource.Work = value;
        }
    }
}
