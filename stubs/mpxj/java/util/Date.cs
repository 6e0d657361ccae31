// Stand-in for java.util.Date: a point in time, held as a .NET DateTime.
namespace java.util
{
    public class Date : java.lang.Object
    {
        private readonly System.DateTime m_value;

        public Date(System.DateTime value)
        {
            m_value = value;
        }

        internal System.DateTime Value
        {
            get { return m_value; }
        }

        public override string ToString()
        {
            return m_value.ToString("s");
        }
    }
}
