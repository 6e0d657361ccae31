/*
 * Empty base type for booking type values, which differ only by their class.
 */
namespace sal.bookingtype
{
    public class Enumeration
    {
    }
}
