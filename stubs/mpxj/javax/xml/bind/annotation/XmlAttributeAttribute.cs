// Stand-in for the JAXB annotation @XmlAttribute, as IKVM exposes it.
namespace javax.xml.bind.annotation
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class XmlAttributeAttribute : System.Attribute
    {
        public string name { get; set; }
    }
}
