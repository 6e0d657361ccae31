namespace sal
{
    /// <summary>
    /// The property sets a connector supports, one per kind of schedule object. Each is null until
    /// the connector's map sets it.
    /// </summary>
    public class TypeMap
    {
        private AssignmentProperties _AssignmentProperties;
        private CalendarProperties _CalendarProperties;
        private CostRateProperties _CostRateProperties;
        private ProjectProperties _ProjectProperties;
        private RelationProperties _RelationProperties;
        private ResourceProperties _ResourceProperties;
        private TaskProperties _TaskProperties;
        private FilterProperties _FilterProperties;

        public TypeMap()
        {
        }

        public AssignmentProperties AssignmentProperties
        {
            get { return _AssignmentProperties; }
            set { _AssignmentProperties = value; }
        }

        public CalendarProperties CalendarProperties
        {
            get { return _CalendarProperties; }
            set { _CalendarProperties = value; }
        }

        public CostRateProperties CostRateProperties
        {
            get { return _CostRateProperties; }
            set { _CostRateProperties = value; }
        }

        public ProjectProperties ProjectProperties
        {
            get { return _ProjectProperties; }
            set { _ProjectProperties = value; }
        }

        public RelationProperties RelationProperties
        {
            get { return _RelationProperties; }
            set { _RelationProperties = value; }
        }

        public ResourceProperties ResourceProperties
        {
            get { return _ResourceProperties; }
            set { _ResourceProperties = value; }
        }

        public TaskProperties TaskProperties
        {
            get { return _TaskProperties; }
            set { _TaskProperties = value; }
        }

        public FilterProperties FilterProperties
        {
            get { return _FilterProperties; }
            set { _FilterProperties = value; }
        }
    }
}
