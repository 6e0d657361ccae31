/*
 * Copies a resource's actual overtime work from MPXJ into sal. The MPXJ Duration is split into its
 * amount and time unit, and TimeValueFactory builds the sal value from them. A missing or zero
 * duration leaves ResourceActualOvertimeWork null on the resource.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class ActualOvertimeWorkResourcePropertyReader : ResourcePropertyReader
    {
        public
        ActualOvertimeWorkResourcePropertyReader()
        {
            // One factory is created per reader instance and reused by every Read call on it.
            _Factory = new TimeValueFactory();
        }

        override public void
        Read(
                net.sf.mpxj.Resource aMPXJResource,
                sal.Resource aResource,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            ResourceActualOvertimeWork lActualOvertimeWork = null;
            net.sf.mpxj.Duration lMPXJDuration = aMPXJResource.getActualOvertimeWork();

            if (lMPXJDuration != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDuration.getUnits();
                double lValue = lMPXJDuration.getDuration();

                // Zero counts as absent: a Duration of 0 hours stores null rather than a
                // zero-valued property. Any non-zero amount, negative included, is kept with its
                // original unit.
                if (lValue != 0f)
                {
                    lActualOvertimeWork = new ResourceActualOvertimeWork(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aResource.ActualOvertimeWork = lActualOvertimeWork;
        }

        private TimeValueFactory _Factory;
    }
}
