namespace sal
{
    /// <summary>
    /// Elapsed-week time value; the abbreviation is the text label for this unit.
    /// </summary>
    public class ElapsedWeek : TimeValue
    { 
        public ElapsedWeek(double aDouble) : base(aDouble)
        {
            Abbreviation = "ewk";
        }
    }
}
