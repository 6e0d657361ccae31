namespace sal
{
    public class ResourceNumber16
    {
        private double _Value;

        public ResourceNumber16(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
