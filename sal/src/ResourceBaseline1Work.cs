namespace sal
{
    public class ResourceBaseline1Work
    {
        private TimeValue _Value;

        public ResourceBaseline1Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
