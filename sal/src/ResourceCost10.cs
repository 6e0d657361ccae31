namespace sal
{
    public class ResourceCost10
    {
        private double _Value;

        public ResourceCost10(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
