// Stand-in for MPXJ's generated Primavera schema adapter between XML date text and java.util.Date.
namespace net.sf.mpxj.primavera.schema
{
    public class Adapter1 : java.lang.Object
    {
        public java.util.Date unmarshal(string value)
        {
            return value == null ? null : new java.util.Date(System.DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
        }

        public string marshal(java.util.Date value)
        {
            return value == null ? null : value.ToString();
        }
    }
}
