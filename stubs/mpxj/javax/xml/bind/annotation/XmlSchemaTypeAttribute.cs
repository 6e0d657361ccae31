// Stand-in for the JAXB annotation @XmlSchemaType, as IKVM exposes it.
namespace javax.xml.bind.annotation
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class XmlSchemaTypeAttribute : System.Attribute
    {
        public string name { get; set; }
    }
}
