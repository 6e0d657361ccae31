// Stand-in for MPXJ's BookingType: a resource's booking type, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class BookingType : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, BookingType> s_values = new System.Collections.Generic.Dictionary<int, BookingType>();

        public static readonly BookingType COMMITTED = new BookingType(0, "COMMITTED");
        public static readonly BookingType PROPOSED = new BookingType(1, "PROPOSED");

        private readonly int m_value;
        private readonly string m_name;

        private BookingType(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static BookingType getInstance(int value)
        {
            BookingType result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
