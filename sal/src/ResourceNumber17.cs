namespace sal
{
    public class ResourceNumber17
    {
        private double _Value;

        public ResourceNumber17(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
