// Stand-in for java.util.UUID: read through ToString() only.
namespace java.util
{
    public class UUID : java.lang.Object
    {
        private readonly string m_value;

        public UUID(string value)
        {
            m_value = value;
        }

        public override string ToString()
        {
            return m_value;
        }
    }
}
