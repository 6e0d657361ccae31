namespace sal
{
    public class ResourceNumber14
    {
        private double _Value;

        public ResourceNumber14(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
