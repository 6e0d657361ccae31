/*
 * TimeValue subclass that forwards its number to the base and uses the abbreviation "mon".
 */
namespace sal
{
    public class Month : TimeValue
    {
        public Month(double aDouble)
            : base(aDouble)
        {
            Abbreviation = "mon";
        }
    }
}
