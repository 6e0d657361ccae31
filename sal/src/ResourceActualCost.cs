namespace sal
{
    public class ResourceActualCost
    {
        private double _Value;

        public ResourceActualCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
