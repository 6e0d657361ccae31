using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class BaselineWorkResourcePropertyReader : ResourcePropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaselineWorkResourcePropertyReader()
        {
            // One factory per reader instance, reused for every resource this reader handles.
            _Factory = new TimeValueFactory();
        }

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an baselineWork from an MPXJ Resource instance.
        /// </summary>
        /// <param name="aMPXJResource">MPXJ Resource instance</param>
        /// <param name="aResource">resource bean instance</param>
        /// <param name="aMPXJProjectFile">MPXJ ProjectFile instance</param>
        /// <param name="aProject">project bean instance</param>
        /// <param name="aFinderBag">bag of bean finder objects</param>
        public override void Read(net.sf.mpxj.Resource aMPXJResource,
            sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile,
            sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceBaselineWork result = null;
            net.sf.mpxj.Duration temp = aMPXJResource.getBaselineWork();
            if (temp != null)
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = temp.getUnits();
                double quantity = temp.getDuration();
                // Zero baseline work is dropped rather than stored, whatever its unit.
                if (quantity != 0.0)
                {
                    // Quantity and unit are passed through unchanged to build the time value.
                    result = new sal.ResourceBaselineWork(_Factory.Make(quantity, mpxjTimeUnit));
                }
            }
            // Always assigned, so null overwrites any earlier baseline work.
            aResource.BaselineWork = result;
        }

        private TimeValueFactory _Factory;
        #endregion

    }

}
