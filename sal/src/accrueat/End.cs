/*
 * Enumeration subclass whose constructor sets nothing, leaving the base defaults in place.
 */
namespace sal.accrueat
{
    public class End : Enumeration
    {
        public End()
        {
        }
    }
}
