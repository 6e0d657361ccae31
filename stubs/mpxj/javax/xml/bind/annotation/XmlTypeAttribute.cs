// Stand-in for the JAXB annotation @XmlType, as IKVM exposes it.
namespace javax.xml.bind.annotation
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class XmlTypeAttribute : System.Attribute
    {
        public string name { get; set; }

        public string[] propOrder { get; set; }
    }
}
