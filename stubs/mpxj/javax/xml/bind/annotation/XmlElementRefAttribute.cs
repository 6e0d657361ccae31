// Stand-in for the JAXB annotation @XmlElementRef, as IKVM exposes it.
namespace javax.xml.bind.annotation
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class XmlElementRefAttribute : System.Attribute
    {
        public string name { get; set; }

        public string @namespace { get; set; }

        public System.Type type { get; set; }
    }
}
