namespace sal
{
    /// <summary>
    /// Time value counted in weeks; the abbreviation is the text label for this unit.
    /// </summary>
    public class Week : TimeValue
    { 
        public Week(double aDouble) : base(aDouble)
        {
            Abbreviation = "wk";
        }
    }
}
