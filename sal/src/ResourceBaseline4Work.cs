namespace sal
{
    public class ResourceBaseline4Work
    {
        private TimeValue _Value;

        public ResourceBaseline4Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
