/*
 * TimeValue subclass whose constructor forwards the number and sets the abbreviation to "hr".
 */
namespace sal
{
    public class Hour : sal.TimeValue
    {
        public Hour(double aDouble) : base(aDouble)
        {
            Abbreviation = "hr";
        }
    }
}
