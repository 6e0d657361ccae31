// Stand-in for MPXJ's AccrueType: how a cost accrues, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class AccrueType : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, AccrueType> s_values = new System.Collections.Generic.Dictionary<int, AccrueType>();

        public static readonly AccrueType START = new AccrueType(1, "START");
        public static readonly AccrueType END = new AccrueType(2, "END");
        public static readonly AccrueType PRORATED = new AccrueType(3, "PRORATED");

        private readonly int m_value;
        private readonly string m_name;

        private AccrueType(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static AccrueType getInstance(int value)
        {
            AccrueType result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
