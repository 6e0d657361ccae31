namespace sal
{
    public class ResourceBCWP
    {
        private double _Value;

        public ResourceBCWP(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
