// Stand-in for MPXJ's WorkContour: an assignment's work contour, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class WorkContour : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, WorkContour> s_values = new System.Collections.Generic.Dictionary<int, WorkContour>();

        public static readonly WorkContour FLAT = new WorkContour(0, "FLAT");
        public static readonly WorkContour BACK_LOADED = new WorkContour(1, "BACK_LOADED");
        public static readonly WorkContour FRONT_LOADED = new WorkContour(2, "FRONT_LOADED");
        public static readonly WorkContour DOUBLE_PEAK = new WorkContour(3, "DOUBLE_PEAK");
        public static readonly WorkContour EARLY_PEAK = new WorkContour(4, "EARLY_PEAK");
        public static readonly WorkContour LATE_PEAK = new WorkContour(5, "LATE_PEAK");
        public static readonly WorkContour BELL = new WorkContour(6, "BELL");
        public static readonly WorkContour TURTLE = new WorkContour(7, "TURTLE");
        public static readonly WorkContour CONTOURED = new WorkContour(8, "CONTOURED");

        private readonly int m_value;
        private readonly string m_name;

        private WorkContour(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static WorkContour getInstance(int value)
        {
            WorkContour result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
