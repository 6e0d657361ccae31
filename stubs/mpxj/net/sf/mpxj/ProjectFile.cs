// Stand-in for MPXJ's ProjectFile: a project read from a file, with its tasks (the outline root first),
// resources, assignments, calendars and filters.
namespace net.sf.mpxj
{
    public sealed class ProjectFile : java.lang.Object
    {
        private readonly ProjectHeader m_projectHeader = new ProjectHeader();
        private readonly java.util.ArrayList m_allTasks = new java.util.ArrayList();
        private readonly java.util.ArrayList m_allResources = new java.util.ArrayList();
        private readonly java.util.ArrayList m_allResourceAssignments = new java.util.ArrayList();
        private readonly java.util.ArrayList m_baseCalendars = new java.util.ArrayList();
        private readonly java.util.ArrayList m_allTaskFilters = new java.util.ArrayList();

        public ProjectHeader getProjectHeader() { return m_projectHeader; }
        public java.util.List getAllTasks() { return m_allTasks; }
        public java.util.List getAllResources() { return m_allResources; }
        public java.util.List getAllResourceAssignments() { return m_allResourceAssignments; }
        public java.util.List getBaseCalendars() { return m_baseCalendars; }
        public java.util.List getAllTaskFilters() { return m_allTaskFilters; }
        // MS Project's XML form names no resource pool.
        public SubProject getResourceSubProject() { return null; }

        public Task getTaskByUniqueID(java.lang.Integer id)
        {
            return (Task)find(m_allTasks, id);
        }

        public Resource getResourceByUniqueID(java.lang.Integer id)
        {
            return (Resource)find(m_allResources, id);
        }

        private static FieldContainer find(java.util.ArrayList list, java.lang.Integer id)
        {
            for (int index = 0; index < list.size(); index++)
            {
                FieldContainer item = (FieldContainer)list.get(index);
                if (id != null && id.Equals(item.getCurrentValue("UniqueID")))
                {
                    return item;
                }
            }
            return null;
        }

        internal void addTask(Task task) { m_allTasks.add(task); }
        internal void addResource(Resource resource) { m_allResources.add(resource); }
        internal void addResourceAssignment(ResourceAssignment assignment) { m_allResourceAssignments.add(assignment); }
        internal void addBaseCalendar(ProjectCalendar calendar) { m_baseCalendars.add(calendar); }
    }
}
