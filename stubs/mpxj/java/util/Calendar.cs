// Stand-in for java.util.Calendar: the field numbers and get(int) (MONTH counts from 0, as in Java).
namespace java.util
{
    public abstract class Calendar : java.lang.Object
    {
        public const int YEAR = 1;
        public const int MONTH = 2;
        public const int DAY_OF_MONTH = 5;
        public const int HOUR_OF_DAY = 11;
        public const int MINUTE = 12;
        public const int SECOND = 13;
        public const int MILLISECOND = 14;

        protected System.DateTime m_time = System.DateTime.Now;

        public void setTime(Date date)
        {
            m_time = date.Value;
        }

        public int get(int field)
        {
            switch (field)
            {
                case YEAR: return m_time.Year;
                case MONTH: return m_time.Month - 1;
                case DAY_OF_MONTH: return m_time.Day;
                case HOUR_OF_DAY: return m_time.Hour;
                case MINUTE: return m_time.Minute;
                case SECOND: return m_time.Second;
                case MILLISECOND: return m_time.Millisecond;
            }
            throw new System.ArgumentException("Unsupported calendar field " + field);
        }
    }
}
