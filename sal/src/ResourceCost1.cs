namespace sal
{
    public class ResourceCost1
    {
        private double _Value;

        public ResourceCost1(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
