/*
 * TimeValue whose Abbreviation is set to "day" after the base constructor stores the number.
 */
namespace sal
{
    public class Day : TimeValue
    { 
        public Day(double aDouble) : base(aDouble)
        {
            Abbreviation = "day";
        }
    }
}
