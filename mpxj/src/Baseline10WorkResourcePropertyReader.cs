/*
 * Copies baseline 10 work from an MPXJ resource into sal. The Duration's amount and time unit go
 * through TimeValueFactory to make the value wrapped in ResourceBaseline10Work. A null duration or
 * an amount of exactly zero leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Baseline10WorkResourcePropertyReader : ResourcePropertyReader
    {
        public
        Baseline10WorkResourcePropertyReader()
        {
            // The factory is built once per reader and shared by all Read calls on that instance.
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
            ResourceBaseline10Work lBaseline10Work = null;
            net.sf.mpxj.Duration lMPXJDuration = aMPXJResource.getBaselineWork(10);

            if (lMPXJDuration != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDuration.getUnits();
                double lValue = lMPXJDuration.getDuration();

                // The zero test drops an empty baseline: 0 days gives null, while 2.5 days becomes
                // a value made from 2.5 and the day unit.
                if (lValue != 0f)
                {
                    lBaseline10Work = new ResourceBaseline10Work(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aResource.Baseline10Work = lBaseline10Work;
        }

        private TimeValueFactory _Factory;
    }
}
