/*
 * A stateless base class that MaterialResource derives from in this namespace.
 */
namespace sal.resourcetype
{
    public class Enumeration
    {
        public Enumeration() {}
    }
}
