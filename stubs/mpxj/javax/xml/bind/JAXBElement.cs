// Stand-in for javax.xml.bind.JAXBElement: an XML element's name and value.
namespace javax.xml.bind
{
    public class JAXBElement : java.lang.Object
    {
        private readonly string m_name;
        private readonly object m_value;

        public JAXBElement(string name, object value)
        {
            m_name = name;
            m_value = value;
        }

        public string getName()
        {
            return m_name;
        }

        public object getValue()
        {
            return m_value;
        }
    }
}
