// Stand-in for MPXJ's ConstraintType: a task's constraint, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class ConstraintType : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, ConstraintType> s_values = new System.Collections.Generic.Dictionary<int, ConstraintType>();

        public static readonly ConstraintType AS_SOON_AS_POSSIBLE = new ConstraintType(0, "AS_SOON_AS_POSSIBLE");
        public static readonly ConstraintType AS_LATE_AS_POSSIBLE = new ConstraintType(1, "AS_LATE_AS_POSSIBLE");
        public static readonly ConstraintType MUST_START_ON = new ConstraintType(2, "MUST_START_ON");
        public static readonly ConstraintType MUST_FINISH_ON = new ConstraintType(3, "MUST_FINISH_ON");
        public static readonly ConstraintType START_NO_EARLIER_THAN = new ConstraintType(4, "START_NO_EARLIER_THAN");
        public static readonly ConstraintType START_NO_LATER_THAN = new ConstraintType(5, "START_NO_LATER_THAN");
        public static readonly ConstraintType FINISH_NO_EARLIER_THAN = new ConstraintType(6, "FINISH_NO_EARLIER_THAN");
        public static readonly ConstraintType FINISH_NO_LATER_THAN = new ConstraintType(7, "FINISH_NO_LATER_THAN");

        private readonly int m_value;
        private readonly string m_name;

        private ConstraintType(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static ConstraintType getInstance(int value)
        {
            ConstraintType result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
