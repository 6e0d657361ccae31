// Stand-in for MPXJ's ResourceType: a resource's type, with MPXJ's numbers (getValue()).
namespace net.sf.mpxj
{
    public sealed class ResourceType : java.lang.Object
    {
        private static readonly System.Collections.Generic.Dictionary<int, ResourceType> s_values = new System.Collections.Generic.Dictionary<int, ResourceType>();

        public static readonly ResourceType MATERIAL = new ResourceType(0, "MATERIAL");
        public static readonly ResourceType WORK = new ResourceType(1, "WORK");
        public static readonly ResourceType COST = new ResourceType(2, "COST");

        private readonly int m_value;
        private readonly string m_name;

        private ResourceType(int value, string name)
        {
            m_value = value;
            m_name = name;
            s_values[value] = this;
        }

        public int getValue()
        {
            return m_value;
        }

        public static ResourceType getInstance(int value)
        {
            ResourceType result;
            return s_values.TryGetValue(value, out result) ? result : null;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
