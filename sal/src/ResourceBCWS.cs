namespace sal
{
    public class ResourceBCWS
    {
        private double _Value;

        public ResourceBCWS(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
