/*
 * TimeValue whose Abbreviation is set to "ehr" once the base constructor has the number.
 */
namespace sal
{
    public class ElapsedHour : TimeValue
    { 
        public ElapsedHour(double aDouble) : base(aDouble)
        {
            Abbreviation = "ehr";
        }
    }
}
