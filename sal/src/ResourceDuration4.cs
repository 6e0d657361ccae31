namespace sal
{
    public class ResourceDuration4
    {
        private TimeValue _Value;

        public ResourceDuration4(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
