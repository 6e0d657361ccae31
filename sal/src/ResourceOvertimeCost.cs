namespace sal
{
    public class ResourceOvertimeCost
    {
        private double _Value;

        public ResourceOvertimeCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
