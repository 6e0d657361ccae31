// Stand-in for java.util.GregorianCalendar.
namespace java.util
{
    public class GregorianCalendar : Calendar
    {
        public GregorianCalendar()
        {
        }
    }
}
