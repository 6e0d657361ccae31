 
/*
 * An Enumeration subtype with no state whose constructor only calls the base constructor.
 */
namespace sal.resourcetype
{
    public class MaterialResource: Enumeration
    {
        public MaterialResource(): base() {}
    }
}
