namespace sal
{
    public class ResourceNumber13
    {
        private double _Value;

        public ResourceNumber13(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
