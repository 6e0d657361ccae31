using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class OutlineCode3ResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for an outlineCode3 from an MPXJ Resource instance.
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
            sal.ResourceOutlineCode3 result = null;
            string temp = aMPXJResource.getOutlineCode3();
            // Null and an empty string are both treated as no outline code and leave the field
            // null.
            if (temp != null)
            {
                if (temp != string.Empty)
                {
                    result = new sal.ResourceOutlineCode3(temp);
                }
            }
            // Always assigned, so a blank outline code clears any earlier value on the resource.
            aResource.OutlineCode3 = result;
        }

        #endregion

    }

}
