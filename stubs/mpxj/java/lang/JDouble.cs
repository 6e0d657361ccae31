// Stand-in type: a boxed double handed out where MPXJ returns a java.lang.Number (java.lang.Double is
// not defined in this assembly, so that files importing both System and java.lang keep their plain names).
namespace java.lang
{
    internal class JDouble : Number
    {
        private readonly double m_value;

        public JDouble(double value)
        {
            m_value = value;
        }

        public override double doubleValue()
        {
            return m_value;
        }
    }
}
