/*
 * A TimeValue that passes its amount to the base and labels it "emin".
 */
namespace sal
{
    public class ElapsedMinute: TimeValue
    {
        public ElapsedMinute(double aDouble)
        : base(aDouble)
        {
            Abbreviation = "emin";
        }
    }
}
