// Stand-in for MPXJ's ResourceAssignment: a resource's work on a task.
namespace net.sf.mpxj
{
    public sealed class ResourceAssignment : FieldContainer
    {
        private Task m_task;
        private Resource m_resource;

        public Task getTask() { return m_task; }
        public void setTask(Task task) { m_task = task; }
        public Resource getResource() { return m_resource; }
        public void setResource(Resource resource) { m_resource = resource; }
        public java.lang.Integer getResourceUniqueID() { return integer("ResourceUID"); }
        public Duration getOvertimeWork() { return duration("OvertimeWork"); }
        public Duration getWork() { return duration("Work"); }
        public WorkContour getWorkContour() { return getCurrentValue("WorkContour") as WorkContour; }
    }
}
