// Stand-in for the JAXB annotation @XmlAccessorType, as IKVM exposes it.
namespace javax.xml.bind.annotation
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class XmlAccessorTypeAttribute : System.Attribute
    {
        public XmlAccessorTypeAttribute(XmlAccessType value)
        {
            this.value = value;
        }

        public XmlAccessType value { get; private set; }
    }
}
