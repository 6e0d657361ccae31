namespace sal
{
    public class ResourceDuration6
    {
        private TimeValue _Value;

        public ResourceDuration6(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
