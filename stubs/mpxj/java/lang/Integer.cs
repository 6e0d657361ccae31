// Stand-in for java.lang.Integer: a boxed int.
namespace java.lang
{
    public class Integer : Number
    {
        private readonly int m_value;

        public Integer(int value)
        {
            m_value = value;
        }

        public override double doubleValue()
        {
            return m_value;
        }

        public override int intValue()
        {
            return m_value;
        }

        public override bool Equals(object obj)
        {
            Integer other = obj as Integer;
            return other != null && other.m_value == m_value;
        }

        public override int GetHashCode()
        {
            return m_value;
        }

        public override string ToString()
        {
            return m_value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
