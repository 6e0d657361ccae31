// Stand-in for MPXJ's TimeUnit: a unit of time, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class TimeUnit : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, TimeUnit> s_values = new System.Collections.Generic.Dictionary<int, TimeUnit>();

        public static readonly TimeUnit MINUTES = new TimeUnit(0, "MINUTES");
        public static readonly TimeUnit HOURS = new TimeUnit(1, "HOURS");
        public static readonly TimeUnit DAYS = new TimeUnit(2, "DAYS");
        public static readonly TimeUnit WEEKS = new TimeUnit(3, "WEEKS");
        public static readonly TimeUnit MONTHS = new TimeUnit(4, "MONTHS");
        public static readonly TimeUnit PERCENT = new TimeUnit(5, "PERCENT");
        public static readonly TimeUnit YEARS = new TimeUnit(6, "YEARS");
        public static readonly TimeUnit ELAPSED_MINUTES = new TimeUnit(7, "ELAPSED_MINUTES");
        public static readonly TimeUnit ELAPSED_HOURS = new TimeUnit(8, "ELAPSED_HOURS");
        public static readonly TimeUnit ELAPSED_DAYS = new TimeUnit(9, "ELAPSED_DAYS");
        public static readonly TimeUnit ELAPSED_WEEKS = new TimeUnit(10, "ELAPSED_WEEKS");
        public static readonly TimeUnit ELAPSED_MONTHS = new TimeUnit(11, "ELAPSED_MONTHS");
        public static readonly TimeUnit ELAPSED_YEARS = new TimeUnit(12, "ELAPSED_YEARS");
        public static readonly TimeUnit ELAPSED_PERCENT = new TimeUnit(13, "ELAPSED_PERCENT");

        private readonly int m_value;
        private readonly string m_name;

        private TimeUnit(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static TimeUnit getInstance(int value)
        {
            TimeUnit result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
