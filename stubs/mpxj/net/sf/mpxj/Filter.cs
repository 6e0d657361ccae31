// Stand-in for MPXJ's Filter: a named filter. The project's XML form holds no filter definitions, so
// a filter here has no criteria and, as in MPXJ, a filter without criteria matches every item.
namespace net.sf.mpxj
{
    public sealed class Filter : java.lang.Object
    {
        private readonly java.lang.Integer m_id;
        private readonly string m_name;

        public Filter(int id, string name)
        {
            m_id = new java.lang.Integer(id);
            m_name = name;
        }

        public java.lang.Integer getID()
        {
            return m_id;
        }

        public string getName()
        {
            return m_name;
        }

        public bool evaluate(FieldContainer container, object promptValues)
        {
            return true;
        }
    }
}
