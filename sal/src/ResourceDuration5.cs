namespace sal
{
    public class ResourceDuration5
    {
        private TimeValue _Value;

        public ResourceDuration5(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
