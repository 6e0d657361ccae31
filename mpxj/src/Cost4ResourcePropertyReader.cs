using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class Cost4ResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an cost4 from an MPXJ Resource instance.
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
            sal.ResourceCost4 result = null;
            java.lang.Number temp = aMPXJResource.getCost(4);
            if (temp != null)
            {
                // The boxed number is widened to double whatever its boxed type.
                double number = temp.doubleValue();
                // A zero cost counts as unset, so only non-zero amounts are kept.
                if (number != 0.0)
                {
                    result = new sal.ResourceCost4(number);
                }
            }
            // Always assigned, so null overwrites any earlier cost 4.
            aResource.Cost4 = result;
        }

        #endregion

    }

}
