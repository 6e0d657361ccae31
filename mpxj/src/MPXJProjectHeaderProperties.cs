namespace mpxj
{
    /// <summary>
    /// This class lists project file header properties that the MPXJ
    /// ProjectReader can supply.
    /// </summary>
    internal class MPXJProjectHeaderProperties : sal.ProjectHeaderProperties
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public MPXJProjectHeaderProperties()
            : base()
        {
            // The file name is the only header property listed as supplied by this reader.
            Types.Add(typeof(sal.ProjectHeaderFileName));
        }

    }

}
