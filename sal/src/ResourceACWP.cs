namespace sal
{
    public class ResourceACWP
    {
        private double _Value;

        public ResourceACWP(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
