namespace sal
{
    public class ResourceDuration7
    {
        private TimeValue _Value;

        public ResourceDuration7(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
