// Stand-in for the JAXB annotation @XmlElement, as IKVM exposes it.
namespace javax.xml.bind.annotation
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class XmlElementAttribute : System.Attribute
    {
        public string name { get; set; }

        public System.Type type { get; set; }
    }
}
