namespace sal
{
    /// <summary>
    /// One schedule as the readers build it: header, calendars, the task tree, resources, the
    /// resource pool, assignments and filters. Every part starts out null except the sub-project
    /// manifest.
    /// </summary>
    public class Project
    {
        private ProjectHeader _Header;
        private Set<Task> _Tasks;
        private Set<Resource> _Resources;
        private ResourcePool _ResourcePool;
        private Set<Assignment> _Assignments;
        private Set<Calendar> _Calendars;
        private Set<FilterItem> _Filters;
        private ProjectConnectorType _ConnectorType;
        private ProjectTypeMap _TypeMap;
        private SubProjectManifest _SubProjectManifest;

        public Project()
        {
            _SubProjectManifest = new SubProjectManifest();
        }

        public ProjectHeader Header
        {
            get { return _Header; }
            set { _Header = value; }
        }

        public Set<Task> Tasks
        {
            get { return _Tasks; }
            set { _Tasks = value; }
        }

        public Set<Resource> Resources
        {
            get { return _Resources; }
            set { _Resources = value; }
        }

        public ResourcePool ResourcePool
        {
            get { return _ResourcePool; }
            set { _ResourcePool = value; }
        }

        public Set<Assignment> Assignments
        {
            get { return _Assignments; }
            set { _Assignments = value; }
        }

        public Set<Calendar> Calendars
        {
            get { return _Calendars; }
            set { _Calendars = value; }
        }

        public Set<FilterItem> Filters
        {
            get { return _Filters; }
            set { _Filters = value; }
        }

        public ProjectConnectorType ConnectorType
        {
            get { return _ConnectorType; }
            set { _ConnectorType = value; }
        }

        public ProjectTypeMap TypeMap
        {
            get { return _TypeMap; }
            set { _TypeMap = value; }
        }

        public SubProjectManifest SubProjectManifest
        {
            get { return _SubProjectManifest; }
        }
    }
}
