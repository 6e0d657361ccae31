/*
 * Enumeration subclass with an empty constructor. It sets no name or abbreviation.
 */
namespace sal.workcontour
{
    public class DoublePeak : Enumeration
    {
        public DoublePeak()
        {
        }
    }
}
