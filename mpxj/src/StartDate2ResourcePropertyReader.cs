using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class StartDate2ResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for a startDate2 from an MPXJ Resource instance.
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
            sal.ResourceStartDate2 result = null;
            java.util.Date temp = aMPXJResource.getStart(2);
            // Any non-null date is copied as is; only a missing date leaves the field unset.
            if (temp != null)
            {
                JavaDate jdate = new JavaDate(temp);
                result = new sal.ResourceStartDate2(jdate.Value);
            }
            // Always assigned, so null overwrites any earlier start date 2 on the resource.
            aResource.StartDate2 = result;
        }

        #endregion

    }

}
