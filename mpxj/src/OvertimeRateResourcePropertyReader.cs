using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class OvertimeRateResourcePropertyReader : ResourcePropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public OvertimeRateResourcePropertyReader()
        {
            // One factory per reader instance, reused for every resource this reader handles.
            _Factory = new TimeValueFactory();
        }

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an overtimeRate from an MPXJ Resource instance.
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
            sal.ResourceOvertimeRate result = null;
            net.sf.mpxj.Rate temp = aMPXJResource.getOvertimeRate();
            if (temp != null)
            {
                double amount = temp.getAmount();
                // A zero amount counts as no overtime rate, whatever its unit.
                if (amount != 0.0)
                {
                    // The time value is built with quantity zero; only the unit taken from the
                    // rate is carried into it.
                    double quantity = 0.0;
                    net.sf.mpxj.TimeUnit mpxjUnit = temp.getUnits();
                    sal.TimeValue su = _Factory.Make(quantity, mpxjUnit);
                    // For example an amount of 12.5 per hour becomes a rate of 12.5 with a
                    // zero-quantity hour time value.
                    sal.ResourceRate overtimeRate =
                        new sal.ResourceRate(amount, su);
                    result = new sal.ResourceOvertimeRate(overtimeRate);
                }
            }
            // Always assigned, so a resource without an overtime rate ends with null.
            aResource.OvertimeRate = result;
        }

        private TimeValueFactory _Factory;
        #endregion

    }

}
