// Stand-in for MPXJ's RelationType: the type of a task link, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class RelationType : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, RelationType> s_values = new System.Collections.Generic.Dictionary<int, RelationType>();

        public static readonly RelationType FINISH_FINISH = new RelationType(0, "FINISH_FINISH");
        public static readonly RelationType FINISH_START = new RelationType(1, "FINISH_START");
        public static readonly RelationType START_FINISH = new RelationType(2, "START_FINISH");
        public static readonly RelationType START_START = new RelationType(3, "START_START");

        private readonly int m_value;
        private readonly string m_name;

        private RelationType(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static RelationType getInstance(int value)
        {
            RelationType result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
