// Stand-in for MPXJ's EarnedValueMethod: a task's earned value method, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class EarnedValueMethod : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, EarnedValueMethod> s_values = new System.Collections.Generic.Dictionary<int, EarnedValueMethod>();

        public static readonly EarnedValueMethod PERCENT_COMPLETE = new EarnedValueMethod(0, "PERCENT_COMPLETE");
        public static readonly EarnedValueMethod PHYSICAL_PERCENT_COMPLETE = new EarnedValueMethod(1, "PHYSICAL_PERCENT_COMPLETE");

        private readonly int m_value;
        private readonly string m_name;

        private EarnedValueMethod(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static EarnedValueMethod getInstance(int value)
        {
            EarnedValueMethod result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
