using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class UniqueIDResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for a resource unique ID from an MPXJ Resource instance.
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
            sal.ResourceUniqueID result = null;
            java.lang.Integer temp = aMPXJResource.getUniqueID();
            // Unlike the numeric readers, an ID of zero is kept; only a missing ID leaves the
            // field null.
            if (temp != null)
            {
                result = new sal.ResourceUniqueID(temp.intValue());
            }
            // Always assigned, so null overwrites any earlier unique ID.
            aResource.UniqueID = result;
        }

        #endregion
    }

}
