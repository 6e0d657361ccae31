namespace sal
{
    public class ResourceCost3
    {
        private double _Value;

        public ResourceCost3(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
