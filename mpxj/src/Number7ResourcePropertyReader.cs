using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class Number7ResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an number7 from an MPXJ Resource instance.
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
            sal.ResourceNumber7 result = null;
            java.lang.Number temp = aMPXJResource.getNumber(7);
            if (temp != null)
            {
                // The boxed number is widened to double whatever its boxed type.
                double number = temp.doubleValue();
                // Zero counts as unset, so a resource cannot carry an explicit zero in number 7.
                if (number != 0.0)
                {
                    result = new sal.ResourceNumber7(number);
                }
            }
            // Always assigned, so null overwrites any earlier value.
            aResource.Number7 = result;
        }

        #endregion

    }

}
