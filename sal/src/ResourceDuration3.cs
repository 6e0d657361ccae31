namespace sal
{
    public class ResourceDuration3
    {
        private TimeValue _Value;

        public ResourceDuration3(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
