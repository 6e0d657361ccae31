namespace sal
{
    public class ResourceNumber2
    {
        private double _Value;

        public ResourceNumber2(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
