// Stand-in for MPXJ's ProjectCalendar: a calendar's name and unique ID, and the base it derives from.
namespace net.sf.mpxj
{
    public sealed class ProjectCalendar : java.lang.Object
    {
        private readonly java.lang.Integer m_uniqueID;
        private readonly string m_name;
        private ProjectCalendar m_parent;

        public ProjectCalendar(int uniqueID, string name)
        {
            m_uniqueID = new java.lang.Integer(uniqueID);
            m_name = name;
        }

        public java.lang.Integer getUniqueID()
        {
            return m_uniqueID;
        }

        public string getName()
        {
            return m_name;
        }

        public ProjectCalendar getParent()
        {
            return m_parent;
        }

        public void setParent(ProjectCalendar parent)
        {
            m_parent = parent;
        }
    }
}
