namespace sal
{
    public class ResourceNumber15
    {
        private double _Value;

        public ResourceNumber15(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
