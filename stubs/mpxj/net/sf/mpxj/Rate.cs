// Stand-in for MPXJ's Rate: an amount of money per time unit.
namespace net.sf.mpxj
{
    public sealed class Rate : java.lang.Object
    {
        private readonly double m_amount;
        private readonly TimeUnit m_units;

        public Rate(double amount, TimeUnit units)
        {
            m_amount = amount;
            m_units = units;
        }

        public double getAmount()
        {
            return m_amount;
        }

        public TimeUnit getUnits()
        {
            return m_units;
        }
    }
}
