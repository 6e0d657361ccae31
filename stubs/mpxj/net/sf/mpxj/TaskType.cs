// Stand-in for MPXJ's TaskType: a task's scheduling type, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class TaskType : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, TaskType> s_values = new System.Collections.Generic.Dictionary<int, TaskType>();

        public static readonly TaskType FIXED_UNITS = new TaskType(0, "FIXED_UNITS");
        public static readonly TaskType FIXED_DURATION = new TaskType(1, "FIXED_DURATION");
        public static readonly TaskType FIXED_WORK = new TaskType(2, "FIXED_WORK");

        private readonly int m_value;
        private readonly string m_name;

        private TaskType(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static TaskType getInstance(int value)
        {
            TaskType result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
