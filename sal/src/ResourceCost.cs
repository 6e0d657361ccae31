namespace sal
{
    public class ResourceCost
    {
        private double _Value;

        public ResourceCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
