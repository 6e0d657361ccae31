namespace sal
{
    public class ResourceBaselineCost
    {
        private double _Value;

        public ResourceBaselineCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
