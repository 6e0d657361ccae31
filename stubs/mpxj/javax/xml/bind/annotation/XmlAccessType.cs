// Stand-in for javax.xml.bind.annotation.XmlAccessType.
namespace javax.xml.bind.annotation
{
    public enum XmlAccessType
    {
        PROPERTY,
        FIELD,
        PUBLIC_MEMBER,
        NONE
    }
}
