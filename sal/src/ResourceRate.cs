namespace sal
{
    /// <summary>
    /// An amount of money per unit of time.
    /// </summary>
    public class ResourceRate
    {
        private double _Amount;
        private TimeValue _Units;

        public ResourceRate(double aAmount, TimeValue aUnits)
        {
            _Amount = aAmount;
            _Units = aUnits;
        }

        public double Amount
        {
            get { return _Amount; }
        }

        public TimeValue Units
        {
            get { return _Units; }
        }
    }
}
