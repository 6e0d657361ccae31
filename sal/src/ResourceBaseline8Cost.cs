namespace sal
{
    public class ResourceBaseline8Cost
    {
        private double _Value;

        public ResourceBaseline8Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
