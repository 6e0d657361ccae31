/*
 * An Enumeration subtype with only an empty constructor and no members of its own.
 */
namespace sal.workcontour
{
    public class Contoured: Enumeration
    {
        public Contoured() {}
    }
}
