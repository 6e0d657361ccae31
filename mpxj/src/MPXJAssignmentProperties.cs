namespace mpxj {

    using sal;

    /// <summary>
    /// Properties available only in MPXJ through the MPP API
    /// </summary>
    class MPXJAssignmentProperties : AssignmentProperties {

        /// <summary>
        /// Adds the work contour type to the base set of assignment property types.
        /// </summary>
        public MPXJAssignmentProperties() : base() {
            base.Types.Add( typeof( AssignmentWorkContour ) ) ;
        }

    }

}
