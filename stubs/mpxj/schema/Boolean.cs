// Stand-in for java.lang.Boolean, compiled only into the Primavera schema assembly (the readers import
// both System and java.lang and use System's Boolean).
namespace java.lang
{
    public sealed class Boolean : Object
    {
        private readonly bool m_value;

        public Boolean(bool value)
        {
            m_value = value;
        }

        public bool booleanValue()
        {
            return m_value;
        }
    }
}
