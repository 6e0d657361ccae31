// Stand-in for MPXJ's Priority: a task priority, its raw number (0-1000) read through getValue().
namespace net.sf.mpxj
{
    public sealed class Priority : java.lang.Object
    {
        private readonly int m_value;

        private Priority(int value)
        {
            m_value = value;
        }

        public static Priority getInstance(int value)
        {
            return new Priority(value);
        }

        public int getValue()
        {
            return m_value;
        }
    }
}
