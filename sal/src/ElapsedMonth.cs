/*
 * TimeValue whose Abbreviation is set to "emon" once the base constructor has the number.
 */
namespace sal
{
    public class ElapsedMonth : TimeValue
    { 
        public ElapsedMonth(double aDouble) : base(aDouble)
        {
            Abbreviation = "emon";
        }
    }
}
