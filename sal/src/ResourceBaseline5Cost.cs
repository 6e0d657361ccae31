namespace sal
{
    public class ResourceBaseline5Cost
    {
        private double _Value;

        public ResourceBaseline5Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
