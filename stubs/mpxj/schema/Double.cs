// Stand-in for java.lang.Double, compiled only into the Primavera schema assembly (the readers import
// both System and java.lang and use System's Double).
namespace java.lang
{
    public sealed class Double : Number
    {
        private readonly double m_value;

        public Double(double value)
        {
            m_value = value;
        }

        public override double doubleValue()
        {
            return m_value;
        }
    }
}
