namespace sal
{
    public class ResourceCost4
    {
        private double _Value;

        public ResourceCost4(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
