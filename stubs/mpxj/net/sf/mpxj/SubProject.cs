// Stand-in for MPXJ's SubProject: an inserted project (or resource pool) by path, with the offset its
// unique IDs are shifted by in the master.
namespace net.sf.mpxj
{
    public sealed class SubProject : java.lang.Object
    {
        private readonly string m_fullPath;
        private readonly java.lang.Integer m_uniqueIDOffset;

        public SubProject(string fullPath, int uniqueIDOffset)
        {
            m_fullPath = fullPath;
            m_uniqueIDOffset = new java.lang.Integer(uniqueIDOffset);
        }

        public string getFullPath()
        {
            return m_fullPath;
        }

        public java.lang.Integer getUniqueIDOffset()
        {
            return m_uniqueIDOffset;
        }
    }
}
