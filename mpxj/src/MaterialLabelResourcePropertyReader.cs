using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Resource class.
    /// </summary>
    internal class MaterialLabelResourcePropertyReader : ResourcePropertyReader
    {

        #region ResourcePropertyReader

        /// <summary>
        /// This method extracts data for a unit of measure from an MPXJ Resource instance.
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
            sal.ResourceMaterialLabel result = null;
            string temp = aMPXJResource.getMaterialLabel();
            // The empty check comes first here; a null label passes it and is then caught by the
            // null check, so both leave the field null.
            if (temp != string.Empty)
            {
                if (temp != null)
                {
                    result = new sal.ResourceMaterialLabel(temp);
                }
            }
            // Always assigned, so a blank label clears any earlier value.
            aResource.MaterialLabel = result;
        }

        #endregion

    }

}
