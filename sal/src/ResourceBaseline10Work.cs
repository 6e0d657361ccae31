namespace sal
{
    public class ResourceBaseline10Work
    {
        private TimeValue _Value;

        public ResourceBaseline10Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
