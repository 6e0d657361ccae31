/*
 * Passes the number to the TimeValue base and tags it with the abbreviation "ey".
 */
namespace sal
{
    public class ElapsedYear : TimeValue
    {
        public ElapsedYear(double aDouble)
            : base(aDouble)
        {
            Abbreviation = "ey";
        }
    }
}
