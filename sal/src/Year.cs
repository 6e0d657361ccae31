/*
 * A TimeValue that passes its amount to the base and labels it "y".
 */
namespace sal
{
    public class Year: TimeValue
    {
        public Year(double aDouble)
        : base(aDouble)
        {
            Abbreviation = "y";
        }
    }
}
