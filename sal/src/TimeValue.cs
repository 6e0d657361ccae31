namespace sal
{
    /// <summary>
    /// An amount of time; the subclass names the unit and sets its abbreviation.
    /// </summary>
    public class TimeValue
    {
        private double _Value;
        private string _Abbreviation;

        public TimeValue(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }

        public string Abbreviation
        {
            get { return _Abbreviation; }
            protected set { _Abbreviation = value; }
        }
    }
}
