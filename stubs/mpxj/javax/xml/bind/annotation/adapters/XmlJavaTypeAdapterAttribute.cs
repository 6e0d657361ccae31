// Stand-in for the JAXB annotation @XmlJavaTypeAdapter, as IKVM exposes it.
namespace javax.xml.bind.annotation.adapters
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class XmlJavaTypeAdapterAttribute : System.Attribute
    {
        public XmlJavaTypeAdapterAttribute(System.Type value)
        {
            this.value = value;
        }

        public System.Type value { get; private set; }
    }
}
