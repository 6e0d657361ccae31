// Stand-in for MPXJ's Duration: an amount and its time unit.
namespace net.sf.mpxj
{
    public sealed class Duration : java.lang.Object
    {
        private readonly double m_duration;
        private readonly TimeUnit m_units;

        private Duration(double duration, TimeUnit units)
        {
            m_duration = duration;
            m_units = units;
        }

        public static Duration getInstance(double duration, TimeUnit units)
        {
            return new Duration(duration, units);
        }

        public double getDuration()
        {
            return m_duration;
        }

        public TimeUnit getUnits()
        {
            return m_units;
        }

        public override string ToString()
        {
            return m_duration.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + m_units;
        }
    }
}
