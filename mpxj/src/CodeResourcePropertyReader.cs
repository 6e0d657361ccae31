using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class CodeResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an code from an MPXJ Resource instance.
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
            sal.ResourceCode result = null;
            string temp = aMPXJResource.getCode();
            // Unlike the text readers, an empty code is kept; only null leaves the field unset.
            if (temp != null)
            {
                result = new sal.ResourceCode(temp);
            }
            // Always assigned, so null overwrites any earlier code.
            aResource.Code = result;
        }

        #endregion

    }

}
