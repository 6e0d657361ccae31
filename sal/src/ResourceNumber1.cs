namespace sal
{
    public class ResourceNumber1
    {
        private double _Value;

        public ResourceNumber1(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
