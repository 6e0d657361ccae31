namespace sal
{
    public class ResourceBaseline7Work
    {
        private TimeValue _Value;

        public ResourceBaseline7Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
