using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class Date8ResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an date8 from an MPXJ Resource instance.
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
            sal.ResourceDate8 result = null;
            java.util.Date temp = aMPXJResource.getDate(8);
            // Any non-null date is copied as is; only a missing date leaves the field unset.
            if (temp != null)
            {
                JavaDate jdate = new JavaDate(temp);
                result = new sal.ResourceDate8(jdate.Value);
            }
            // Always assigned, so a resource without date 8 ends with null.
            aResource.Date8 = result;
        }

        #endregion

    }

}
