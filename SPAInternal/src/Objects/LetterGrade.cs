namespace SPAInternal.Objects
{
    /// <summary>
    /// One band of a letter grade scale, as percentages of the perfect overall score.
    /// </summary>
    public class LetterGrade
    {
        public string GradeLetter { get; set; }
        public double LowerValue { get; set; }
        public double UpperValue { get; set; }
    }
}
