namespace sal
{
    public class ResourceCost2
    {
        private double _Value;

        public ResourceCost2(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
