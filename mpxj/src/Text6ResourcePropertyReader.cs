using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class Text6ResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an text6 from an MPXJ Resource instance.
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
            sal.ResourceText6 result = null;
            string temp = aMPXJResource.getText(6);
            // Both null and an empty string count as no text, so the field stays null in either
            // case.
            if (temp != null)
            {
                if (temp != string.Empty)
                {
                    result = new sal.ResourceText6(temp);
                }
            }
            // Always assigned, so a resource without text 6 ends with null here.
            aResource.Text6 = result;
        }

        #endregion

    }

}
