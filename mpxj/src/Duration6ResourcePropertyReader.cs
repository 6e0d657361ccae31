/*
 * Copies the duration 6 field of an MPXJ resource onto the sal resource. The sal time value is
 * built from the amount and MPXJ unit by the factory created in the constructor.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Duration6ResourcePropertyReader : ResourcePropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public Duration6ResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceDuration6 value = default(sal.ResourceDuration6);
            Duration val = aMPXJResource.getDuration(6);
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // A zero amount gives the default, the same as a missing Duration, so this reader
                // never stores 0 hours.
                if ((temp != 0))
                {
                    value = new sal.ResourceDuration6(_Factory.Make(temp, units));
                }
            }
            aResource.Duration6 = value;
        }
    }
}
