namespace sal
{
    /// <summary>
    /// Elapsed-percent time value; the abbreviation is the text label for this unit.
    /// </summary>
    public class ElapsedPercent : TimeValue
    { 
        public ElapsedPercent(double aDouble) : base(aDouble)
        {
            Abbreviation = "e%";
        }
    }
}
